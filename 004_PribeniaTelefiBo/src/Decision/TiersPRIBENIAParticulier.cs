/*
 * Private-person tiers, adding a professional situation to the common tiers data.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class TiersPRIBENIAParticulier : TiersPRIBENIA
    {
        [DataMember]
        public SituationProfessionnelleParticulier SituationProfessionnelle { get; set; }
    }
}
