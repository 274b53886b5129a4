using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Représente une périodicité de tarification
    /// </summary>
    [DataContract(Namespace="")]
    public class Periodicite
    {
        /// <summary>
        /// code périodicité
        /// </summary>        
        [DataMember]
        public virtual int Code { get; set; }

        /// <summary>
        /// libellé
        /// </summary>        
        [DataMember]
        public virtual string Libelle { get; set; }
    }
}
