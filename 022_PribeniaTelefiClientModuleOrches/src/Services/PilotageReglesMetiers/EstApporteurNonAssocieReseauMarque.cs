using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier permettant de vérifier que l'apporteur de l'affaire est associé au réseau de la marque du bien.
    /// </summary>
    /// <remarks>
    /// Cette règle métier n'est utilisée que si le bien possède une marque.
    /// </remarks>
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.Self, typeof(IRegleMetier))]
    public class EstApporteurNonAssocieReseauMarque : RegleMetierBase
    {
        public EstApporteurNonAssocieReseauMarque(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_155)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // A missing vehicle or a vehicle without a brand skips the rule instead of raising a
            // null reference.
            return demande.Bien?.Marque != null;
        }

        protected override bool EstValide(IDemande demande)
        {
            // The network flag is negative: true means the dealer is not tied to the brand's
            // network, so the request is invalid.
            return !demande.MetaDonneesReseau.EstApporteurNonAssocieReseauMarque;
        }
    }
}
