/*
 * Business rule checking that the down payment including tax covers the security deposit plus the
 * first rent including tax. It applies only when a tariff exists and both amounts are set. The
 * comparison uses values rounded through the injected Arrondisseur.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    /// <summary>
    /// Exposed through its implemented interfaces, IRegleMetier among them.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.ImplementedInterfaces, typeof(IRegleMetier))]
    public class TarifMontantApportSuperieurDepotEtPremierLoyer : RegleMetierBase
    {
        #region Attributs

        /// <summary>
        /// Possède l'arrondisseur
        /// </summary>
        private readonly Arrondisseur Arrondisseur;

        #endregion
        
        #region Constructeur

        /// <summary>
        /// The selector passed to the base picks this rule's message from the referential errors.
        /// </summary>
        public TarifMontantApportSuperieurDepotEtPremierLoyer(IReferentielRepository referentielRepository, Arrondisseur arrondisseur) : base(referentielRepository, r => r.Erreurs.TAR_RM_93)
        {
            if (arrondisseur == null) throw new ArgumentNullException("arrondisseur");
            this.Arrondisseur = arrondisseur;
        }

        #endregion
        
        #region Surcharges

        protected override bool EstApplicable(IDemande demande)
        {
            // Tarif is checked for null first, and EstValide then reads it without checking again.
            return demande.Tarif != null && demande.Tarif.MontantDepotDeGarantie.HasValue && demande.Tarif.MontantPremierLoyerTTC.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            var montantDepot = demande.Tarif.MontantDepotDeGarantie.GetValueOrDefault(0);
            var montantPremierLoyer = demande.Tarif.MontantPremierLoyerTTC.GetValueOrDefault(0);
            // The sum is rounded once after the addition, not each amount separately.
            var somme = this.Arrondisseur.ArrondisParDefaut(montantDepot + montantPremierLoyer);
            // A missing apport counts as 0, so any positive sum fails. For example, a deposit of
            // 500 plus a rent of 300 against an apport of 750 gives 800 > 750, which is invalid.
            var montantApport = this.Arrondisseur.ArrondisParDefaut(demande.Tarif.MontantApportTTC.GetValueOrDefault(0));
            return somme <= montantApport;
        }

        #endregion
    }
}
