/*
 * Declares one operation that takes a caller-supplied Action for a demande, with the financial
 * engine metadata manipulator, and returns a bool.
 */
using System;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

#pragma warning disable 1591

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    public interface IMoteurTarificationService
    {
        /// <summary>
        /// The last flag has no default, so each caller must set it explicitly.
        /// </summary>
        bool ExecuteMoteurTarificationAction(IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, Action action, bool videPasErreursEtAvertissementsMoteurFinancier);
    }
}
