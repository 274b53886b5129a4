/*
 * Edits the agency's comment on the current decision: the model is seeded from the tariff of the
 * decision synthesis, SauvegarderCommentaire sends the comment to the decision service and returns
 * to the main decision screen on success, and Fermer goes back to that screen without saving.
 */
using System.ComponentModel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using Pribenia.Telefi.Bo.Decision;
using Caliburn.PresentationFramework.Actions;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    [InversionOfControlComponent]
    public class DecisionCommentaireAgenceViewModel : DecisionViewModelBase<DecisionCommentaireAgenceModel>
    {
        public DecisionCommentaireAgenceViewModel(IServiceLocator serviceLocator, 
            ITelefiGlobalContext telefiGlobalContext, 
            IReferentielRepository referentielRepository,
            IShellViewModel shellViewModel,
            DecisionService serviceDecision,
            IGestionAccordContext gestionAccordContext,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IServiceMetierTelefi serviceMetierTelefi) 
            : base(serviceLocator, telefiGlobalContext, referentielRepository, shellViewModel, serviceDecision, gestionAccordContext,generalRescueProvider, serviceMetierTelefi)
        {
        }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Leaves without calling the service, so an edited comment is dropped.
        /// </summary>
        public void Fermer()
        {
            ShellViewModel.OpenScreen<DecisionMainViewModel>();
        }

        /// <summary>
        /// Caliburn runs this action asynchronously and blocks user interaction until it ends.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void SauvegarderCommentaire()
        {
            // The finally block stops the wait screen on every exit path: after the success
            // return, after showing errors, or when the service throws.
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                string[] erreurs;
                if (ServiceDecision.ModifierCommentaireAgence(Model.CommentaireAgence, out erreurs))
                {
                    ShellViewModel.OpenScreen<DecisionMainViewModel>();
                    return;
                }
                // On failure the screen stays open and the service's error messages fill the
                // notification zone; the warning and information slots are passed as null.
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, null, null);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Chargement du modèle
        /// </summary>
        protected override DecisionCommentaireAgenceModel GetInitialModel()
        {
            // Reads the synthesis already held by the decision service, so the comment shown is
            // the one stored in its tariff.
            SyntheseDecision dec = ServiceDecision.SyntheseDecision;

            return new DecisionCommentaireAgenceModel() { CommentaireAgence = dec.Tarif.CommentaireDecision };
        }
    }
}
