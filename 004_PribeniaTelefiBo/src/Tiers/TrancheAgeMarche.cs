/*
 * Age bracket tied to a market code, with its code and label inherited from CodeLibelle.
 */
using Pribenia.Telefi.Bo.Tiers;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContract(Namespace = "")]
    public class TrancheAgeMarche : CodeLibelle
    {
        [DataMember]
        public int AgeMin { get; set; }

        [DataMember]
        public int AgeMax { get; set; }

        [DataMember]
        public string CodeMarche { get; set; }
    }
}
