/*
 * Adds an overload of ExecuteMoteurTarificationAction in which the action receives the
 * manipulator, by wrapping it in a parameterless closure and delegating to the service's own
 * method.
 */
using System;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    /// <summary>
    /// Forme de l'exécution d'une action du moteur de tarification où l'action reçoit le manipulateur.
    /// </summary>
    public static class ExtensionsOfMoteurTarificationService
    {
        public static bool ExecuteMoteurTarificationAction(this IMoteurTarificationService moteurTarificationService, IDemande demande,
                                                           IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur,
                                                           Action<IMetaDonneesMoteurFinancierManipulateur> action, bool videPasErreursEtAvertissementsMoteurFinancier)
        {
            // The closure captures metaDonneesManipulateur, so the action gets the same instance
            // handed to the engine call; videPasErreursEtAvertissementsMoteurFinancier and the
            // returned bool pass through unchanged.
            return moteurTarificationService.ExecuteMoteurTarificationAction(demande, metaDonneesManipulateur, () => action(metaDonneesManipulateur), videPasErreursEtAvertissementsMoteurFinancier);
        }
    }
}
