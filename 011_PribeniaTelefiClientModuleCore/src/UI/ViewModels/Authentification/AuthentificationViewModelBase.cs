namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification
{
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using Caliburn.PresentationFramework;
    using System;

    /// <summary>Modèle de vue de base pour les écrans d'authentification</summary>
    /// <typeparam name="TModel">Le type de modèle lié au modèle de vue</typeparam>
    public abstract class AuthentificationViewModelBase<TModel> : TelefiViewModelBase<TModel>, ITelefiCanvasShellView, IContextAwareViewModel
        where TModel : ModelAbstractBase, new()
    {
        /// <summary>Shell viewmodel partagé dans lequel la vue de ce viewmodel est affichée</summary>
        private readonly IShellViewModel _shellViewModel;

        /// <summary>Version de l'application</summary>
        private string _applicationVersion;

        /// <summary>Service d'authentification</summary>
        private readonly IAuthentificationService _authentificationService;

        /// <summary>Initializes a new instance of the <see cref="AuthentificationViewModelBase{TModel}" /> class</summary>
        /// <exception cref="ArgumentNullException"><paramref name="shellViewModel" /> is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException">authentificationService is <c>null</c>.</exception>
        public AuthentificationViewModelBase(IServiceLocator serviceLocator, IShellViewModel shellViewModel, IAuthentificationService authentificationService)
            : base(serviceLocator)
        {
            // Both checks run before any field is assigned, so a half-built instance with a null
            // shell or service is never kept.
            if (shellViewModel == null)
                throw new ArgumentNullException("shellViewModel");
            if (authentificationService == null)
                throw new ArgumentNullException("authentificationService");

            _shellViewModel = shellViewModel;
            _authentificationService = authentificationService;
            // The version is read once at construction; if it cannot be obtained the text
            // "<unknown>" is shown instead of an empty label.
            ApplicationVersion = AppDomain.CurrentDomain.GetApplicationVersion().ToSafeString(@"<unknown>");
        }

        /// <summary>Gets or sets the application version</summary>
        /// <value>The application version</value>
        public string ApplicationVersion
        {
            get
            {
                return _applicationVersion;
            }

            set
            {
                // Setting the value raises change notification so a bound version label refreshes
                // even after construction.
                _applicationVersion = value;
                NotifyOfPropertyChange(() => ApplicationVersion);
            }
        }

        /// <summary>Gets the authentification service</summary>
        /// <value>The authentification service</value>
        public IAuthentificationService AuthentificationService
        {
            get
            {
                return _authentificationService;
            }
        }

        /// <summary>Gets the type d'écran</summary>
        /// <value>Le type d'écran</value>
        public TelefiCanvasViewModelType CanvasType
        {
            get
            {
                // Sign-in screens are always shown as a plain page in the shell canvas.
                return TelefiCanvasViewModelType.Page;
            }
        }

        /// <summary>Gets a value indicating whether l'icone du contexte est affichée</summary>
        /// <value>True si l'icone du contexte est affichée</value>
        public bool IconContextuelEstVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>Gets or sets le résultat de la dernière authentification</summary>
        /// <value>Le résultat de la dernière authentification</value>
        public IAuthentificationResult LastAuthentificationResult { get; set; }

        /// <summary>Gets a value indicating whether le menu de navigation est affiché</summary>
        /// <value>True si le menu est affiché</value>
        public bool MenuNavigationEstVisible
        {
            get
            {
                // On sign-in screens the navigation menu, the main menu and the rosace menu are
                // all hidden; only the main-menu activity flag stays true.
                return false;
            }
        }

        /// <summary>Gets a value indicating whether les éléments du menu principal sont actif</summary>
        /// <value>True si les éléments du menu principal sont actifs</value>
        public bool MenuPrincipalEstActif
        {
            get
            {
                return true;
            }
        }

        /// <summary>Gets a value indicating whether le menu principal est affiché</summary>
        /// <value>True si le menu est affiché</value>
        public bool MenuPrincipalEstVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>Gets a value indicating whether le menu rosace est affiché</summary>
        /// <value>True si le menu est affiché</value>
        public bool MenuRosaceEstVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>Gets le marché en cours affichée par le menu rosace</summary>
        /// <value>Le marché en cours</value>
        public IMarche RosaceIconeMarche
        {
            get
            {
                // No market exists before login, so the rosace icon has nothing to show and stays
                // null.
                return null;
            }
        }

        /// <summary>Gets the shell view model</summary>
        /// <value>The shell view model</value>
        public IShellViewModel ShellViewModel
        {
            get
            {
                return _shellViewModel;
            }
        }

        /// <summary>Fonction de callback d'abandon de l'authentification (click sur la croix rouge)</summary>
        public void Abandonner()
        {
            // The previous result is cleared before reopening the login screen so the fresh screen
            // does not start from a failed or partial attempt.
            LastAuthentificationResult = null;
            // Cancelling always returns to the login and password entry screen, whichever sign-in
            // step the user was on.
            ShellViewModel.OpenScreen<SaisieLoginMotDePasseViewModel>();
        }

        /// <summary>Gets le contexte</summary>
        /// <returns>Le contexte</returns>
        public object GetContext()
        {
            // The shell context carried between sign-in screens is the last authentication result,
            // so the next screen can pick up where this one stopped.
            return LastAuthentificationResult;
        }

        /// <summary>Permet de définir le contexte</summary>
        /// <param name="context">Le contexte</param>
        public void SetContext(object context)
        {
            // Anything that is not an authentication result, including null, becomes null here
            // rather than raising an error.
            LastAuthentificationResult = context as IAuthentificationResult;
        }
    }
}
