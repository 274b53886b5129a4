namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    using global::Common.Logging;

    /// <summary>
    /// Usine de "Loggers" partagé.
    /// </summary>
    public interface ICommonLoggerFactory
    {
        /// <summary>
        /// Méthode permettant de créer le logger.
        /// </summary>
        /// <typeparam name="T">Le type de la classe pour laquelle le "logger" est destiné.</typeparam>
        /// <returns>L'instance du logger demandé pour le type spécifié.</returns>
        ILog Create<T>();
    }
}
