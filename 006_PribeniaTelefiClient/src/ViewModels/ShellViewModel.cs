/*
 * Shows one screen at a time through PresenterManager and routes every open request through
 * OuvreEcran. OuvreEcran runs on the UI thread, resolves the target with a lookup delegate, and
 * may first show a question dialog raised by the screen being left. Affiche then opens the screen
 * and records its path. _ouverturesEnCours blocks next/previous navigation while an open is
 * running. The pending target and after-open action wait in two fields until the dialog answers
 * through OpenScreen(Type). Banner state lives in ShellModel and is fed by the zone methods and by
 * global-context events subscribed in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Caliburn.Core.Invocation;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.ApplicationModel;
using Common.Logging;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Models;
using Pribenia.Telefi.Client.Themes;

namespace Pribenia.Telefi.Client.ViewModels
{
    /// <summary>
    /// Modèle de vue racine de l'application: héberge l'écran courant (un seul à la fois), ouvre les écrans demandés
    /// par les modules au travers du <see cref="ViewModelManager"/>, pose la question de l'écran quitté quand il le
    /// demande (<see cref="QuestionDialogViewModel"/>), et tient l'état du bandeau (<see cref="ShellModel"/>): menus,
    /// zones d'informations et de notification, écran d'attente et popups.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.TypeAndCustomTypes, typeof(IShellViewModel))]
    public class ShellViewModel : PresenterManager, IShellViewModel
    {
        /// <summary>
        /// Common shape of every screen lookup: it receives the current screen and returns false,
        /// or sets a null view model, when nothing matches; OuvreEcran treats both cases the same
        /// way.
        /// </summary>
        private delegate bool ObtientViewModel(IViewModel viewModelCourant, out IViewModel viewModel);

        protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceLocator ServiceLocator;
        private readonly ViewModelManager ViewModelManager;
        private readonly ViewModelNavigationHistoryManager NavigationHistoryManager;
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        /// Nesting depth of wait-screen requests. Each EcranAttenteDemarrer must be matched by
        /// exactly one EcranAttenteArreter for the screen to hide again.
        /// </summary>
        private int _ecranAttenteCompteur;
        /// <summary>
        /// Number of OuvreEcran bodies currently running; while it is non-zero, both navigation
        /// flags are false.
        /// </summary>
        private int _ouverturesEnCours;
        private string _popupCourant;
        private QuestionDialogViewModel _questionDialog;
        /// <summary>
        /// Target already resolved while the question dialog is shown. It is read by
        /// OpenScreen(Type) and cleared by FermeQuestionDialog.
        /// </summary>
        private IViewModel _viewModelEnAttenteDeReponse;
        /// <summary>
        /// After-open action belonging to the pending target; it is kept only while the question
        /// dialog is open.
        /// </summary>
        private Action<IViewModel> _actionEnAttenteDeReponse;
        private ViewModelPath _viewModelPathCurrent;
        private ViewModelPath _viewModelPathPrecedent;

        /// <summary>
        /// The five dependencies are checked before anything is stored. commandGestureManager is
        /// used only once, at the end, and is not kept.
        /// </summary>
        public ShellViewModel(IServiceLocator serviceLocator, ViewModelManager viewModelManager, ViewModelNavigationHistoryManager navigationHistoryManager,
                              ITelefiGlobalContext telefiGlobalContext, CommandGestureManager commandGestureManager)
        {
            if (serviceLocator == null) throw new ArgumentNullException("serviceLocator");
            if (viewModelManager == null) throw new ArgumentNullException("viewModelManager");
            if (navigationHistoryManager == null) throw new ArgumentNullException("navigationHistoryManager");
            if (telefiGlobalContext == null) throw new ArgumentNullException("telefiGlobalContext");
            if (commandGestureManager == null) throw new ArgumentNullException("commandGestureManager");

            ServiceLocator = serviceLocator;
            ViewModelManager = viewModelManager;
            NavigationHistoryManager = navigationHistoryManager;
            TelefiGlobalContext = telefiGlobalContext;

            // The menu collection starts empty and is filled in OnInitialize. The disconnected
            // flag is copied from the context so that the banner is right before the first
            // ConnectionModeChanged event.
            Model = new ShellModel
                        {
                            ApplicationTitle = Properties.Settings.Default.ApplicationName,
                            ApplicationVersion = AppDomain.CurrentDomain.GetApplicationVersion().ToSafeString("<unknown>"),
                            DateDuJour = DateTime.Today,
                            MenuItems = new BindableCollection<ITelefiMenuItem>(),
                            EstEnModeDeconnecte = telefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi
                        };

            // These handlers only write to Model, which keeps the banner in step with the global
            // context for the shell's lifetime.
            TelefiGlobalContext.ConnectionModeChanged += TelefiGlobalContextConnectionModeChanged;
            TelefiGlobalContext.UtilisateurEnCoursChanged += TelefiGlobalContextUtilisateurEnCoursChanged;
            TelefiGlobalContext.MontageDossierModeChanged += TelefiGlobalContextMontageDossierModeChanged;
            TelefiGlobalContext.ModeTestChanged += TelefiGlobalContextModeTestChanged;

            // Les raccourcis clavier naviguent au travers du shell.
            commandGestureManager.Initialise(this);
        }

        #region Etat du shell

        /// <summary>
        /// Etat affiché par le bandeau.
        /// </summary>
        public ShellModel Model { get; private set; }

        /// <summary>
        /// Counts only the synchronous body of OuvreEcran, meaning the lookup and the call to
        /// Affiche.
        /// </summary>
        public bool IsScreenOpening
        {
            get { return _ouverturesEnCours > 0; }
        }

        public ViewModelPath ViewModelPathCurrent
        {
            get { return _viewModelPathCurrent; }
            private set
            {
                // The setter raises a change notification so that bindings follow the path Affiche
                // assigns after each successful open.
                _viewModelPathCurrent = value;
                NotifyOfPropertyChange(() => ViewModelPathCurrent);
            }
        }

        public ViewModelPath ViewModelPathPrecedent
        {
            get { return _viewModelPathPrecedent; }
            private set
            {
                _viewModelPathPrecedent = value;
                NotifyOfPropertyChange(() => ViewModelPathPrecedent);
            }
        }

        /// <summary>
        /// Vrai tant qu'un EcranAttenteDemarrer n'a pas reçu son EcranAttenteArreter.
        /// </summary>
        public bool EcranAttenteEstVisible
        {
            get { return _ecranAttenteCompteur > 0; }
        }

        /// <summary>
        /// Clé de ressource de la popup affichée, null quand aucune.
        /// </summary>
        public string PopupCourant
        {
            get { return _popupCourant; }
            private set
            {
                // PopupEstVisible has no field of its own and is derived from this one, so it is
                // notified here too; otherwise its binding would keep the old visibility.
                _popupCourant = value;
                NotifyOfPropertyChange(() => PopupCourant);
                NotifyOfPropertyChange(() => PopupEstVisible);
            }
        }

        public bool PopupEstVisible
        {
            get { return _popupCourant != null; }
        }

        /// <summary>
        /// Question posée par l'écran quitté, affichée par dessus l'écran courant; null quand aucune.
        /// </summary>
        public QuestionDialogViewModel QuestionDialog
        {
            get { return _questionDialog; }
            private set
            {
                _questionDialog = value;
                NotifyOfPropertyChange(() => QuestionDialog);
            }
        }

        #endregion

        #region Canevas de l'écran courant

        /// <summary>
        /// Null when the current presenter does not describe a canvas; the properties below then
        /// fall back to Standard or false.
        /// </summary>
        private ITelefiCanvasShellView EcranCourant
        {
            get { return CurrentPresenter as ITelefiCanvasShellView; }
        }

        /// <summary>
        /// Disposition demandée par l'écran courant (Standard pour un écran qui n'en donne pas).
        /// </summary>
        public TelefiCanvasViewModelType CanvasType
        {
            get { return EcranCourant != null ? EcranCourant.CanvasType : TelefiCanvasViewModelType.Standard; }
        }

        /// <summary>
        /// Like the other canvas flags, this is computed on each read from the current screen and
        /// is refreshed only by NotifieChangementEcran.
        /// </summary>
        public bool IconContextuelEstVisible
        {
            get { return EcranCourant != null && EcranCourant.IconContextuelEstVisible; }
        }

        public bool MenuNavigationEstVisible
        {
            get { return EcranCourant != null && EcranCourant.MenuNavigationEstVisible; }
        }

        public bool MenuPrincipalEstActif
        {
            get { return EcranCourant != null && EcranCourant.MenuPrincipalEstActif; }
        }

        public bool MenuPrincipalEstVisible
        {
            get { return EcranCourant != null && EcranCourant.MenuPrincipalEstVisible; }
        }

        public bool MenuRosaceEstVisible
        {
            get { return EcranCourant != null && EcranCourant.MenuRosaceEstVisible; }
        }

        // A screen of a journey (ITelefiNavigatorViewModel) says itself whether it may be left forwards or backwards.
        public bool CanOpenNextScreen
        {
            // A move is allowed when the current presenter is an IViewModel, no open is running,
            // and, if that screen is a navigator, the navigator agrees. A non-navigator screen
            // allows the move whenever the shell is idle.
            get { return CurrentPresenter is IViewModel && !IsScreenOpening && (!(CurrentPresenter is ITelefiNavigatorViewModel navigateur) || navigateur.CanOpenNextScreen()); }
        }

        public bool CanOpenPreviousScreen
        {
            get { return CurrentPresenter is IViewModel && !IsScreenOpening && (!(CurrentPresenter is ITelefiNavigatorViewModel navigateur) || navigateur.CanOpenPreviousScreen()); }
        }

        /// <summary>
        /// The canvas and navigation properties have no backing fields, so after each screen change
        /// they must be re-raised; otherwise the bindings would keep the previous screen's values.
        /// </summary>
        private void NotifieChangementEcran()
        {
            NotifyOfPropertyChange(() => CanvasType);
            NotifyOfPropertyChange(() => IconContextuelEstVisible);
            NotifyOfPropertyChange(() => MenuNavigationEstVisible);
            NotifyOfPropertyChange(() => MenuPrincipalEstActif);
            NotifyOfPropertyChange(() => MenuPrincipalEstVisible);
            NotifyOfPropertyChange(() => MenuRosaceEstVisible);
            NotifyNavigationPossibilityChange();
        }

        #endregion

        #region Cycle de vie

        /// <summary>
        /// Charge les menus des modules puis ouvre l'écran d'attente, qui enchaîne sur l'authentification.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The list is cleared before it is filled, so a repeated initialisation does not
            // duplicate the menu items.
            Model.MenuItems.Clear();
            foreach (ITelefiMenuItem menuItem in ServiceLocator.GetAllInstances<ITelefiMenuItem>())
            {
                Model.MenuItems.Add(menuItem);
            }

            // The first screen goes through the same OuvreEcran path as every other screen.
            OpenScreen("Core", "FenetreAttente", "FenetreAttente");
        }

        #endregion

        #region Ouverture des écrans

        public void OpenNextScreen()
        {
            // The guard ignores a shortcut that fires while another open is running, or when the
            // current navigator refuses the move.
            if (!CanOpenNextScreen) return;
            OuvreEcran((IViewModel courant, out IViewModel viewModel) => ViewModelManager.TryGetNextViewModel(courant, out viewModel), null);
        }

        public void OpenPreviousScreen()
        {
            if (!CanOpenPreviousScreen) return;
            OuvreEcran((IViewModel courant, out IViewModel viewModel) => ViewModelManager.TryGetPreviousViewModel(courant, out viewModel), null);
        }

        public void OpenScreen<T>() where T : IViewModel
        {
            // Each overload only captures its arguments in a lookup lambda. The actual resolution
            // happens later, on the UI thread, inside OuvreEcran.
            OuvreEcran((IViewModel courant, out IViewModel viewModel) => ViewModelManager.TryGetViewModel<T>(courant, out viewModel), null);
        }

        public void OpenScreen<T>(Action<T> actionToDoAfterOpenScreen) where T : IViewModel
        {
            // The typed action is wrapped in an Action<IViewModel> that casts back to T; a null
            // action stays null, so Affiche skips it.
            OuvreEcran((IViewModel courant, out IViewModel viewModel) => ViewModelManager.TryGetViewModel<T>(courant, out viewModel),
                       actionToDoAfterOpenScreen == null ? (Action<IViewModel>)null : vm => actionToDoAfterOpenScreen((T)vm));
        }

        public void OpenScreen(string moduleName)
        {
            OuvreEcran((IViewModel courant, out IViewModel viewModel) => ViewModelManager.TryGetViewModel(courant, moduleName, out viewModel), null);
        }

        public void OpenScreen(string moduleName, string domainName)
        {
            OuvreEcran((IViewModel courant, out IViewModel viewModel) => ViewModelManager.TryGetViewModel(courant, moduleName, domainName, out viewModel), null);
        }

        public void OpenScreen(string moduleName, string domainName, string viewModelName)
        {
            // Delegates with no properties to set on the resolved view model.
            OpenScreen(moduleName, domainName, viewModelName, null);
        }

        public void OpenScreen(string moduleName, string domainName, string viewModelName, IEnumerable<KeyValuePair<string, object>> propertiesToSet)
        {
            OuvreEcran((IViewModel courant, out IViewModel viewModel) => ViewModelManager.TryGetViewModel(courant, moduleName, domainName, viewModelName, out viewModel, propertiesToSet), null);
        }

        /// <summary>
        /// Appelé par le dialogue de question une fois la réponse donnée: ferme le dialogue, puis reste sur l'écran
        /// courant quand le type est le sien (ou null), sinon ouvre l'écran visé sans reposer la question.
        /// </summary>
        public void OpenScreen(Type viewModelType)
        {
            // Both pending values are copied first because FermeQuestionDialog clears them.
            var viewModelEnAttente = _viewModelEnAttenteDeReponse;
            var actionEnAttente = _actionEnAttenteDeReponse;
            FermeQuestionDialog();

            // A null type, or the type of the current screen, means the user chose to stay, so
            // nothing is opened.
            if (viewModelType == null || (CurrentPresenter != null && CurrentPresenter.GetType() == viewModelType))
            {
                return;
            }

            // When the answer names the pending target's type, the already-resolved instance and
            // its after-open action are reused instead of being looked up again.
            if (viewModelEnAttente != null && viewModelEnAttente.GetType() == viewModelType)
            {
                Execute.OnUIThread(() => Affiche(viewModelEnAttente, actionEnAttente));
                return;
            }

            // Any other type is resolved anew with questionPossible set to false, so no question
            // is asked a second time. The earlier after-open action is not carried over.
            OuvreEcran((IViewModel courant, out IViewModel viewModel) => ViewModelManager.TryGetViewModel(courant, viewModelType, out viewModel), null, false);
        }

        /// <summary>
        /// Ouvre le module de montage de dossier (menu Montage): une nouvelle affaire est démarrée si aucune n'est en cours.
        /// </summary>
        public void DemarreMontageDossierModule()
        {
            // The try/finally keeps the wait counter balanced even when starting the new case
            // throws.
            EcranAttenteDemarrer();
            try
            {
                ServiceLocator.GetInstance<IMontageDossierContext>().DemarreNouvelleAffaireSiAucuneAffaireEnCours();
                OpenScreen("MontageDossier");
            }
            finally
            {
                EcranAttenteArreter();
            }
        }

        /// <summary>
        /// The whole sequence runs on the UI thread because it reads CurrentPresenter and opens
        /// screens.
        /// </summary>
        private void OuvreEcran(ObtientViewModel obtientViewModel, Action<IViewModel> actionApresOuverture, bool questionPossible = true)
        {
            Execute.OnUIThread(() =>
            {
                // Raising the counter here makes both navigation flags false until the finally
                // block lowers it again.
                Interlocked.Increment(ref _ouverturesEnCours);
                try
                {
                    var viewModelCourant = CurrentPresenter as IViewModel;
                    IViewModel viewModel;
                    // A failed lookup leaves the current screen in place and only logs the path it
                    // was asked from.
                    if (!obtientViewModel(viewModelCourant, out viewModel) || viewModel == null)
                    {
                        Logger.Warn(m => m("Aucun écran trouvé pour la demande faite depuis '{0}'", viewModelCourant != null ? viewModelCourant.Path : null));
                        return;
                    }

                    // L'écran quitté peut demander une confirmation avant d'être fermé.
                    var ecranAvecQuestion = viewModelCourant as ITelefiSupportCustomShutdown;
                    // The question is asked only when it is allowed, the screen being left
                    // supports it, the target is a different instance, and that screen wants to
                    // ask for the target's path. Returning here opens nothing until the dialog
                    // answers.
                    if (questionPossible && ecranAvecQuestion != null && !ReferenceEquals(viewModelCourant, viewModel)
                        && ecranAvecQuestion.NeedToAskQuestion(viewModel.Path))
                    {
                        OuvreQuestionDialog(ecranAvecQuestion, viewModel, actionApresOuverture);
                        return;
                    }

                    Affiche(viewModel, actionApresOuverture);
                }
                finally
                {
                    // Runs on every return and on exceptions, so the open counter cannot stay
                    // raised.
                    Interlocked.Decrement(ref _ouverturesEnCours);
                }
            });
        }

        /// <summary>
        /// Open reports through its callback whether the switch happened; a refusal leaves the
        /// paths, history and notifications untouched.
        /// </summary>
        private void Affiche(IViewModel viewModel, Action<IViewModel> actionApresOuverture)
        {
            Open(viewModel, ouvert =>
            {
                if (!ouvert)
                {
                    Logger.Debug(m => m("L'écran '{0}' n'a pas pu être ouvert: l'écran courant refuse sa fermeture", viewModel.Path));
                    return;
                }

                // The previous path takes the old current path before the current path changes.
                // The history grows only for non-null paths. The after-open action runs last, once
                // the shell state is consistent.
                ViewModelPathPrecedent = ViewModelPathCurrent;
                ViewModelPathCurrent = viewModel.Path;
                if (viewModel.Path != null)
                {
                    NavigationHistoryManager.Add(viewModel.Path);
                }
                NotifieChangementEcran();

                if (actionApresOuverture != null)
                {
                    actionApresOuverture(viewModel);
                }
            });
        }

        private void OuvreQuestionDialog(ITelefiSupportCustomShutdown ecranAvecQuestion, IViewModel viewModelAOuvrir, Action<IViewModel> actionApresOuverture)
        {
            ITelefiSubordinateForQuestionDialog subordonne = null;
            // The subordinate is first looked up relative to the screen asking the question, and
            // otherwise taken from the service locator. If the instance does not implement the
            // dialog interface, the dialog receives null.
            var typeSubordonne = ecranAvecQuestion.GetSubordinateViewModelType();
            if (typeSubordonne != null)
            {
                IViewModel viewModelSubordonne;
                subordonne = ViewModelManager.TryGetViewModel(ecranAvecQuestion, typeSubordonne, out viewModelSubordonne)
                                 ? viewModelSubordonne as ITelefiSubordinateForQuestionDialog
                                 : ServiceLocator.GetInstance(typeSubordonne) as ITelefiSubordinateForQuestionDialog;
            }

            // A new dialog instance is taken for each question; FermeQuestionDialog shuts it down
            // and releases it.
            var questionDialog = ServiceLocator.GetInstance<QuestionDialogViewModel>();
            questionDialog.Setup(ecranAvecQuestion, subordonne, viewModelAOuvrir);

            // The pending target is stored before the dialog becomes visible, so an answer always
            // finds it.
            _viewModelEnAttenteDeReponse = viewModelAOuvrir;
            _actionEnAttenteDeReponse = actionApresOuverture;
            QuestionDialog = questionDialog;
            questionDialog.Activate();
        }

        private void FermeQuestionDialog()
        {
            var questionDialog = QuestionDialog;
            // The pending fields are cleared even when no dialog is open.
            _viewModelEnAttenteDeReponse = null;
            _actionEnAttenteDeReponse = null;
            if (questionDialog == null)
            {
                return;
            }
            // The property is cleared before Shutdown so that the view drops the dialog before it
            // is shut down and released to the locator.
            QuestionDialog = null;
            questionDialog.Shutdown();
            ServiceLocator.Release(questionDialog);
        }

        /// <summary>
        /// Public entry that re-raises both navigation flags, which are computed on each read.
        /// </summary>
        public void NotifyNavigationPossibilityChange()
        {
            NotifyOfPropertyChange(() => CanOpenNextScreen);
            NotifyOfPropertyChange(() => CanOpenPreviousScreen);
        }

        #endregion

        #region Ecran d'attente et popups

        public void EcranAttenteDemarrer()
        {
            // Only the 0→1 and 1→0 transitions notify. For example, Start, Start, Stop, Stop shows
            // the screen on the first call and hides it on the last.
            if (Interlocked.Increment(ref _ecranAttenteCompteur) == 1)
            {
                NotifyOfPropertyChange(() => EcranAttenteEstVisible);
            }
        }

        public void EcranAttenteArreter()
        {
            if (Interlocked.Decrement(ref _ecranAttenteCompteur) == 0)
            {
                NotifyOfPropertyChange(() => EcranAttenteEstVisible);
            }
        }

        public void PopupAfficher(string resourceKey)
        {
            // Only one popup is tracked; showing another one replaces the key.
            PopupCourant = resourceKey;
        }

        public void PopupMasquer()
        {
            PopupCourant = null;
        }

        public void OuvrirAssistance()
        {
            PopupAfficher("PopupAssistance");
        }

        public void OuvrirConfigurationProxy()
        {
            PopupAfficher("PopupConfigurationProxy");
        }

        #endregion

        #region Zones d'informations

        public void GestionZoneInformations1(ZoneInformationContenu zoneInformationContenu)
        {
            // Each call replaces the whole collection rather than editing it, and null content
            // gives an empty zone.
            Model.ListInformations1 = ConvertitZoneInformation(zoneInformationContenu);
        }

        public void GestionZoneInformations2(ZoneInformationContenu zoneInformationContenu)
        {
            Model.ListInformations2 = ConvertitZoneInformation(zoneInformationContenu);
        }

        public void GestionZoneInformationsVideInformations1()
        {
            Model.ListInformations1 = new BindableCollection<InformationItem>();
        }

        public void GestionZoneInformationsVideInformations2()
        {
            Model.ListInformations2 = new BindableCollection<InformationItem>();
        }

        public void GestionZoneInformationsAgenceOuMultiSite(Agence agence)
        {
            // A null agency empties the zone; HasValue is set only when the zone is filled.
            if (agence == null)
            {
                GestionZoneInformationsVideAgenceOuMultiSite();
                return;
            }
            Model.InformationAgence = new InformationAgence
                                          {
                                              HasValue = true,
                                              Nom = agence.LibelleAgence,
                                              Telephone = agence.NumeroTelephone,
                                              Fax = agence.NumeroFax
                                          };
        }

        public void GestionZoneInformationsVideAgenceOuMultiSite()
        {
            Model.InformationAgence = new InformationAgence();
        }

        public void GestionZoneInformationsApporteur(TiersCGA apporteur)
        {
            // A null contributor empties the zone.
            if (apporteur == null)
            {
                GestionZoneInformationsVideApporteur();
                return;
            }
            Model.InformationApporteur = new InformationApporteur
                                             {
                                                 CodeApporteur = apporteur.CodeConcession,
                                                 RaisonSocialeApporteur = apporteur.RaisonSociale1
                                             };
        }

        public void GestionZoneInformationsVideApporteur()
        {
            Model.InformationApporteur = new InformationApporteur();
        }

        public void GestionZoneLogoDefinit(string logoCode, string logoReseau)
        {
            LogoEnum logo;
            // The parse ignores case. A null or unknown code falls back to LogoEnum.Aucun, and a
            // numeric string is taken as that number. A null network code becomes an empty string.
            if (!Enum.TryParse(logoCode, true, out logo))
            {
                logo = LogoEnum.Aucun;
            }
            ChangeLogo(logo, logoReseau ?? string.Empty);
        }

        public void GestionZoneLogoDefinitParDefaut()
        {
            ChangeLogo(LogoEnum.Aucun, string.Empty);
        }

        /// <summary>
        /// Le logo est une ressource WPF du thème : là où WPF manque (PresentationFramework absent, Mono), la zone garde son logo.
        /// </summary>
        private static void ChangeLogo(LogoEnum logo, string logoReseau)
        {
            // Only FileNotFoundException is caught; any other failure from the theme propagates to
            // the caller.
            try
            {
                ThemeManager.ChangeLogo(logo, logoReseau);
            }
            catch (System.IO.FileNotFoundException exception)
            {
                Logger.Warn(m => m("Logo '{0}' non chargé : WPF n'est pas disponible", logo), exception);
            }
        }

        /// <summary>
        /// Une ligne donne son libellé suivi de ses valeurs; une ligne de pictogrammes donne ses pictogrammes.
        /// </summary>
        private static BindableCollection<InformationItem> ConvertitZoneInformation(ZoneInformationContenu zoneInformationContenu)
        {
            var items = new BindableCollection<InformationItem>();
            if (zoneInformationContenu == null)
            {
                return items;
            }
            foreach (ZoneInformationContenu.Ligne ligne in zoneInformationContenu.Lignes)
            {
                // Null values are dropped and the rest are joined with spaces. For example,
                // Libelle "Durée" with values 36, null and "mois" gives "Durée 36 mois", while a
                // line with no values shows its label alone.
                var valeurs = string.Join(" ", ligne.Valeurs.Where(v => v != null).Select(v => v.ToString()));
                items.Add(new InformationItem
                              {
                                  Message = string.IsNullOrEmpty(valeurs) ? ligne.Libelle : string.Format("{0} {1}", ligne.Libelle, valeurs),
                                  Visibilite = ligne.Niveau.ToString(),
                                  IsPicto = ligne.Niveau == ZoneInformationContenu.NiveauLigne.Picto,
                                  ListePicto = ligne.Pictos.ToList()
                              });
            }
            return items;
        }

        #endregion

        #region Zone de notification

        public void GestionZoneNotificationAjouteErreur(IErreur erreur)
        {
            // The flag is recomputed from the count after each change, so it always matches the
            // list.
            Ajoute(Model.Erreurs, erreur);
            Model.HasErreur = Model.Erreurs.Count > 0;
        }

        public void GestionZoneNotificationRetireErreur(IErreur erreur)
        {
            Retire(Model.Erreurs, erreur);
            Model.HasErreur = Model.Erreurs.Count > 0;
        }

        public void GestionZoneNotificationAjouteAvertissement(IErreur erreur)
        {
            Ajoute(Model.Avertissements, erreur);
            Model.HasAvertissement = Model.Avertissements.Count > 0;
        }

        public void GestionZoneNotificationRetireAvertissement(IErreur erreur)
        {
            Retire(Model.Avertissements, erreur);
            Model.HasAvertissement = Model.Avertissements.Count > 0;
        }

        public void GestionZoneNotificationAjouteInformation(IErreur erreur)
        {
            Ajoute(Model.Informations, erreur);
            Model.HasInformation = Model.Informations.Count > 0;
        }

        public void GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(ICollection<string> erreurs, ICollection<string> avertissements, ICollection<string> informations)
        {
            // Each list is replaced, empty and null messages are skipped, and a null collection
            // simply empties its list.
            Definit(Model.Erreurs, erreurs);
            Definit(Model.Avertissements, avertissements);
            Definit(Model.Informations, informations);
            Model.HasErreur = Model.Erreurs.Count > 0;
            Model.HasAvertissement = Model.Avertissements.Count > 0;
            Model.HasInformation = Model.Informations.Count > 0;
        }

        public void GestionZoneNotificationVideAvertissements()
        {
            Model.Avertissements.Clear();
            Model.HasAvertissement = false;
        }

        public void GestionZoneNotificationVideErreurs()
        {
            Model.Erreurs.Clear();
            Model.HasErreur = false;
        }

        public void GestionZoneNotificationVideInformations()
        {
            Model.Informations.Clear();
            Model.HasInformation = false;
        }

        /// <summary>
        /// Goes through the three single-list methods, so each flag is reset along with its list.
        /// </summary>
        public void GestionZoneNotificationVideErreursEtAvertissementsEtInformations()
        {
            GestionZoneNotificationVideErreurs();
            GestionZoneNotificationVideAvertissements();
            GestionZoneNotificationVideInformations();
        }

        /// <summary>
        /// Messages are matched by label text. Two errors with the same Libelle therefore show one
        /// line, and removing either one removes that line.
        /// </summary>
        private static void Ajoute(BindableCollection<string> messages, IErreur erreur)
        {
            if (erreur != null && !messages.Contains(erreur.Libelle))
            {
                messages.Add(erreur.Libelle);
            }
        }

        private static void Retire(BindableCollection<string> messages, IErreur erreur)
        {
            if (erreur != null)
            {
                // Removes the first line with this label; a label that is not listed changes
                // nothing.
                messages.Remove(erreur.Libelle);
            }
        }

        private static void Definit(BindableCollection<string> messages, IEnumerable<string> nouveauxMessages)
        {
            messages.Clear();
            if (nouveauxMessages == null)
            {
                return;
            }
            foreach (string message in nouveauxMessages.Where(m => !string.IsNullOrEmpty(m)))
            {
                messages.Add(message);
            }
        }

        #endregion

        #region Contexte global

        private void TelefiGlobalContextConnectionModeChanged(object sender, ConnectionModeChangedEventArgs e)
        {
            Model.EstEnModeDeconnecte = e.EstEnModeDeconnecteServiceTelefi;
        }

        private void TelefiGlobalContextUtilisateurEnCoursChanged(object sender, UtilisateurEnCoursChangedEventArgs e)
        {
            // The user is read only when the event says there is one; otherwise the login is
            // cleared. Anonymous mode is read from the context, not from the event.
            Model.LoginConnecte = e.AUtilisateur ? e.Utilisateur.Login : null;
            Model.PeutAfficherLogin = e.AUtilisateur;
            Model.EstEnModeAnonyme = TelefiGlobalContext.EstEnModeAnonyme;
        }

        private void TelefiGlobalContextMontageDossierModeChanged(object sender, MontageDossierModeChangedEventArgs e)
        {
            Model.EstEnModeAnonyme = e.EstEnModeAnonyme;
        }

        private void TelefiGlobalContextModeTestChanged(object sender, ModeTestChangedEventArgs e)
        {
            Model.ModeTestActive = e.ModeTestActive;
        }

        #endregion
    }
}
