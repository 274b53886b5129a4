using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques
{
    /// <summary>
    /// Filtre d'un ensemble de politiques de prix et/ou de prestations
    /// </summary>
    public interface IPolitiqueFiltre
    {
        /// <summary>
        /// Filtre d'un ensemble de politiques de prix et/ou de prestations retournant celles qui sont conserver.
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="politiques"></param>
        /// <returns></returns>
        IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques);

        /// <summary>
        /// Indique si les prérequis aux filtres sont OK par la demande
        /// </summary>
        /// <param name="demande"></param>
        /// <returns></returns>
        bool PeutExecuterFiltre(IDemande demande);
    }
}
