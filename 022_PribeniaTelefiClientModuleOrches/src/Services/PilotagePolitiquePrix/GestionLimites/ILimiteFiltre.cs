using System.Linq;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    /// <summary>
    /// Defini le comportement d'un filtreur de limites
    /// </summary>
    public interface ILimiteFiltre
    {
        /// <summary>
        /// Filtre la liste de limite candidates selon la logique d'un filtreur de limites
        /// </summary>
        /// <param name="limites">Les limites candidates.</param>
        /// <param name="demande">La demande en cours de tarification.</param>
        /// <returns>
        /// Le resultat de l'application du filtreur sur la liste des limites candidates
        /// </returns>
        IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande);

        /// <summary>
        /// Determine si le filtre de limite peux filtrer les candidats limites
        /// </summary>
        /// <param name="demande">La demande en cours.</param>
        /// <returns>
        /// <c>True</c> si le filtre peux filtrer, <c>False</c> sinon
        /// </returns>
        bool PeutExecuterFiltre(IDemande demande);
    }
}
