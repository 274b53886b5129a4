/*
 * Keeps limits with no financial product code or with exactly the demand tariff's financial
 * product code; an empty code matches every demand.
 */
using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParProduitFinancier : ILimiteFiltre
    {
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => string.IsNullOrEmpty(l.ProduitFinancierCode) || 
                (!string.IsNullOrEmpty(l.ProduitFinancierCode) && (l.ProduitFinancierCode == demande.Tarif.ProduitFinancier.Code)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Skipped when the tariff has no financial product, so then no limit is dropped.
            return demande != null && demande.Tarif.ProduitFinancier != null;
        }
    }
}
