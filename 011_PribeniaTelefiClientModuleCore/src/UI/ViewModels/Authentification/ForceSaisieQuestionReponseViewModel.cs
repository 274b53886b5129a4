/*
 * Shows a form where the current user sets a password security question and answer, then saves
 * them through the authentication service. GetInitialModel fetches the existing question for the
 * login held by the last authentication result. ValiderReponse submits the pair for the user in
 * the global context. Both steps store the returned result in LastAuthentificationResult and copy
 * its message into the model. A successful save, or Abandonner, opens the home host screen.
 */
using System;
using System.ComponentModel;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification
{
    [InversionOfControlComponent(ComponentLifeCycle.Permanent, ComponentServiceType.SpecificType)]
    public class ForceSaisieQuestionReponseViewModel : AuthentificationViewModelBase<ForceSaisieQuestionReponseModel>
    {
        private ITelefiGlobalContext _telefiGlobalContext;
        public ForceSaisieQuestionReponseViewModel(IServiceLocator serviceLocator, IShellViewModel shellViewModel, IAuthentificationService authentificationService, ITelefiGlobalContext telefiGlobalContext) : base(serviceLocator, shellViewModel, authentificationService)
        {
			_telefiGlobalContext = telefiGlobalContext;
		}
        public string Login { get; set; }
        /// <summary>
        /// Every model property change re-raises ValidationPossible, so the Preview guard on
        /// ValiderReponse follows edits to the question or answer.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyOfPropertyChange(() => ValidationPossible);
        }
        public bool ValidationPossible
        {
            get
            {
                // Both fields must be non-empty; a value made only of spaces still counts as
                // filled.
                return !String.IsNullOrEmpty(Model.QuestionMDP) && !String.IsNullOrEmpty(Model.ReponseMDP);
            }
        }

        /// <summary>
        /// Validation de la saisie du questionnaire.
        /// </summary>
        [Dependencies(new[] { "ValidationPossible" })]
        [Preview("ValidationPossible")]
        public void ValiderReponse()
        {
			// The user comes from the global context, not from the login stored in the model.
			LastAuthentificationResult = AuthentificationService.ChangeQuestionResponse(_telefiGlobalContext.UtilisateurEnCours, Model.QuestionMDP, Model.ReponseMDP);
            Model.MessageErreur = LastAuthentificationResult.Message;
            if (LastAuthentificationResult.EstAuthentifier)
            {
                ShellViewModel.OpenScreen<ViewModels.Accueil.AccueilHostViewModel>();
            }
        }

        public void Abandonner()
        {
            ShellViewModel.OpenScreen<ViewModels.Accueil.AccueilHostViewModel>();
        }
        protected override ForceSaisieQuestionReponseModel GetInitialModel()
        {
            var model = new ForceSaisieQuestionReponseModel();
            // With no earlier result the login stays empty, and that empty string is still passed
            // to GetQuestion.
            var login = String.Empty;
            if (LastAuthentificationResult != null)
                login = LastAuthentificationResult.LoginSaisie;
            model.Login = login;
            string value;
            // This replaces LastAuthentificationResult, so the form shows the message from this
            // lookup rather than from the earlier result.
            LastAuthentificationResult = AuthentificationService.GetQuestion(model.Login, out value);
            model.QuestionMDP = value;
            model.MessageErreur = LastAuthentificationResult.Message;
            return model;
        }
    }
}
