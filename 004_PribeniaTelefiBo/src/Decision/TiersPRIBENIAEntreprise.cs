/*
 * Company tiers, adding the director's identity and company data to the common tiers data.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class TiersPRIBENIAEntreprise : TiersPRIBENIA
    {
        [DataMember]
        public Dirigeant Dirigeant { get; set; }

        [DataMember]
        public Societe Societe { get; set; }
    }
}
