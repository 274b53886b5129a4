using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier qui empêche de calculer de nouveaux montants lorsque le devis a déjà été envoyé au client
    /// </summary>
    /// <remarks>
    /// Cette vérification respecte les conditions suivantes :
    /// - l'utilisateur a été habilité pour l'envoi de devis (EnvoyerDevis = TRUE)
    /// - le statut est "en cours en agence, devis envoyé"
    /// </remarks>
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.Self, typeof(IRegleMetier))]
    public class ModificationTarificationAvecDevisEnvoyeRegleMetier : RegleMetierBase
    {
        public ModificationTarificationAvecDevisEnvoyeRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_109, true)
        {
        }

        /// <inheritdoc />
        protected override bool EstApplicable(IDemande demande)
        {
            // A request with no user, or whose user is not enabled for sending quotes, skips the
            // check entirely.
            return demande.Utilisateur != null && demande.Utilisateur.IsActif_EnvoyerDevis;
        }

        /// <inheritdoc />
        protected override bool EstValide(IDemande demande)
        {
            // Once the status says the quote was sent from the branch, pricing is refused. This
            // keeps the amounts on the sent quote from changing.
            return !ReferentielRepository.Statuts.EstEnCoursEnAgenceDevisEnvoye(demande.Statut);
        }
    }
}
