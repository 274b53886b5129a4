namespace Pribenia.Telefi.Client.Infrastructure.Globalization
{
    using System.Globalization;

    /// <summary>
    /// Structure permettant d'obtenir les informations de localisation supportées par l'application.
    /// </summary>
    public interface ICultureInfoProvider
    {
        /// <summary>
        /// Obtient les paramètres de localisation supporté par l'application.
        /// </summary>
        /// <returns>Les paramètres de localisation supporté par l'application.</returns>
        CultureInfo[] GetCultureInfoSupported();
    }
}
