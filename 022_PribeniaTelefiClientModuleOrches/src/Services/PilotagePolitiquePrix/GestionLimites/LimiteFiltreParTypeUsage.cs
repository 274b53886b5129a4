/*
 * Keeps limits with no usage-type code or with exactly the asset's usage-type code.
 */
using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParTypeUsage : ILimiteFiltre
    {
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => string.IsNullOrEmpty(l.TypeUsageCode) || 
                (!string.IsNullOrEmpty(l.TypeUsageCode) && (l.TypeUsageCode == demande.Bien.TypeUsage.Code)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Skipped when the asset has no usage type; a usage-coded limit then survives as well.
            return demande != null && demande.Bien.TypeUsage != null;
        }
    }
}
