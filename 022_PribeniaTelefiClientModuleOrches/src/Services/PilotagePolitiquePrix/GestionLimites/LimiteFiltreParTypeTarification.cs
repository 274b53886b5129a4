/*
 * Keeps limits with no pricing-type code or with the pricing-type code carried by the tariff's
 * financing type, not by the tariff itself.
 */
using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParTypeTarification : ILimiteFiltre
    {
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => string.IsNullOrEmpty(l.TypeTarificationCode) || 
                (!string.IsNullOrEmpty(l.TypeTarificationCode) && (l.TypeTarificationCode == demande.Tarif.TypeFinancement.TypeTarificationCode)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Skipped when the tariff has no financing type, leaving every limit in place.
            return demande != null && demande.Tarif.TypeFinancement != null;
        }
    }
}
