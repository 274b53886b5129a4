/*
 * Company ModeCreation that also carries the director's history in each of the three roles.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class ModeCreationEntrepriseDirigeant : ModeCreation
    {
        [DataMember]
        public TiersPRIBENIAEntreprise Tiers { get; set; }
        /// <summary>
        /// These three are kept apart from the Anteriorite fields that Tiers already holds through
        /// TiersPRIBENIA.
        /// </summary>
        [DataMember]
        public DonneesAnteriorite AnterioriteDirigeantCaution { get; set; }
        [DataMember]
        public DonneesAnteriorite AnterioriteDirigeantClient { get; set; }
        [DataMember]
        public DonneesAnteriorite AnterioriteDirigeantCoEmprunteur { get; set; }
    }
}
