using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers.CIM
{
    /// <summary>
    /// Objet métier tiers cim
    /// </summary>
    [DataContract]
    public class TiersExtractCim
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public int Identifiant { get; set; }

        /// <summary>
        /// Nom
        /// </summary>
        [DataMember]
        public string Nom { get; set; }

        /// <summary>
        /// Prénom
        /// </summary>
        [DataMember]
        public string Prenom { get; set; }
    }
}
