using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier permettant de vérifier dans le cas d'une affaire liée à une politqiue prestations iA, qu'on ne soit pas dans le cas d'un contrat sans entretien.
    /// Si c'est le cas alors le contrat ne sera pas pris en compte 
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.Self, typeof(IRegleMetier))]
    public class La11SansEntretienRegleMetier : RegleMetierBase
    {
        public La11SansEntretienRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.OPV_LA11PB01)
        {
        }

        /// <inheritdoc />
        protected override bool EstApplicable(IDemande demande)
        {
            // The rule applies only to La11 requests already flagged as having no maintenance.
            return demande.MetaDonneesPolitiquePrestation.EstAffaireLa11SansEntretien;
        }

        /// <inheritdoc />
        protected override bool EstValide(IDemande demande)
        {
            // In that case, a request is rejected only when maintenance is mandatory.
            return !demande.MetaDonneesPolitiquePrestation.EstAffaireLa11EntretienObligatoire;
        }
    }
}
