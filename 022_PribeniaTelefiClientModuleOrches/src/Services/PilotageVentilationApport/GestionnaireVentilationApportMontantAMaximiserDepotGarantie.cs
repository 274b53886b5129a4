/*
 * Restricts the maximising apport breakdown inherited from
 * GestionnaireVentilationApportMontantAMaximiser to a narrow set of demands. The product must pass
 * EstLocationOptionAchat, the resumption type EstSansReprise and the asset usage EstPrive. Three
 * exclusion checks follow, on the management company and the commercial product. For matching
 * demands the ventilation override hands the current apport and the deposit and first rent bounds
 * to the inherited VentileMontantAvecMaximisation.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    [InversionOfControlComponent(ComponentLifeCycle.Scope, ComponentServiceType.Self, typeof(IGestionnaireVentilationApport))]
    public class GestionnaireVentilationApportMontantAMaximiserDepotGarantie : GestionnaireVentilationApportMontantAMaximiser
    {
        #region Constructor

        public GestionnaireVentilationApportMontantAMaximiserDepotGarantie(
            IReferentielRepository referentielRepository,
            TaxeCalculateur taxeCalculateur, 
            Arrondisseur arrondisseur, 
            TauxCalculateur tauxCalculateur) : base(referentielRepository, taxeCalculateur, arrondisseur, tauxCalculateur)
        {
        }

        #endregion

        #region IGestionnaireVentilationApport

        public override bool EstGestionnaireVentilationApportPourDemande(IDemande demande)
        {
            // A null demand is rejected before any property of it is read.
            if (demande == null)
            {
                return false;
            }

            // All three conditions must hold together; if any one fails, the method falls through
            // to the final false.
            if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier) &&
                ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise) &&
                ReferentielRepository.TypesUsage.EstPrive(demande.Bien.TypeUsage)
                )
            {
                // ASocieteGestion is tested first, so SocieteGestion is looked up only when the
                // flag is set. A demand without a management company skips this exclusion.
                if (demande.MetaDonneesSocieteGestion.ASocieteGestion && ReferentielRepository.SocietesGestion.EstPRS(demande.MetaDonneesSocieteGestion.SocieteGestion))
                {
                    return false;
                }

                // A commercial product that matches any of these three checks excludes the demand,
                // even when every condition above holds.
                if (ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial) ||
                    ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial) ||
                    ReferentielRepository.ProduitCommercialRepository.EstAtoutTranquillite(demande.Tarif.ProduitCommercial))
                {
                    return false;
                }

                // This is the second management company exclusion, again guarded by
                // ASocieteGestion so that it only applies when a company is present.
                if (demande.MetaDonneesSocieteGestion.ASocieteGestion && ReferentielRepository.SocietesGestion.EstTEP(demande.MetaDonneesSocieteGestion.SocieteGestion))
                {
                    return false;
                }

                // The demand is accepted only when it meets all three base conditions and none of
                // the three exclusions applies.
                return true;
            }

            return false;
        }
        #endregion

        #region Redéfinition de GestionnaireVentilationApportBase

        protected override void VentileMontantApportAvecMaximisation(double? montantApportCourant, double? montantDepotGarantieCourant,
            double? montantDepotGarantieMinimum, double? montantDepotGarantieMaximum,
            double? montantPremierLoyerCourant, double? montantPremierLoyerMinimum, double? montantPremierLoyerMaximum,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            // Only the current apport and the bounds are forwarded. The current deposit and first
            // rent do not take part in the inherited calculation.
            VentileMontantAvecMaximisation(montantApportCourant,
                montantDepotGarantieMinimum, montantDepotGarantieMaximum,
                montantPremierLoyerMinimum, montantPremierLoyerMaximum,
                out montantApport, out montantDepotGarantie, out montantPremierLoyer);
        }

        #endregion
    }
}
