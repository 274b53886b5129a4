using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    /// <summary>
    /// Factory creant des <see cref="IMoteurFinancierContextProvider"/> dedies a une demande        
    /// </summary>
    public interface IMoteurFinancierContextProviderFactory
    {
        #region Methodes

        /// <summary>
        /// Fabrique un <see cref="IMoteurFinancierContextProvider"/> dedie a la demande.
        /// </summary>
        /// <param name="demande">Demande de l'operation tarificatoire en cours.</param>
        /// <returns>Le fournisseur de contexte moteur financier.</returns>
        IMoteurFinancierContextProvider Create(IDemande demande);

        #endregion
    }
}
