/*
 * Business rule rejecting a security deposit including tax that exceeds the maximum from the
 * apport metadata. It applies only when the deposit is editable and both the maximum and the
 * entered amount are set.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.ImplementedInterfaces, typeof(IRegleMetier))]
    public class TarifMontantDepotGarantieInferieurOuEgalAuMaximum : RegleMetierBase
    {
        #region Constructeur

        /// <summary>
        /// The base receives a selector for this rule's message in the referential errors.
        /// </summary>
        public TarifMontantDepotGarantieInferieurOuEgalAuMaximum(IReferentielRepository referentielRepository) : base(referentielRepository, r => r.Erreurs.TEL_041)
        {
        }

        #endregion

        #region Surcharges

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.MetaDonneesVentilationApport.EstMontantDepotGarantieModifiable && demande.MetaDonneesVentilationApport.MontantDepotGarantieTTCMaximum.HasValue && demande.Tarif.MontantDepotDeGarantie.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            var montantSaisi = demande.Tarif.MontantDepotDeGarantie;
            var montantMinimum = demande.MetaDonneesVentilationApport.MontantDepotGarantieTTCMaximum;
            // The HasValue checks make a missing amount fail even without EstApplicable. Equality
            // passes: 1000 against a maximum of 1000 is valid, while 1000.01 is not.
            return montantSaisi.GetValueOrDefault() <= montantMinimum.GetValueOrDefault() && montantSaisi.HasValue && montantMinimum.HasValue;
        }

        protected override Object[] GetFormatArgs(IDemande demande)
        {
            // Values handed to the base for the error, the maximum first and the entered deposit
            // second.
            return new Object[] { demande.MetaDonneesVentilationApport.MontantDepotGarantieTTCMaximum, demande.Tarif.MontantDepotDeGarantie };
        }

        #endregion
    }
}
