using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// This is a warning-only rule, raised in strict mode with TEL_049, for automobiles whose CO2
    /// rate is greater than zero.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IRegleMetier))]
    public class BienEmissionCO2NonConformeEcoTaxeRegleMetier : RegleMetierBase
    {
        public BienEmissionCO2NonConformeEcoTaxeRegleMetier(IReferentielRepository referentielRepository)
           : base(referentielRepository, r => r.Erreurs.TEL_049, estAvertissement: false)
        {
        }

        /// <summary>
        /// The model must be either the "not found" placeholder or one typed in by hand. A model
        /// picked from the catalogue never triggers the message.
        /// </summary>
        protected override bool EstApplicable(IDemande demande)
        {
            // Applicable si :
            // - bien automobile
            // - bien avec modele
            // - (bien en modele non référentiel (MODELE_NON_TROUVE) ou avec un modele saisi)
            // - bien avec un taux de co2 renseigné mais superieur a 0
            if (ReferentielRepository.Marches.EstAutomobile(demande.Marche)
                && demande.Bien.AModeleReferentiel
                && (ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele) || (!string.IsNullOrEmpty(demande.Bien.ModeleSaisi)))
                && demande.Bien.TauxCO2.HasValue && demande.Bien.TauxCO2 > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Once the rule applies, the message is always raised.
        /// </summary>
        protected override bool EstValide(IDemande demande)
        {
            // Jamais Valide car il y a uniquement un message à afficher
            return false;
        }
    }
}
