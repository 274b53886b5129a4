/*
 * Tells whether a cylinder capacity lies in a price level's CylindreeMin to CylindreeMax range,
 * checked with Range<int>.IsInRange; a null price level gives false.
 */
using Pribenia.Telefi.Client.Infrastructure.Common;

namespace Pribenia.Telefi.Bo.PolPrix
{
    public static class ExtensionsOfPolitiquePrixNiveauPrix
    {
        public static bool EstDansPlageCylindree(this PolitiquePrixNiveauPrix politiquePrixNiveauPrix, int? cylindree)
        {
            if (politiquePrixNiveauPrix == null)
            {
                return false;
            }

            return (new Range<int>(politiquePrixNiveauPrix.CylindreeMin, politiquePrixNiveauPrix.CylindreeMax)).IsInRange(cylindree);
        }
    }
}
