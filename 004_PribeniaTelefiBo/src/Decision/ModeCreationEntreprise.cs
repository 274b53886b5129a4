/*
 * ModeCreation for a company, holding the TiersPRIBENIAEntreprise it qualifies.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class ModeCreationEntreprise : ModeCreation
    {
        [DataMember]
        public TiersPRIBENIAEntreprise Tiers { get; set; }

    }
}
