namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Métas données du service gestionnaire
    /// </summary>
    public interface IMetaDonneesServiceGestionnaire
    {
        /// <summary>
        /// Flag indiquant si un service gestionnaire est disponible
        /// </summary>
        bool AServiceGestionnaire { get; }

        /// <summary>
        /// Service gestionnaire
        /// </summary>
        IServiceGestionnaire ServiceGestionnaire { get; set; }

        /// <summary>
        /// Obtient une valeur indiquant si le service gestionnaire est un service de gestion ADA
        /// </summary>
        bool EstServiceDeGestionADA { get; }
    }
}
