/*
 * A serializable code and label pair with the same shape as BeneficiaireEffectifSource, kept as
 * its own contract type.
 */
namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    using System.Runtime.Serialization;

    [DataContract]
    public class BeneficiaireEffectifStatut
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}
