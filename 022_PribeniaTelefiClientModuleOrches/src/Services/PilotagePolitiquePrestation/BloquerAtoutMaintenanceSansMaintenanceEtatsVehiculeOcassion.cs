/*
 * Business rule about maintenance prestations for maintenance-type commercial products, registered
 * as a named IRegleMetier with a new instance per dependency. The base class receives the
 * referential repository and a selector for the error it reports. EstApplicable decides whether
 * the rule concerns the request, and EstValide decides whether the request satisfies it.
 */
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent(
        ComponentLifeCycle.PerDependency,
        ComponentServiceType.NamedServices,
        typeof(IRegleMetier))]
    public class BloquerAtoutMaintenanceSansMaintenanceEtatsVehiculeOcassion : RegleMetierBase
    {
        public BloquerAtoutMaintenanceSansMaintenanceEtatsVehiculeOcassion(
            IReferentielRepository referentielRepository) :
            base(referentielRepository, r => r.Erreurs.TEL_146)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // At least one current prestation state must be applicable and contain a
            // maintenance-family prestation; an empty EtatEnCours makes the rule not applicable.
            if (demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(prestationEtat => prestationEtat.Metadata.ContientUnePrestationDeFamilleMaintenance && prestationEtat.EstApplicable))
            {
                // Either product classification in the referential is enough: plain or prioris.
                if (ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial.Code) || ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial.Code))
                {
                    return true;
                }
            }

            return false;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Valid only when a maintenance prestation has been selected on the request.
            return demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationMaintenance;
        }
    }
}
