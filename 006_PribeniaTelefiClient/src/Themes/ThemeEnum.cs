namespace Pribenia.Telefi.Client.Themes
{
    /// <summary>
    /// Themes possible dans l'application
    /// </summary>
    public enum ThemeEnum
    {
        /// <summary>
        /// Aucun theme 
        /// </summary>
        Aucun = 0,
        /// <summary>
        /// Theme par defaut
        /// </summary>
        Default = 1,
        /// <summary>
        /// An unset ThemeEnum is 0, Aucun, not Default, which is 1.
        /// </summary>
        Autosphere = 2,
        Hyundai = 3,
        Kia = 4
    }
}
