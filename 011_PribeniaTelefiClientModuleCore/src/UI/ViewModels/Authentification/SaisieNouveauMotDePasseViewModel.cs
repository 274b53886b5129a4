/*
 * Drives the new-password screen that the login flow opens on a first connection. GetInitialModel
 * prefills the login, the mode flags, the current security question and, when it can, the old
 * password, taking them from LastAuthentificationResult and the global context. Every model change
 * re-raises ValidationPossible, which guards ValiderModification. ValiderModification asks the
 * service to change the password alone, or the password together with the question and answer. It
 * then opens the next screen or flags fields in error according to the result flags, keeping a
 * wait screen up for the whole call.
 */
using System;
using System.ComponentModel;
using Caliburn.Core.InversionOfControl;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification
{
    [InversionOfControlComponent]
    public class SaisieNouveauMotDePasseViewModel : AuthentificationViewModelBase<SaisieNouveauMotDePasseModel>
    {
        /// <summary>
        /// Used for the offline check in ValiderModification and to prefill the old password on a
        /// first connection.
        /// </summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        public SaisieNouveauMotDePasseViewModel(
            IServiceLocator serviceLocator, IShellViewModel shellViewModel, ITelefiGlobalContext telefiGlobalContext, IAuthentificationService authentificationService)
            : base(serviceLocator, shellViewModel, authentificationService)
        {
            if (telefiGlobalContext == null) throw new ArgumentNullException("telefiGlobalContext");

            TelefiGlobalContext = telefiGlobalContext;
        }

        #region Overrides

        /// <summary>
        /// Any model change re-raises the guard, so the validate action follows the fields as they
        /// are typed.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyOfPropertyChange(() => ValidationPossible);
        }

        #endregion

        #region Props

        /// <summary>
        /// All four fields must be non-empty and the model's ValidateurNouveauMDP must pass; when
        /// ModifierQuestionReponse is set, the new question and answer are required too. Example:
        /// all four fields filled and the validator passing, but question mode on with an empty
        /// answer, gives false.
        /// </summary>
        public bool ValidationPossible
        {
            get
            {
                var result = !string.IsNullOrEmpty(Model.Login) && !string.IsNullOrEmpty(Model.AncienMotDePasse) &&
                             !string.IsNullOrEmpty(Model.NouveauMotDePasse) && !string.IsNullOrEmpty(Model.ConfirmationMotDePasse) &&
                             Model.ValidateurNouveauMDP();
                if (Model.ModifierQuestionReponse && result)
                {
                    result = result && !string.IsNullOrEmpty(Model.NouvelleQuestion) && !string.IsNullOrEmpty(Model.NouvelleReponse);
                }
                return result;
            }
        }

        /// <summary>
        /// True when no question was loaded for the login.
        /// </summary>
        public bool DoitSaisirQuestionReponse
        {
            get { return string.IsNullOrEmpty(Model.NouvelleQuestion); }
        }

        #endregion

        #region Changement mot de passse

        /// <summary>
        /// Guarded by ValidationPossible. There is no catch block, so a service exception
        /// propagates once finally has stopped the wait screen.
        /// </summary>
        [Dependencies("ValidationPossible")]
        [Preview("ValidationPossible")]
        public void ValiderModification()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                // Question mode sends the new question and answer along with the password change;
                // otherwise only the password is changed.
                if (Model.ModifierQuestionReponse)
                {
                    LastAuthentificationResult =
                        AuthentificationService.ChangeMotDePasseQuestionResponse(Model.Login, Model.AncienMotDePasse, Model.NouveauMotDePasse, Model.NouvelleQuestion,
                            Model.NouvelleReponse);
                }
                else
                {
                    LastAuthentificationResult =
                        AuthentificationService.ChangeMotDePasse(Model.Login, Model.AncienMotDePasse, Model.NouveauMotDePasse);
                }

                // Copied before routing, so the service message is on the model whatever happens
                // next.
                Model.MessageErreur = LastAuthentificationResult.Message;

                // Tentative échoué ; connection impossible
                if (LastAuthentificationResult.NonAuthentifierEtConnectionImpossible)
                {
                    //Erreur bloquante Servimet ou WEBT3 
                    ShellViewModel.OpenScreen<MessageServiceInformatiqueViewModel>();
                    return;
                }

                // Si Offline
                if (TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi)
                {
                    ShellViewModel.OpenScreen<ModeDeconnecterQuestionViewModel>();
                    return;
                }

                if (LastAuthentificationResult.EstErreurTechnique)
                {
                    ShellViewModel.OpenScreen<MessageServiceInformatiqueViewModel>();
                    return;
                }

                // Tentative reussi, redirection vers le screen suivant
                if (LastAuthentificationResult.EstAuthentifier)
                {
                    ShellViewModel.OpenScreen<AccueilHostViewModel>();
                    return;
                }

                // Si le compte est bloqué
                if (LastAuthentificationResult.NonAuthentifierEtCompteBloque)
                {
                    ShellViewModel.OpenScreen<MessageServiceInformatiqueViewModel>();
                    return;
                }

                // A wrong-login result flags the old-password field and clears the new-password
                // flag.
                if (LastAuthentificationResult.NonAuthentifierEtLoginIncorrect)
                {
                    Model.AncienMotDePasseEnErreur = true;
                    Model.NouveauMotDePasseEnErreur = false;
                    return;
                }
                // Tested before EstErreurCaractereMini, so the minimum-length check is reached
                // only when EstMotDePasseChanger is not false.
                if (LastAuthentificationResult.EstMotDePasseChanger == false)
                {
                    Model.NouveauMotDePasseEnErreur = true;
                    Model.AncienMotDePasseEnErreur = false;
                    return;
                }
                if (LastAuthentificationResult.EstErreurCaractereMini)
                {
                    Model.NouveauMotDePasseEnErreur = true;
                    Model.AncienMotDePasseEnErreur = false;
                    return;
                }
                // Last check: in question mode, a question/answer that was not changed flags that
                // field, and the other flags are left untouched.
                if (Model.ModifierQuestionReponse && !LastAuthentificationResult.EstQuestionResponseChanger)
                {
                    Model.QuestionReponseEnErreur = true;
                }
            }
            finally
            {
                // Stops the wait screen on every exit, including the early returns and exceptions.
                ShellViewModel.EcranAttenteArreter();
            }
        }

        #endregion
        #region private

        /// <summary>
        /// With no previous result, the model keeps an empty login, both mode flags stay false and
        /// no question is fetched.
        /// </summary>
        protected override SaisieNouveauMotDePasseModel GetInitialModel()
        {
            var model = new SaisieNouveauMotDePasseModel();
            var login = string.Empty;
            var estEnOublieMdp = false;
            var estPremierConnection = false;

            if (LastAuthentificationResult != null)
            {
                login = LastAuthentificationResult.LoginSaisie;
                estEnOublieMdp = LastAuthentificationResult.EstEnOublieMotDePasse;
                estPremierConnection = LastAuthentificationResult.EstPremiereConnection;

                //Le réponse a changée, il faut réinitialiser la réponse
                model.ModifierQuestionReponse = model.ForcageChangeQuestionReponse = LastAuthentificationResult.QuestionResponseAChanger;
                // Charge la question
                string question;
                // The question fetched for the login prefills NouvelleQuestion; when it is
                // non-empty, DoitSaisirQuestionReponse becomes false.
                AuthentificationService.GetQuestion(login, out question);
                model.NouvelleQuestion = question;
            }
            model.Login = login;
            model.EstEnOublieMDP = estEnOublieMdp;
            model.EstPremierConnection = estPremierConnection;

            // In forgot-password mode the login itself is entered as the old password. On a first
            // connection with a current user, that user's stored password is used; otherwise the
            // old password stays unset.
            if (model.EstEnOublieMDP)
            {
                model.AncienMotDePasse = login;
            }
            else if (model.EstPremierConnection && TelefiGlobalContext.AUtilisateurEnCours)
            {
                model.AncienMotDePasse = TelefiGlobalContext.UtilisateurEnCours.MotDePasse;
            }

            return model;
        }
        #endregion
    }
}
