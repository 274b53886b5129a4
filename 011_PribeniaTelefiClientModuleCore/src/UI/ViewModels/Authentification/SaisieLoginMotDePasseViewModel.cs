/*
 * Drives the login and password screen: the model holds the typed login and password, and every
 * model change re-raises the two guard properties that enable the authenticate and forgot-password
 * actions. Authentifier calls the authentication service; when the result reports several accounts
 * for the login, it fills Model.Utilisateurs, shows the multi-account popup and stops there.
 * ChoisirUtilisateurT3String then authenticates again with the account chosen in the popup. Both
 * paths end in AuthentifiePhase2, which reads LastAuthentificationResult and either opens the next
 * screen or flags the login or password field in error. OuvrirOublieMotDePasse probes the login
 * with an empty password before opening the security-question screen, and GetInitialModel builds
 * the starting model with the test-mode permission and the pre-login message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Caliburn.Core.InversionOfControl;
using Caliburn.Core.Localization;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification
{
    [InversionOfControlComponent]
    public class SaisieLoginMotDePasseViewModel : AuthentificationViewModelBase<SaisieLoginMotDePasseModel>
    {
        private readonly IReferentielRepository _referentielRepository;
        /// <summary>
        /// Used to switch test mode on or off and, during routing, to detect the mode disconnected
        /// from the business service.
        /// </summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        #region Data

        /// <summary>
        /// Visibility of the forgot-password link, set through ChangementAffichageMotDePasseOublie
        /// after a failed attempt.
        /// </summary>
        private bool _activerOublieMotDePasse;
        /// <summary>
        /// Quick-fill entries; SaisieRapide copies the selected one into the model.
        /// </summary>
        private BindableCollection<SaisieRapideItem> _loginPossibles = new BindableCollection<SaisieRapideItem>();
        private SaisieRapideItem _loginPossibleSelected;
        #endregion

        public SaisieLoginMotDePasseViewModel(
            IServiceLocator serviceLocator, IShellViewModel shellViewModel, ITelefiGlobalContext telefiGlobalContext, IAuthentificationService authentificationService,
            IReferentielRepository referentielRepository)
            : base(serviceLocator, shellViewModel, authentificationService)
        {
            // Only the context is checked for null, since test-mode handling and the offline check
            // in AuthentifiePhase2 both dereference it.
            if (telefiGlobalContext == null) throw new ArgumentNullException("telefiGlobalContext");

            _referentielRepository = referentielRepository;
            TelefiGlobalContext = telefiGlobalContext;
        }

        #region Override

        /// <summary>
        /// Any model property change, whatever its name, re-raises both guard properties, so the
        /// actions guarded by them are re-evaluated as the user types.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPossibleActionsChanged();
        }

        public bool ActiverOublieMotDePasse
        {
            get { return _activerOublieMotDePasse; }
            set
            {
                _activerOublieMotDePasse = value;
                NotifyOfPropertyChange(() => ActiverOublieMotDePasse);
            }
        }

        #endregion

        #region Props

        public BindableCollection<SaisieRapideItem> LoginPossibles
        {
            get { return _loginPossibles; }
        }

        public SaisieRapideItem LoginPossibleSelected
        {
            get { return _loginPossibleSelected; }
            set
            {
                _loginPossibleSelected = value;
                NotifyOfPropertyChange(() => LoginPossibleSelected);
            }
        }

        #region CanDo

        /// <summary>
        /// True only when a model exists and both login and password are non-empty; for example,
        /// login "abc" with an empty password gives false.
        /// </summary>
        public bool PeutAuthentifier
        {
            get { return Model != null && !string.IsNullOrEmpty(Model.Login) && !string.IsNullOrEmpty(Model.Password); }
        }

        /// <summary>
        /// Needs only a non-empty login, because the forgot-password flow never uses the typed
        /// password.
        /// </summary>
        public bool PeutOuvrirOublieMotDePasse
        {
            get { return Model != null && !string.IsNullOrEmpty(Model.Login); }
        }

        public bool SaisieRapideActive
        {
            get { return false; }
        }

        #endregion

        #endregion

        #region Authentification

        /// <summary>
        /// This action carries no Preview guard, so it checks PeutAuthentifier itself before
        /// delegating. Blocking interaction keeps the user from triggering it again while it runs.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void Authentification()
        {
            if (PeutAuthentifier)
            {
                Authentifier();
            }
        }

        /// <summary>
        /// Sets the loading flag before the popup opens; PopupLoaded clears it again.
        /// </summary>
        public void AfficherPopupMultiCompte()
        {
            Model.EstEnCoursChargementPopupMulti = true;
            ShellViewModel.PopupAfficher("PopupMultiDau");
        }

        public void MasquerPopupMultiCompte()
        {
            ShellViewModel.PopupMasquer();
        }

        public void PopupLoaded()
        {
            Model.EstEnCoursChargementPopupMulti = false;
        }

        /// <summary>
        /// Second step of a multi-account login: authenticates again with the stored login and
        /// password plus the account login chosen in the popup.
        /// </summary>
        public void ChoisirUtilisateurT3String(string login)
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                // If the call throws, LastAuthentificationResult is cleared, so AuthentifiePhase2
                // routes to the service error screen.
                LastAuthentificationResult = AuthentificationService.Authentifier(Model.Login, Model.Password, login);
            }
            catch (BusinessException ex)
            {
                LastAuthentificationResult = null;
                Logger.Fatal("Erreur AuthentificationService.Authentifier", ex);
            }
            finally
            {
                //Dans tous les cas on masque la popup
                ShellViewModel.PopupMasquer();
                ShellViewModel.EcranAttenteArreter();
            }
            // Runs after the popup and wait screen are hidden. Any exception other than
            // BusinessException propagates and skips this routing.
            AuthentifiePhase2();
        }

        /// <summary>
        /// Guarded by PeutAuthentifier through the Preview and Dependencies attributes. The finally
        /// block stops the wait screen on every exit, including the early return for multiple
        /// accounts.
        /// </summary>
        [Dependencies("PeutAuthentifier")]
        [Preview("PeutAuthentifier")]
        [AsyncAction(BlockInteraction = true)]
        public void Authentifier()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                LastAuthentificationResult = AuthentificationService.Authentifier(Model.Login, Model.Password);
                // Several accounts match this login; the popup lets the user pick one, and
                // ChoisirUtilisateurT3String resumes the flow.
                if (LastAuthentificationResult.EstDauMultiCompteT3EnCourDeLogin)
                {
                    if (Model.Utilisateurs == null)
                    {
                        Model.Utilisateurs = new BindableCollection<UtilisateurModel>();
                    }
                    // The list is cleared before it is refilled so that accounts from an earlier
                    // attempt don't remain. Each entry copies the login, the concession's
                    // RaisonSociale1 and the blocked flag.
                    Model.Utilisateurs.Clear();
                    Model.Utilisateurs.AddRange(LastAuthentificationResult.MultiUtilisateursDauT3.Select(x => new UtilisateurModel
                    {
                        Login = x.Login,
                        Concession = x.Concession.RaisonSociale1,
                        IsBlocked = x.IsBloque
                    }));

                    //Affichage de la popup
                    AfficherPopupMultiCompte();
                    // Returning here skips AuthentifiePhase2. The finally block still stops the
                    // wait screen, while the popup stays open for the choice.
                    return;
                }
            }
            catch (BusinessException ex)
            {
                LastAuthentificationResult = null;
                Logger.Fatal("Erreur AuthentificationService.Authentifier", ex);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
            // Reached after a single-account result, or after a BusinessException that cleared the
            // result.
            AuthentifiePhase2();
        }

        /// <summary>
        /// Routes on LastAuthentificationResult; the checks run in a fixed order and the first
        /// match wins. Offline is tested before success, so a successful result in disconnected
        /// mode still opens the disconnected-mode question. First connection is also tested before
        /// success, so a result flagged both ways opens the new-password screen. When no flag
        /// matches, only the error message changes.
        /// </summary>
        private void AuthentifiePhase2()
        {
            if (Model != null && LastAuthentificationResult != null)
            {
                // Copied before any routing, so the service message is on the model whichever
                // screen follows.
                Model.MessageErreur = LastAuthentificationResult.Message;
            }

            // Déclenchement Screen exception
            if (LastAuthentificationResult == null)
            {
                //Erreur bloquante Servimet ou WEBT3 
                ShellViewModel.OpenScreen<MessageServiceInformatiqueViewModel>();
                return;
            }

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

            if (LastAuthentificationResult.EstAuthentifierPremiereConnection)
            {
                // Recorded on the login model before the new-password screen is opened.
                Model.EstPremierConnection = true;
                //nouveau mdp nécessaire Premiere connnection
                ShellViewModel.OpenScreen<SaisieNouveauMotDePasseViewModel>();
                return;
            }

            // Tentative reussi, redirection vers le screen suivant
            if (LastAuthentificationResult.EstAuthentifier)
            {
                // Example: EstAuthentifier true with QuestionResponseAChanger true opens the
                // forced question/answer screen; with QuestionResponseAChanger false, the home
                // screen opens.
                if (LastAuthentificationResult.QuestionResponseAChanger)
                {
                    ShellViewModel.OpenScreen<ForceSaisieQuestionReponseViewModel>();
                }
                else
                {
                    ShellViewModel.OpenScreen<AccueilHostViewModel>();
                }
                return;
            }

            // Si le compte est bloqué
            if (LastAuthentificationResult.NonAuthentifierEtCompteBloque)
            {
                ShellViewModel.OpenScreen<MessageServiceInformatiqueViewModel>();
                return;
            }

            // Wrong login: only the login field is flagged, and the forgot-password link is
            // hidden.
            if (LastAuthentificationResult.NonAuthentifierEtLoginIncorrect)
            {
                Model.ErreurLogin = true;
                Model.MotDePasseEnErreur = false;
                ChangementAffichageMotDePasseOublie(false);
                return;
            }
            // Wrong password: the forgot-password link is shown as long as a login is present.
            if (LastAuthentificationResult.NonAuthentifierEtMotDePasseIncorrect)
            {
                ChangementAffichageMotDePasseOublie(true);
                Model.ErreurLogin = false;
                Model.MotDePasseEnErreur = true;
            }
        }

        /// <summary>
        /// Turns the link on only when the argument is true and the login is non-empty; for
        /// example, after a wrong password with login "abc" it turns on, while an argument of false
        /// always turns it off. The single &amp; evaluates both operands, which for two booleans
        /// gives the same result as &amp;&amp;.
        /// </summary>
        public void ChangementAffichageMotDePasseOublie(bool TextChanged)
        {
            if (!string.IsNullOrEmpty(Model.Login) & TextChanged)
            {
                ActiverOublieMotDePasse = true;
            }
            else
            {
                ActiverOublieMotDePasse = false;
            }
        }

        /// <summary>
        /// Forwards the test-mode toggle from the view to the global context.
        /// </summary>
        public void ModeTestChange(bool modeTestActive)
        {
            if (modeTestActive)
            {
                TelefiGlobalContext.ModeTestActive();
            }
            else
            {
                TelefiGlobalContext.ModeTestDesactive();
            }
        }

        #region Assistance

        public void OuvrirAssistance()
        {
            ShellViewModel.OuvrirAssistance();
        }

        #endregion

        #region Configuration


        public void OuvrirConfigurationProxy()
        {
            ShellViewModel.OuvrirConfigurationProxy();
        }

        #endregion

        #region Mot de passe oublié

        /// <summary>
        /// Probes the login by authenticating with an empty password and reading EstLoginCorrect. A
        /// known login with a stored question opens the question/answer screen, and a known login
        /// without one opens the service error screen. An unknown login flags the login field and
        /// shows the service message. Unlike Authentifier, no BusinessException is caught here.
        /// </summary>
        [Dependencies("PeutOuvrirOublieMotDePasse")]
        [Preview("PeutOuvrirOublieMotDePasse")]
        public void OuvrirOublieMotDePasse()
        {
            LastAuthentificationResult = AuthentificationService.Authentifier(Model.Login,string.Empty);

            if (LastAuthentificationResult.EstLoginCorrect)
            {
                // Charge la question
                string question;
                // The question is fetched only to check that one exists; its text is not kept.
                AuthentificationService.GetQuestion(Model.Login, out question);

                if (!string.IsNullOrEmpty(question))
                {
                    ShellViewModel.OpenScreen<SaisieQuestionReponseViewModel>();
                    return;
                }
                else
                {
                    //Erreur bloquante Servimet ou WEBT3 
                    ShellViewModel.OpenScreen<MessageServiceInformatiqueViewModel>();
                }
            }
            else
            {
                Model.ErreurLogin = true;
                Model.MessageErreur = LastAuthentificationResult.Message;
            }            
        }

        #endregion

        #region Saisie Rapide

        /// <summary>
        /// Copies the selected quick-fill login and password into the model; with no selection,
        /// nothing changes.
        /// </summary>
        public void SaisieRapide()
        {
            if (LoginPossibleSelected == null)
            {
                return;
            }

            Model.Login = LoginPossibleSelected.Login;
            Model.Password = LoginPossibleSelected.MotDePasse;
        }

        #endregion

        #endregion

        #region Privates methods

        /// <summary>
        /// Builds the starting model, with test mode off by default until the parameter is read.
        /// </summary>
        protected override SaisieLoginMotDePasseModel GetInitialModel()
        {
            var result = new SaisieLoginMotDePasseModel { PeutConnectionEnModeTest = false };

            #region Gestion mode test

            //On recherche si le mode test peut s'activer
            var modeTestActivation = ReferentielRepository.ParametreContainer.ModeTestActivation;
            // Reads the activation parameter as a boolean, falling back to false.
            result.PeutConnectionEnModeTest = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(modeTestActivation, false);

            // Brings the context's test mode in line with the model's ConnectionEnModeTest flag.
            if (result.ConnectionEnModeTest)
            {
                TelefiGlobalContext.ModeTestActive();
            }
            else
            {
                TelefiGlobalContext.ModeTestDesactive();
            }

            #endregion

            #region Message avant authentification

            var messagesAvantLogin = AuthentificationService.GetMessagesAvantLogin();
            // Only the body of the first message is kept; a null or empty list leaves
            // MessageAvantLogin unset.
            if (messagesAvantLogin != null && messagesAvantLogin.Count > 0)
            {
                result.MessageAvantLogin = messagesAvantLogin[0].Corps;
            }

            #endregion

            return result;
        }

        private IReferentielRepository ReferentielRepository
        {
            get { return _referentielRepository; }
        }

        /// <summary>
        /// Raises change notifications for both action guards together.
        /// </summary>
        private void NotifyPossibleActionsChanged()
        {
            NotifyOfPropertyChange(() => PeutAuthentifier);
            NotifyOfPropertyChange(() => PeutOuvrirOublieMotDePasse);
        }

        #endregion

        /// <summary>
        /// Quick-fill entry: a label plus the login and password that SaisieRapide copies into the
        /// model.
        /// </summary>
        public class SaisieRapideItem
        {
            public SaisieRapideItem(string description, string login, string motDePasse)
            {
                Description = description;
                Login = login;
                MotDePasse = motDePasse;
            }

            public string Description { get; set; }
            public string Login { get; set; }
            public string MotDePasse { get; set; }
        }

        /// <summary>
        /// Row of the multi-account popup. The property definitions are static, so each is created
        /// once for the type and shared by every instance.
        /// </summary>
        public class UtilisateurModel : ModelAbstractBase
        {
            private static readonly IPropertyDefinition<string> LoginProperty = Property<UtilisateurModel, string>(x => x.Login);

            private static readonly IPropertyDefinition<string> ConcessionProperty = Property<UtilisateurModel, string>(x => x.Concession);

            private static readonly IPropertyDefinition<bool> IsBlockedProperty = Property<UtilisateurModel, bool>(x => x.IsBlocked);

            public string Login { get { return GetValue(LoginProperty); } set { SetValue(LoginProperty, value); } }

            public string Concession { get { return GetValue(ConcessionProperty); } set { SetValue(ConcessionProperty, value); } }

            public bool IsBlocked { get { return GetValue(IsBlockedProperty); } set { SetValue(IsBlockedProperty, value); } }

            /// <summary>
            /// Returns "Strikethrough" for a blocked account and an empty string otherwise, as a
            /// text-decoration value for the view.
            /// </summary>
            public string Decoration
            {
                get { return IsBlocked ? "Strikethrough" : ""; }
            }
        }
    }
}
