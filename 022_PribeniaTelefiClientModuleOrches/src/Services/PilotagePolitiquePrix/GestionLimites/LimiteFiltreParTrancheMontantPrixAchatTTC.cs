/*
 * Narrows limits by the purchase price including tax, using the same both-bounds-infinite or
 * IsInRange test as the other band filters.
 */
using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParTrancheMontantPrixAchatTTC : ILimiteFiltre
    {
        /// <summary>
        /// Keeps limits without a price band or whose band holds the TTC purchase price.
        /// </summary>
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => (l.TrancheMontantPrixAchat.IsMinInfinite() && l.TrancheMontantPrixAchat.IsMaxInfinite()) || l.TrancheMontantPrixAchat.IsInRange(demande.Bien.MontantPrixAchatTTC));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Skipped when the price is zero or negative, so a demand priced 0 keeps every limit,
            // even those with a price band.
            return demande != null && demande.Bien.MontantPrixAchatTTC > 0;
        }
    }
}
