/*
 * Id-and-label record whose id is a string, unlike TypeTaux, and which carries both the
 * Serializable and DataContract attributes.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    [System.Serializable]
    [DataContract(Namespace = "")]
    public class TypeTauxPolitique
    {
        [DataMember]
        public virtual string IdTypeTauxPolitique { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }
    }
}
