/*
 * Fails a request under TEL_010 when the metadata reports no applicable limit conditions; the rule
 * applies to every request.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    [InversionOfControlComponent(Service = typeof(IRegleMetier))]
    public class LimiteApplicableNonNull : RegleMetierBase
    {
        public LimiteApplicableNonNull(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_010)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            return true;
        }

        protected override bool EstValide(IDemande demande)
        {
            // The same flag gates EstApplicable in every LimiteVerificationBase rule. When it is
            // false, those rules do not apply and this rule carries the failure.
            return demande.MetaDonneesPolitiquePrix.ALimiteConditionsApplicable;
        }
    }
}
