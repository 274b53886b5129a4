/*
 * ModeCreation for a private person, holding the TiersPRIBENIAParticulier it qualifies.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class ModeCreationParticulier : ModeCreation
    {
        [DataMember]
        public TiersPRIBENIAParticulier Tiers { get; set; }

    }
}
