/*
 * Director tiers, adding a private person's professional situation to the common tiers data.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class TiersPRIBENIADirigeant : TiersPRIBENIA
    {
        [DataMember]
        public SituationProfessionnelleParticulier SituationProfessionnelle { get; set; }
    }
}
