/*
 * Rejects a zero or negative CO2 rate on an automobile-market asset that has a purchase price,
 * reporting TEL_084. The rule targets assets whose model is not found in the referential or whose
 * model was typed in, and only when a CO2 rate is present.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier pour le taux de CO2 saisi pour un véhicule du référentiel.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Type, typeof(IRegleMetier))]
    public class BienEmissionCO2SaisieEgalZero : RegleMetierBase
    {
        public BienEmissionCO2SaisieEgalZero(IReferentielRepository referentielRepository) : base(referentielRepository, (r) => r.Erreurs.TEL_084, true)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            return
                demande.Bien.MontantPrixAchatTTC.HasValue &&
                ReferentielRepository.Marches.EstAutomobile(demande.Marche) &&
                (ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele) || !String.IsNullOrEmpty(demande.Bien.ModeleSaisi)) &&
                demande.Bien.TauxCO2.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Value does not throw in the applicable case because EstApplicable requires
            // TauxCO2.HasValue; a rate of 0 fails and 0.1 passes.
            return demande.Bien.TauxCO2.Value > 0;
        }
    }
}
