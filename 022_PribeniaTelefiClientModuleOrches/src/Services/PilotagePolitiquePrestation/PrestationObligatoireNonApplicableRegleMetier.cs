/*
 * Warning rule for a mandatory prestation that cannot apply. It concerns only requests with a
 * current price policy that lists mandatory prestations and that have the warning flag set on the
 * prestation metadata; EstValide always fails.
 */
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent(
        ComponentLifeCycle.PerDependency,
        ComponentServiceType.NamedServices,
        typeof(IRegleMetier))]
    public class PrestationObligatoireNonApplicableRegleMetier : RegleMetierBase
    {
        public PrestationObligatoireNonApplicableRegleMetier(
            IReferentielRepository referentielRepository) :
            base(referentielRepository, r => r.Erreurs.TEL_087)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // This is checked first so that PolitiquePrixEnCours is not read when no price policy
            // is in progress.
            if (!demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours)
            {
                return false;
            }

            if (!demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.APrestationsObligatoires())
            {
                return false;
            }

            return demande.MetaDonneesPolitiquePrestation.DoitAvertirPrestationObligatoireNonApplicable;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Returns false unconditionally, so applicability alone decides the outcome.
            return false;
        }
    }
}
