/*
 * Declares one operation that updates the financing data of a demande, given the financial engine
 * metadata manipulator and the current PropertyChangerResult.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

#pragma warning disable 1591

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    public interface IFinancementService
    {
        /// <summary>
        /// deltaLoyer and montantPremierLoyer default to 0, so callers with no adjustment can leave
        /// them out.
        /// </summary>
        void MettreAJourDonneesDeFinancement(IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, PropertyChangerResult result, double deltaLoyer = 0, double montantPremierLoyer = 0);
    }
}
