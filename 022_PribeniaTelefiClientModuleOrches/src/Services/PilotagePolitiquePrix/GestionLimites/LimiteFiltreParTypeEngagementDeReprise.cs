/*
 * Keeps limits with no buy-back commitment type code or with exactly the tariff's commitment type
 * code; other codes drop the limit.
 */
using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParTypeEngagementDeReprise : ILimiteFiltre
    {
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => string.IsNullOrEmpty(l.TypeEngagementRepriseCode) || 
                (!string.IsNullOrEmpty(l.TypeEngagementRepriseCode) &&
                    l.TypeEngagementRepriseCode == demande.Tarif.TypeEngagementReprise.Code));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Skipped when the tariff has no commitment type, so a code on a limit then does not
            // exclude it.
            return demande != null && demande.Tarif.TypeEngagementReprise != null;
        }
    }
}
