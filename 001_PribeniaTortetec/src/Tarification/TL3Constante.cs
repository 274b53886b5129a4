/*
 * Compile-time thresholds and penalty factors for pricing checks. Because they are const, their
 * values are copied into calling assemblies at build time, so changing one requires rebuilding
 * those callers.
 */
namespace Pribenia.Tortetec.Tarification
{
    public static class TL3Constante
    {
        public const int SEUIL_MAXDEPOT = 15;
        public const int SEUIL_MIN1LOY = 2;
        public const int SEUIL_MAX1LOYPART = 35;
        public const int SEUIL_MAX1LOYPRO = 30;
        public const int SEUIL_MINIAPPORTLOA = 2;
        public const double SEUIL_MINIOPTIONACHAT = 0.01d;
        public const double SEUIL_MNTSCRIVENER = 21500.0;
        public const double PENALITE_CREDIT = 1.06;
        public const double PENALITE_LOA = 1.07;
        public const double SEUIL_MAXPALIER = 7.0;
    }
}
