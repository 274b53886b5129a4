/*
 * Serializable adjustment values, all nullable so an unset value stays distinct from zero: an
 * excess value and minimum and maximum kilometre bounds.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class Ajustement
    {
        [DataMember]
        public double? ValeurDepassementHt { get; set; }

        [DataMember]
        public int? DepassementKmMax { get; set; }

        [DataMember]
        public int? DepassementKmMin { get; set; }
    }
}
