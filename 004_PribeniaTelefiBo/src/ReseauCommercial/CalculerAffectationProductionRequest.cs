/*
 * Input of a production-assignment calculation: apporteur, marque and qualité du bien. Each is
 * marked required, so deserialization fails when one is absent from the data.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CalculerAffectationProductionRequest
    {
        [DataMember(IsRequired = true)]
        public virtual string CodeApporteur { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string CodeMarque { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string QualiteBien { get; set; }
    }
}
