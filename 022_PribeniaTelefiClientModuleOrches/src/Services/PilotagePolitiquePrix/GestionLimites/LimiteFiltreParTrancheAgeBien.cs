/*
 * Narrows limits by the asset age band, with the same both-bounds-infinite or IsInRange test used
 * for mileage, engine size and purchase price.
 */
using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParTrancheAgeBien : ILimiteFiltre
    {
        /// <summary>
        /// Keeps limits without an age band or whose band holds the asset age.
        /// </summary>
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => (l.TrancheAgeBien.IsMinInfinite() && l.TrancheAgeBien.IsMaxInfinite()) || l.TrancheAgeBien.IsInRange(demande.Bien.AgeBien));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Runs for every non-null demand; there is no separate guard on the asset age.
            return demande != null;
        }
    }
}
