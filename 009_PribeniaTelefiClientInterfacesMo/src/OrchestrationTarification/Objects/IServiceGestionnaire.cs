namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Défini une interface IServiceGestionnaire
    /// </summary>
    public interface IServiceGestionnaire
    {
        /// <summary>
        /// Code du service gestionnaire.
        /// </summary>
        string Code { get; }
    }
}
