using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    /// <summary>
    /// Service de politique de prix
    /// </summary>
    /// <seealso cref="IDecisionMetierService" />
    public interface IPolitiquePrixService
    {
        /// <summary>
        /// Determine si la prestation est obligatoire ou pas.
        /// </summary>
        /// <param name="politiquePrix">La politique de prix.</param>
        /// <param name="prestationMetadata">La prestation.</param>
        /// <returns>
        ///   <c>true</c> si la prestation est obligatoire, <c>false</c> si non.
        /// </returns>
        bool EstPrestationObligatoire(PolitiquePrix politiquePrix, IPrestationMetadata prestationMetadata);
    }
}
