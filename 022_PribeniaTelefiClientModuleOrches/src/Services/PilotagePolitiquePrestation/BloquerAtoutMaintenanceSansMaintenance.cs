/*
 * Applies to requests whose commercial product is flagged atout maintenance, or flagged prioris
 * when the vehicle state is new. Such a request passes only if a maintenance prestation is
 * selected. The rule is registered as a singleton IRegleMetier and gives its base a selector for
 * error TEL_146.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent(ComponentLifeCycle.SINGLETON, ComponentServiceType.SPECIFIED, typeof(IRegleMetier))]
    public class BloquerAtoutMaintenanceSansMaintenance : RegleMetierBase
    {
        public BloquerAtoutMaintenanceSansMaintenance(IReferentielRepository referentielRepository)
            : base(referentielRepository, (IReferentielRepository r) => r.Erreurs.TEL_146)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // Prioris products fall under the rule only for new vehicles, while the plain atout
            // maintenance flag applies whatever the vehicle state.
            if (this.ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial.Code) ||  
                (this.ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial.Code) && this.ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule.Code))
                )
            {
                return true;
            }
            return false;
        }

        protected override bool EstValide(IDemande demande)
        {
            return demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationMaintenance;
        }
    }
}
