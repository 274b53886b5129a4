/*
 * A serializable result that pairs a nullable StatutOk, where null is distinct from false, with
 * the BeneficiaireEffectif it concerns.
 */
namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    using System.Runtime.Serialization;

    [DataContract]
    public class BeneficiaireEffectifRetourConsolidation
    {
        [DataMember]
        public bool? StatutOk { get; set; }

        [DataMember]
        public BeneficiaireEffectif BeneficiaireEffectif { get; set; }
    }
}
