/*
 * Describes a status by code and language, with agency and dealer labels.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class Statut
    {

        public Statut()
        { 
        }

        /// <summary>
        /// Sets only CodeStatut; the labels and language stay null.
        /// </summary>
        public Statut(string codeStatut)
        {
            this.CodeStatut = codeStatut;
        }

        [DataMember]
        public virtual string CodeStatut { get; set; }

        [DataMember]
        public virtual string CodeLangue { get; set; }

        [DataMember]
        public virtual string LibelleAgence { get; set; }

        [DataMember]
        public virtual string LibelleConcession { get; set; }
    }
}
