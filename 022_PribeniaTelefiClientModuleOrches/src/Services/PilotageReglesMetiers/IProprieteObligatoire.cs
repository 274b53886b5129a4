using System.Linq.Expressions;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Représente une propriété obligatoire
    /// </summary>
    public interface IProprieteObligatoire
    {
        /// <summary>
        /// La propriété obligatoire d'une demande
        /// Exemple : d => d.CompositionPort.ValeurGageDepotGarantie
        /// </summary>
        Expression<System.Func<IDemande, object>> ProprieteObligatoire { get; }

        /// <summary>
        /// Vérifie si la propriété est saisie pour une demande
        /// Doit être idempotente (appelée à chaque changement de propriété par le TryChange pour remonter tous les champs bloquants à chaque modif)
        /// </summary>
        /// <param name="demande">La demande</param>
        bool EstSaisie(IDemande demande);
    }
}
