using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier permettant de vérifier que le vendeur associé à l'affaire a bien été créé avant de calculer ou recalculer les montants
    /// </summary>
    /// <remarks>
    /// Cette règle métier n'est utilisée que si un vendeur est renseigné sur l'affaire.
    /// </remarks>
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.Self, typeof(IRegleMetier))]
    public class PasDeVendeurSelectionneSurLeDossierRegleMetier : RegleMetierBase
    {
        public PasDeVendeurSelectionneSurLeDossierRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_093, true)
        {
        }

        /// <inheritdoc />
        protected override bool EstApplicable(IDemande demande)
        {
            // Both a null seller and a seller marked empty count as "no seller", and the rule is
            // then skipped.
            if (demande.Vendeur != null && !demande.Vendeur.EstVide)
                return true;

            return false;
        }

        /// <inheritdoc />
        protected override bool EstValide(IDemande demande)
        {
            // This dereferences Vendeur without a null check. It relies on EstApplicable having
            // confirmed that a seller is present.
            return !demande.Vendeur.IsVendeurNonCree;
        }
    }
}
