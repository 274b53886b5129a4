/*
 * Handles demands whose financial product passes EstCredit. For these there is no deposit and no
 * first rent, so every override keeps the current apport unchanged and returns null for both the
 * deposit and the first rent. Any incoming deposit, first rent or bounds are ignored.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    [InversionOfControlComponent(ComponentLifeCycle.Scope, ComponentServiceType.Self, typeof(IGestionnaireVentilationApport))]
    public class GestionnaireVentilationApportApportUniquement : GestionnaireVentilationApportBase
    {
        #region Constructor

        public GestionnaireVentilationApportApportUniquement(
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
            // A null demand gives false; otherwise the decision rests only on the financial
            // product of the tariff.
            return (demande != null ? ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier) : false);
        }

        #endregion

        #region Redéfinition de GestionnaireVentilationApportBase

        protected override void GetMontantsAvecNouveauMontantDepotGarantie(double? montantApportCourant, double? montantDepotGarantieCourant, double? montantPremierLoyerCourant,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            // The new deposit value is ignored. The apport passes through as it is, and both other
            // amounts are cleared to null.
            montantApport = montantApportCourant;
            montantDepotGarantie = montantPremierLoyer = null;
        }

        protected override void GetMontantsAvecNouveauMontantPremierLoyer(double? montantApportCourant, double? montantDepotGarantieCourant, double? montantPremierLoyerCourant,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            // This is the same as the deposit case: a new first rent is dropped, and only the
            // existing apport is returned.
            montantApport = montantApportCourant;
            montantDepotGarantie = montantPremierLoyer = null;
        }

        protected override void VentileMontantApport(double? montantApportCourant, double? montantDepotGarantieCourant,
            double? montantDepotGarantieMinimum, double? montantDepotGarantieMaximum,
            double? montantPremierLoyerCourant, double? montantPremierLoyerMinimum, double? montantPremierLoyerMaximum,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            // The bounds are not applied. The apport is returned unchanged whether or not it has a
            // value, so a null apport stays null.
            montantApport = montantApportCourant;
            montantDepotGarantie = montantPremierLoyer = null;
        }

        #endregion
    }
}
