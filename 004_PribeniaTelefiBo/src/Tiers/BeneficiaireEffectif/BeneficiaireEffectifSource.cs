/*
 * A serializable code and label pair. Its DataContract sets no Namespace, so the default namespace
 * derived from the CLR namespace applies.
 */
namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    using System.Runtime.Serialization;

    [DataContract]
    public class BeneficiaireEffectifSource
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}
