/*
 * Drops limits whose annual-mileage band excludes the forecast mileage taken from the demand's
 * buy-back commitment.
 */
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParKilometrageAnnuel : ILimiteFiltre
    {
        /// <summary>
        /// Keeps limits without a mileage band or whose band holds the forecast mileage.
        /// </summary>
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => (l.TrancheKilometrageAnnuel.IsMinInfinite() && l.TrancheKilometrageAnnuel.IsMaxInfinite()) || l.TrancheKilometrageAnnuel.IsInRange(demande.Tarif.EngagementDeReprise.KilometragePrevisionnel));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Skipped when no forecast mileage is set, so every limit is then kept, banded or not;
            // with a forecast of 15000, a limit banded 0 to 10000 is dropped.
            return demande != null && demande.Tarif.EngagementDeReprise.KilometragePrevisionnel.HasValue;
        }
    }
}
