/*
 * Drives the startup waiting screen, which stays busy while background components initialize and
 * then starts authentication. Authentication can start from two places. ChargementEcran starts it
 * on screen load if initialization is already done; otherwise the initializer's Initialized event
 * starts it once any screen opening has finished. LanceProcecussAuthentification tries automatic
 * authentication when the service allows it. It opens the home host on success and the information
 * message screen on failure or exception; without automatic authentication it opens the
 * login/password entry screen. The last authentication result is returned from GetContext.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification;
using Pribenia.Telefi.Client.Module.Core.UI.Models.FenetreAttente;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.FenetreAttente
{
    [InversionOfControlComponent(ComponentLifeCycle.Permanent, ComponentServiceType.SpecificType)]
    public class FenetreAttenteViewModel : TelefiViewModelBase<FenetreAttenteModel>, ITelefiCanvasShellView, IContextAwareViewModel
    {
        protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        private readonly IAuthentificationService AuthentificationService;
        private readonly BackgroundComponentsInitializer BackgroundComponentsInitializer;
        private readonly IShellViewModel ShellViewModel;

        public FenetreAttenteViewModel(IServiceLocator serviceLocator, IShellViewModel shellviewModel, IAuthentificationService authentificationService, BackgroundComponentsInitializer backgroundComponentsInitializer) :base(serviceLocator)
        {
            // All three dependencies are required.
            if (shellviewModel == null) throw new ArgumentNullException("shellViewModel");
            if (authentificationService == null) throw new ArgumentNullException("authentificationService");
            if (backgroundComponentsInitializer == null) throw new ArgumentNullException("backgroundComponentsInitializer");
            ShellViewModel = shellviewModel;
            AuthentificationService = authentificationService;
            BackgroundComponentsInitializer = backgroundComponentsInitializer;
            // Because the subscription happens at construction, the event can fire before the
            // screen has loaded; ChargementEcran checks EstOccupe for that reason.
            BackgroundComponentsInitializer.Initialized += BackgroundComponentsInitialized;
        }
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // EstOccupe does not read the model, but it is re-raised on any model change so
            // bindings refresh.
            NotifyOfPropertyChange(() => EstOccupe);
        }

        protected override void OnShutdown()
        {
            base.OnShutdown();
        }

     object IContextAwareViewModel.GetContext()
        {
            return AuthentificationResult;
        }

        
		/// <summary>
		/// The screen uses the central canvas, and every menu, contextual icon and rosace below is
		/// hidden or inactive, so no menu is offered during startup.
		/// </summary>
		public TelefiCanvasViewModelType CanvasType
		{
			get
			{
				return TelefiCanvasViewModelType.Central;
			}
		}

		public bool EstOccupe
		{
			get
			{
				// The screen stays busy exactly until the initializer reports IsInitialized.
				return !BackgroundComponentsInitializer.IsInitialized;
			}
		}
		public bool IconContextuelEstVisible
		{
			get
			{
				return false;
			}
		}
		public bool MenuNavigationEstVisible
		{
			get
			{
				return false;
			}
		}
		public bool MenuPrincipalEstActif
		{
			get
			{
				return false;
			}
		}
		public bool MenuPrincipalEstVisible
		{
			get
			{
				return false;
			}
		}
		public bool MenuRosaceEstVisible
		{
			get
			{
				return false;
			}
		}
		public IMarche RosaceIconeMarche
		{
			get
			{
				return null;
			}
		}

        private IAuthentificationResult AuthentificationResult { get; set; }
        protected override FenetreAttenteModel GetInitialModel()
        {
            return new FenetreAttenteModel();
        }

        public void ChargementEcran()
        {
            // Si les composants ne sont pas encore initialisés, le démarrage
            // de l'authentification est automatiquement décliqué
	    
            if (EstOccupe)
            {
                return;
	        }

	        Logger.Trace("Toutes les taches d'initialisation sont terminées au démarrage de l'écran d'attente: démarrage du processus d'authentification.");
	        LanceProcecussAuthentification();
	    }
        private void BackgroundComponentsInitialized(object sender, EventArgs e)
        {
            Logger.Trace("Toutes les taches d'initialisation sont terminées: démarrage du processus d'authentification.");
            // Polls every 100 ms, blocking the thread that raised the event, so that OpenScreen
            // below is never called while another screen is opening. For example, an opening that
            // lasts 250 ms causes three sleeps.
            while (ShellViewModel.IsScreenOpening)
            {
                Logger.Trace("Ne peut continuer immédiatement le processus d'authentification: un écran est en cours d'ouverture.");
                Thread.Sleep(100);
            }
            Logger.Trace("Démarre le processus d'auhtentification");
            // Raised before authenticating so the view leaves its busy state.
            NotifyOfPropertyChange(() => EstOccupe);
            LanceProcecussAuthentification();
	        
        }

        private void LanceProcecussAuthentification()
        {
			// When this is false, AuthentificationResult is not assigned, so GetContext keeps
			// returning its previous value, which is null at first.
			if (AuthentificationService.PeutAuthentifierAutomatiquement())
			{
				try
				{
					Logger.Trace("Authentification automatique possible.");
					// The result is stored before branching, so GetContext returns it whichever
					// screen opens next.
					AuthentificationResult = AuthentificationService.Authentifier();
					if (AuthentificationResult.EstAuthentifier)
					{
						Logger.Trace("Authentification automatique réussie: ouverture de l'écran d'acceuil.");
						ShellViewModel.OpenScreen<AccueilHostViewModel>();
					}
					else
					{
						Logger.Trace("Authentification automatique échouée");
						ShellViewModel.OpenScreen<MessageServiceInformatiqueViewModel>();
					}
				}

				catch(Exception ex)
				{
					// Errors from both Authentifier and OpenScreen reach here. If Authentifier
					// threw, AuthentificationResult keeps its earlier value.
					Logger.Warn("Une erreur est survenue lors de l'authentification", ex);
					ShellViewModel.OpenScreen<MessageServiceInformatiqueViewModel>();
				}

			}
			else
			{
				Logger.Trace("Ouverture de l'écran de saisie de login/mot de passe");
				ShellViewModel.OpenScreen<SaisieLoginMotDePasseViewModel>();
			}
		}

		void IContextAwareViewModel.SetContext(object context)
        {
            // Any incoming context is ignored.
            return;
        }
    }
}
