/*
 * Business rule rejecting a first rent including tax that exceeds the maximum from the apport
 * metadata. It applies only when the first rent is editable and both the maximum and the entered
 * amount are set.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.ImplementedInterfaces, typeof(IRegleMetier))]
    public class TarifMontantPremierLoyerInferieurOuEgalAuMaximum : RegleMetierBase
    {
        #region Constructeur

        /// <summary>
        /// The base receives a selector for this rule's message in the referential errors.
        /// </summary>
        public TarifMontantPremierLoyerInferieurOuEgalAuMaximum(IReferentielRepository referentielRepository) : base(referentielRepository, r => r.Erreurs.TEL_043)
        {
        }

        #endregion

        #region Surcharges

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.MetaDonneesVentilationApport.EstMontantPremierLoyerModifiable && demande.MetaDonneesVentilationApport.MontantPremierLoyerTTCMaximum.HasValue && demande.Tarif.MontantPremierLoyerTTC.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            var montantSaisi = demande.Tarif.MontantPremierLoyerTTC;
            var montantMinimum = demande.MetaDonneesVentilationApport.MontantPremierLoyerTTCMaximum;
            // The HasValue checks make a missing amount fail even without EstApplicable. Equality
            // passes: 300 against a maximum of 300 is valid, while 300.01 is not.
            return montantSaisi.GetValueOrDefault() <= montantMinimum.GetValueOrDefault() && montantSaisi.HasValue && montantMinimum.HasValue;
        }

        protected override Object[] GetFormatArgs(IDemande demande)
        {
            // Values handed to the base for the error, the maximum first and the entered rent
            // second.
            return new Object[] { demande.MetaDonneesVentilationApport.MontantPremierLoyerTTCMaximum, demande.Tarif.MontantPremierLoyerTTC };
        }

        #endregion
    }
}
