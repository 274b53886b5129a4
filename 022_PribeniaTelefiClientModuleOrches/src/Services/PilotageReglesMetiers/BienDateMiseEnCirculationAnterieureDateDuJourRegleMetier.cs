/*
 * Raises TEL_027 when a used vehicle's first-registration date is later than the good's delivery
 * reference date.
 */
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IRegleMetier))]
    public class BienDateMiseEnCirculationAnterieureDateDuJourRegleMetier : RegleMetierBase
    {
        public BienDateMiseEnCirculationAnterieureDateDuJourRegleMetier(IReferentielRepository referentielRepository)
           : base(referentielRepository, r => r.Erreurs.TEL_027)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // Only vehicles whose state the referential classes as used (EstOccassion) are
            // checked, and only when a first-registration date is present. Any other vehicle state
            // makes the rule not applicable.
            if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                return demande.Bien.DateMiseEnCirculation.HasValue;
            }

            return false;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Equal dates pass. Reading Value is fine here because EstApplicable already required
            // HasValue.
            return demande.Bien.DateMiseEnCirculation.Value <= demande.Bien.DateReferenceLivraison;
        }
    }
}
