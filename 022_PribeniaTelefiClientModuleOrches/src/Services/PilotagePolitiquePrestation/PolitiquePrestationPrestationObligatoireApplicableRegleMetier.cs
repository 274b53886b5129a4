/*
 * Rule whose applicability depends only on the financed amount and whose validity check always
 * succeeds; it reports through the error selected in the base constructor.
 */
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;


namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent(
        ComponentLifeCycle.PerDependency,
        ComponentServiceType.NamedServices,
        typeof(IRegleMetier))]
    public class PolitiquePrestationPrestationObligatoireApplicableRegleMetier : RegleMetierBase
    {
        public PolitiquePrestationPrestationObligatoireApplicableRegleMetier(
            IReferentielRepository referentielRepository) :
            base(referentielRepository, r => r.Erreurs.TEL_082)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // The test is strict, so a loaned amount of 0 or below leaves the rule not applicable.
            return demande.Tarif.MontantValeurPreteeTTC > 0;
        }

        protected override bool EstValide(IDemande demande)
        {
            // No condition is checked here, so any applicable request counts as valid.
            return true;
        }
    }
}
