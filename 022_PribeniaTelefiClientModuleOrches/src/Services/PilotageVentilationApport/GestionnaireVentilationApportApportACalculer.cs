/*
 * Picks the apport breakdown for demands whose financial product passes EstLocationOptionAchat or
 * EstLocationLongueDuree and whose financial structure passes EstTousLoyersIdentiques. Its three
 * overrides of GestionnaireVentilationApportBase all route to one private helper. That helper
 * ignores the incoming apport and any minimum or maximum bounds, and rebuilds the apport as the
 * deposit plus the first rent. The apport is therefore always computed, never entered.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    [InversionOfControlComponent(ComponentLifeCycle.Scope, ComponentServiceType.Self, typeof(IGestionnaireVentilationApport))]
    public class GestionnaireVentilationApportApportACalculer : GestionnaireVentilationApportBase
    {
        #region Constructor

        public GestionnaireVentilationApportApportACalculer(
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
            // A null demand yields false before any repository lookup.
            if (demande != null)
            {
                if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier) || ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
                {
                    // Once the product matches, the answer depends only on the financial structure
                    // check, so a product that matches but has a failing structure is rejected
                    // here.
                    return ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere);
                }
            }

            return false;
        }

        #endregion

        #region Redéfinition de GestionnaireVentilationApportBase

        /// <summary>
        /// Changing the deposit and changing the first rent are handled the same way: both
        /// recompute the apport from the current deposit and first rent.
        /// </summary>
        protected override void GetMontantsAvecNouveauMontantDepotGarantie(double? montantApportCourant, double? montantDepotGarantieCourant, double? montantPremierLoyerCourant,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            VentileMontantApport(montantApportCourant, montantDepotGarantieCourant, montantPremierLoyerCourant,
                out montantApport, out montantDepotGarantie, out montantPremierLoyer);
        }

        protected override void GetMontantsAvecNouveauMontantPremierLoyer(double? montantApportCourant, double? montantDepotGarantieCourant, double? montantPremierLoyerCourant,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            VentileMontantApport(montantApportCourant, montantDepotGarantieCourant, montantPremierLoyerCourant,
                out montantApport, out montantDepotGarantie, out montantPremierLoyer);
        }

        private void VentileMontantApport(double? montantApportCourant, double? montantDepotGarantieCourant, double? montantPremierLoyerCourant,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            // All three outputs start as null so that the early return below leaves nothing set.
            montantApport = montantDepotGarantie = montantPremierLoyer = null;

            // The helper gives up only when both deposit and first rent are missing. The current
            // apport is never read, so any apport supplied by the caller is discarded in every
            // case.
            if (!montantDepotGarantieCourant.HasValue && !montantPremierLoyerCourant.HasValue)
            {
                return;
            }

            // A missing value counts as 0 once the other one is present. For example, a deposit of
            // 500 with no first rent gives deposit 500, first rent 0 and apport 500.
            montantDepotGarantie = montantDepotGarantieCourant.GetValueOrDefault(0);
            montantPremierLoyer = montantPremierLoyerCourant.GetValueOrDefault(0);

            // The apport is the sum of the two parts. For example, a deposit of 300 and a first
            // rent of 200 give an apport of 500.
            montantApport = montantDepotGarantie + montantPremierLoyer;
        }

        /// <summary>
        /// The minimum and maximum bounds are accepted only to match the base signature. The call
        /// below resolves to the shorter private overload, which never uses them.
        /// </summary>
        protected override void VentileMontantApport(double? montantApportCourant, double? montantDepotGarantieCourant,
            double? montantDepotGarantieMinimum, double? montantDepotGarantieMaximum,
            double? montantPremierLoyerCourant, double? montantPremierLoyerMinimum, double? montantPremierLoyerMaximum,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            VentileMontantApport(montantApportCourant, montantDepotGarantieCourant, montantPremierLoyerCourant,
                out montantApport, out montantDepotGarantie, out montantPremierLoyer);
        }

        #endregion
    }
}
