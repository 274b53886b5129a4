/*
 * Bundles a Tarif with the third-party information and asset usage type attached to it.
 */
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Tiers;

namespace Pribenia.Telefi.Bo.Tarification
{
    public class TarifCompletee
    {
        public Tarif Tarif { get; set; }
        public InfosTiers InfosTiers { get; set; }
        public TypeUsageBien TypeUsageBien { get; set; }
    }
}
