/*
 * Rule for maintenance-type commercial products that requires a maintenance prestation to be
 * selected. It reports the same error as the warranty variant. For prioris products it checks the
 * odometer of a used vehicle instead of its warranty.
 */
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent(
        ComponentLifeCycle.PerDependency,
        ComponentServiceType.NamedServices,
        typeof(IRegleMetier))]
    public class BloquerproduitfinancieratoutmaintenancePriorisoccasionkilometrage : RegleMetierBase
    {
        public BloquerproduitfinancieratoutmaintenancePriorisoccasionkilometrage(
            IReferentielRepository referentielRepository) :
            base(referentielRepository, r => r.Erreurs.TEL_147)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // Because && binds tighter than ||, a plain atout maintenance product applies
            // regardless of the vehicle. A prioris product applies only for a used vehicle whose
            // KilometrageCompteur is strictly above 30000: 30000 does not apply and 30001 does.
            if (
                ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial.Code) ||
                (ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(
                     demande.Tarif.ProduitCommercial.Code) &&
                ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule.Code) &&
                demande.Bien.KilometrageCompteur > 30000))
            {
                return true;
            }

            return false;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Valid only when a maintenance prestation has been selected, exactly as in the
            // warranty variant.
            return demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationMaintenance;
        }
    }
}
