/*
 * ModeCreation for a Ppns tiers, whose professional situation includes company identifiers.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class ModeCreationPpns : ModeCreation
    {
        [DataMember]
        public TiersPRIBENIAPpns Tiers { get; set; }
    }
}
