/*
 * Registers a rule, resolved as IRegleMetier, that reports error TEL_106 when a configured asset
 * carries a negative discount rate. It applies only when the configuration metadata is marked
 * configured and a rate is present, then accepts any rate of zero or more.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier pour le montant total configurateur
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Type, typeof(IRegleMetier))]
    public class BienConfigureMontantTotalRegleMetier : RegleMetierBase
    {
        public BienConfigureMontantTotalRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository, (r) => r.Erreurs.TEL_106)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.MetaDonneesConfigurationBien.EstConfigure && demande.MetaDonneesConfigurationBien.TauxRemise.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Zero passes, while a rate of -0.5 fails.
            return demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault() >= 0;
        }
    }
}
