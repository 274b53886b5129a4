using System.Diagnostics.CodeAnalysis;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    /// <summary>
    /// Interface d'un service qui implémente une règle métier.
    /// </summary>
    public interface IRegleMetier
    {
        /// <summary>
        /// L'opération Verifie.
        /// Lance une <see cref="ControleDemandeException"/> si la règle métier implémenté n'est pas respectée.
        /// </summary>
        /// <param name="demande">The demande.</param>
        void Verifie(IDemande demande);
    }
}
