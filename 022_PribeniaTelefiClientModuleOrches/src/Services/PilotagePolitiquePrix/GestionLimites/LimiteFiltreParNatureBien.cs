/*
 * Keeps limits whose nature code is null or empty, or equal to the demand's asset nature code,
 * compared case-sensitively.
 */
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParNatureBien : ILimiteFiltre
    {
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => string.IsNullOrEmpty(l.NatureCode) || 
                (!string.IsNullOrEmpty(l.NatureCode) && (l.NatureCode == demande.Bien.Nature.Code)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Skipped when the asset has no nature, which keeps every limit.
            return demande != null && demande.Bien.Nature != null;
        }
    }
}
