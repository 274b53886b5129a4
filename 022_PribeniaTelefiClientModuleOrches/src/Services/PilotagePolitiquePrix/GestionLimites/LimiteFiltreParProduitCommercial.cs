/*
 * Keeps limits with no commercial product code or with the demand tariff's commercial product
 * code; a limit coded "A" survives only a demand whose product code is exactly "A".
 */
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParProduitCommercial : ILimiteFiltre
    {
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => string.IsNullOrEmpty(l.ProduitCommercialCode) || 
                                      (!string.IsNullOrEmpty(l.ProduitCommercialCode) &&
                                      (l.ProduitCommercialCode == demande.Tarif.ProduitCommercial.Code)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Skipped when the tariff has no commercial product, keeping every limit.
            return demande != null && demande.Tarif.ProduitCommercial != null;
        }
    }
}
