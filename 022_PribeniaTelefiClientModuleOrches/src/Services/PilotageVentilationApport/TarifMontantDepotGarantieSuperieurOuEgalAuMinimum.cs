/*
 * Business rule rejecting a security deposit including tax that is below the minimum from the
 * apport metadata. It applies only when the deposit is editable and both the minimum and the
 * entered amount are set.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.ImplementedInterfaces, typeof(IRegleMetier))]
    public class TarifMontantDepotGarantieSuperieurOuEgalAuMinimum : RegleMetierBase
    {
        #region Constructeur

        /// <summary>
        /// The base receives a selector for this rule's message in the referential errors.
        /// </summary>
        public TarifMontantDepotGarantieSuperieurOuEgalAuMinimum(IReferentielRepository referentielRepository) : base(referentielRepository, r => r.Erreurs.TEL_040)
        {
        }

        #endregion

        #region Surcharges

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.MetaDonneesVentilationApport.EstMontantDepotGarantieModifiable && demande.MetaDonneesVentilationApport.MontantDepotGarantieTTCMinimum.HasValue && demande.Tarif.MontantDepotDeGarantie.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            var montantSaisi = demande.Tarif.MontantDepotDeGarantie;
            var montantMinimum = demande.MetaDonneesVentilationApport.MontantDepotGarantieTTCMinimum;
            // The HasValue checks make a missing amount fail even without EstApplicable. Equality
            // passes: 500 against a minimum of 500 is valid, while 499.99 is not.
            return montantSaisi.GetValueOrDefault() >= montantMinimum.GetValueOrDefault() && montantSaisi.HasValue && montantMinimum.HasValue;
        }

        protected override Object[] GetFormatArgs(IDemande demande)
        {
            // Values handed to the base for the error, the minimum first and the entered deposit
            // second.
            return new Object[] { demande.MetaDonneesVentilationApport.MontantDepotGarantieTTCMinimum, demande.Tarif.MontantDepotDeGarantie };
        }

        #endregion
    }
}
