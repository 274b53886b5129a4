/*
 * Rule for maintenance-type commercial products that requires a maintenance prestation to be
 * selected. It reports the same error as the kilometrage variant. It differs from that variant
 * only in its used-vehicle condition, which tests the manufacturer warranty instead of the
 * odometer.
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
    public class BloquerproduitfinancieratoutmaintenancePriorisoccasionGarantie : RegleMetierBase
    {
        public BloquerproduitfinancieratoutmaintenancePriorisoccasionGarantie(
            IReferentielRepository referentielRepository) :
            base(referentielRepository, r => r.Erreurs.TEL_147)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // The && group binds tighter than ||, so a plain atout maintenance product applies
            // whatever the vehicle is, and the vehicle is not even read in that case. A prioris
            // product applies only for a used vehicle with GarantieConstructeur below 6: a value
            // of 5 applies and 6 does not.
            if (
                ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial.Code) ||
                (ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(
                     demande.Tarif.ProduitCommercial.Code) &&
                ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule.Code) &&
                demande.Bien.GarantieConstructeur < 6))
            {
                return true;
            }

            return false;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Same validity test as the other maintenance rules: a maintenance prestation must be
            // selected.
            return demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationMaintenance;
        }
    }
}
