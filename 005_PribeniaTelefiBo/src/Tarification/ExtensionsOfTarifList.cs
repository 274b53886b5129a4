/*
 * A TarifList has an exploitable mandat when MandatHisto.EstExploitable accepts its StatutMandat.
 */
using Pribenia.Telefi.Bo.Tiers;

namespace Pribenia.Telefi.Bo.Tarification
{
    public static class ExtensionsOfTarifList
    {
        public static bool AMandatExploitable(this TarifList tarif)
        {
            return MandatHisto.EstExploitable(tarif.StatutMandat);
        }
    }
}
