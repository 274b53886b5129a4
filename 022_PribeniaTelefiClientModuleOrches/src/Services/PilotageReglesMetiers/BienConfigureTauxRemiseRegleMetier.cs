/*
 * Checks the configured asset's discount rate against a ceiling and reports TEL_107, passing that
 * ceiling as the message format argument. The ceiling is read once in the constructor, so an
 * existing instance does not see later parameter changes. The rule applies only to configured
 * assets that have a rate.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier pour le taux de remise configurateur
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Type, typeof(IRegleMetier))]
    public class BienConfigureTauxRemiseRegleMetier : RegleMetierBase
    {
        /// <summary>
        /// Fallback maximum of 100 is kept when no parameter exists.
        /// </summary>
        private double _tauxRemise = 100;

        public BienConfigureTauxRemiseRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository, (r) => r.Erreurs.TEL_107)
        {
            double tauxRemise;
            // When TryGetValue fails, the field keeps its initial 100.
            if (ReferentielRepository.ParametreContainer.TauxRemiseMaximum.TryGetValue(out tauxRemise))
                _tauxRemise = tauxRemise;
        }

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.MetaDonneesConfigurationBien.EstConfigure && demande.MetaDonneesConfigurationBien.TauxRemise.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            // The bound is inclusive: with a ceiling of 100, a rate of 100 passes and 100.5 fails.
            return demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault() <= _tauxRemise;
        }

        protected override object[] GetFormatArgs(IDemande demande)
        {
            // ToString uses the current culture, so a ceiling of 12.5 may appear as 12,5.
            return new object[] { _tauxRemise.ToString() };
        }
    }
}
