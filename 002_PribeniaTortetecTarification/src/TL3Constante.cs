/*
 * Shared pricing thresholds, penalty factors and rounding limits; because they are const fields,
 * their values are compiled into each caller, so changing one means rebuilding the assemblies that
 * use it.
 */
namespace Pribenia.Tortetec.Tarification
{
    public static class TL3Constante
    {
        #region DonneesStandardPourTest

        public const int SEUIL_MAXDEPOT = 15;
        public const int SEUIL_MIN1LOY = 2;
        public const int SEUIL_MAX1LOYPART = 35;
        public const int SEUIL_MAX1LOYPRO = 30;
        public const int SEUIL_MINIAPPORTLOA = 2;
        public const double SEUIL_MINIOPTIONACHAT = 0.01;
        public const double SEUIL_MNTSCRIVENER = 75000;
        /// <summary>
        /// Declared double, unlike the int thresholds above, so an int compared against it is
        /// promoted to double.
        /// </summary>
        public const double SEUIL_MAXPALIER = 7;
        public const double TAUX_MINI = 0.001;
        public const double TICA_MINI = 0;

        #endregion DonneesStandardPourTest


        /// <summary>
        /// Credit and LOA penalties are separate constants, so either value can be changed without
        /// touching the other.
        /// </summary>
        public const double PENALITE_CREDIT = 1.06;
        public const double PENALITE_LOA = 1.07;

        #region LagardeIRA

        /// <summary>
        /// Le prix du bien
        /// </summary>
        public const double SEUIL_LAGARDE_IRA = 10000;
        public const double PENALITE_CREDIT_LAGARDE_1 = 0.01;
        public const double PENALITE_CREDIT_LAGARDE_2 = 0.005;

        #endregion LagardeIRA

        /// <summary>
        /// Nombre de décimal limite positif ou négatif.
        /// </summary>
        public const int NB_DECIMALE_TICA = 8;

        public const double TAUX_USUREDELTAINF = 0.01;
    }
}
