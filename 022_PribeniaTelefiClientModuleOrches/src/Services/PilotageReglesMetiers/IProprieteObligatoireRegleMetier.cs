using System.Collections.Generic;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier fournissant les propriétés obligatoires d'une demande
    /// </summary>
    public interface IProprieteObligatoireRegleMetier
    {
        /// <summary>
        /// Retourne la liste des propriétés obligatoires pour une demande
        /// </summary>
        /// <param name="demande">La demande</param>
        IEnumerable<IProprieteObligatoire> GetProprietesObligatoires(IDemande demande);
    }
}
