using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    /// <summary>
    /// Gate for the engine-size filter; it applies whenever the request exists.
    /// </summary>
    public class LimiteFiltreParTrancheCylindree : ILimiteFiltre
    {
        /// <summary>
        /// Keeps limits without an engine-size band or whose band holds the asset engine size.
        /// </summary>
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => (l.TrancheCylindree.IsMinInfinite() && l.TrancheCylindree.IsMaxInfinite()) || l.TrancheCylindree.IsInRange(demande.Bien.Cylindree));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande != null;
        }
    }
}
