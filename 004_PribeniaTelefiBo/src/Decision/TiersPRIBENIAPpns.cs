/*
 * Ppns tiers, whose professional situation also carries company identifiers and tax flags.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class TiersPRIBENIAPpns : TiersPRIBENIA
    {
        [DataMember]
        public SituationProfessionnellePpns SituationProfessionnelle { get; set; }
    }
}
