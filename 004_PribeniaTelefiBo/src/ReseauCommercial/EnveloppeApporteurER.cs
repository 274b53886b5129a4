/*
 * Holds authorized, available and committed amounts for one tiers code as doubles. Nothing here
 * computes any of these amounts from the others.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class EnveloppeApporteurER
    {
        [DataMember]
        public virtual string CodeTiers { get; set; }

        [DataMember]
        public virtual double MontantAutorise { get; set; }

        [DataMember]
        public virtual double MontantDisponible { get; set; }

        [DataMember]
        public virtual double MontantEngage { get; set; }
    }
}
