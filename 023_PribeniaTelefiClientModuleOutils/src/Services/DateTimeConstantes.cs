namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
    /// <summary>
    /// Constantes de calendrier des simulateurs.
    /// </summary>
    public static class DateTimeConstantes
    {
        /// <summary>
        /// Nombre de mois par année.
        /// </summary>
        public const int MoisParAnne = 12;
    }
}
