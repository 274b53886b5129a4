namespace Pribenia.Telefi.Client.Themes
{
    /// <summary>
    /// Liste des logos possibles dans l'application
    /// </summary>
    public enum LogoEnum
    {
        /// <summary>
        /// Aucun logo
        /// </summary>
        Aucun = 0,

        /// <summary>
        /// An unset LogoEnum is 0, which is Aucun; brand logos start at 1.
        /// </summary>
        MIREREX = 1,

        SEF = 2,

        SGB = 3,

        PRS = 4,

        TEP = 5,

        HCF = 6,

        KCF = 7,

        SMT = 8,

        SMM = 9,
    }
}
