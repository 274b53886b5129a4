/*
 * Describes one entry of a decision code table as plain serialized strings: code type, code and
 * internal code, status, language, short and long labels, and help text.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Classe représentant une codification décision.
    /// </summary>
    [DataContract]
    public class CodificationDecision
    {
        [DataMember]
        public string TypCode { get; set; }
      
        [DataMember]
        public string Code { get; set; }
         
        /// <summary>
        /// Code and CodInterne are separate strings, and this class does not map one to the other.
        /// </summary>
        [DataMember]
        public string CodInterne { get; set; }

        [DataMember]
        public string CodeStatut { get; set; }

        [DataMember]
        public string CodeLangue { get; set; } 
            
        [DataMember]
        public string LibCourt { get; set; }
               
        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public string TexteAide { get; set; }
    }
}
