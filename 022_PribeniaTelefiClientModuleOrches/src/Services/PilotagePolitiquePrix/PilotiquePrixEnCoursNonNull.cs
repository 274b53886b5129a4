/*
 * Fails a request under TEL_008 when no price policy is in progress. It applies to every request
 * and passes only when the metadata's APolitiquePrixEnCours flag is true.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    [InversionOfControlComponent(Service = typeof(IRegleMetier))]
    public class PilotiquePrixEnCoursNonNull : RegleMetierBase
    {
        public PilotiquePrixEnCoursNonNull(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_008)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // The rule is always applicable, so the check runs whatever the product or limit.
            return true;
        }

        protected override bool EstValide(IDemande demande)
        {
            // The result depends only on this precomputed flag, not on the policy itself.
            return demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours;
        }
    }
}
