/*
 * Runs the screen that transfers a tariffed case to the agency and then offers what follows. The
 * screen has three step models: Etape0 holds the transfer button, Etape1 the study and
 * recommendation, and Etape2 the offer and document-deposit zones. CompleteViewModelCustom creates
 * the steps, refreshes them from the current case and its ActionsPossibles, orders the visible
 * ones into EtapePossibleCodes for navigation, and then picks a default step. The transfer runs
 * through TransfertTarificationVersAgenceManager, whose started, saved and finished events toggle
 * TransfertEnCours, lock the global menus, and finally call SetFlags to re-enable them. Actions
 * that open another module set DoitAbandonnerAffaireEnCours, so OnShutdown abandons the saved case
 * when this screen closes.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTransfertDossier
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Tarification;

    using Caliburn.Core.Invocation;
    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Actions;
    using Caliburn.PresentationFramework.Filters;

    using Pribenia.Telefi.Common;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.Collections;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Infrastructure.UI.Icons;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;

	using Pribenia.Telefi.Bo.Habilitation;
    
    using MontageDossier.Services;
    using Services.GestionValidationEcrans;
        
    using MontageDossier.UI.Models.Commun;
    using MontageDossier.UI.Models.GestionTransfertDossier;
    
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
	using Interfaces.Infrastructure;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
    
	using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
	using Pribenia.Telefi.Client.Interfaces.Modules.Decision.Services;
	using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.SignatureElectronique.Services;

    using SupportedBrowser = Pribenia.Telefi.Client.Infrastructure.Common.Browsers;

    /// <summary>
    /// Registered as transient, so each resolution builds a new instance with its own manager event
    /// subscriptions, which are released in OnShutdown.
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Transient, 
        ComponentServiceType.ComponentImplementsItsServices)]
    public class TransfertDossier02ViewModel
        : MontageDossierViewModelBase<TransfertDossier02Model>
    {
        #region Fields (5)
        
        /// <summary>
        /// Used to create or renew client access, to obtain the VivaContact and DAU URLs, to open
        /// those tools in a browser, and to start the document-management module.
        /// </summary>
        private readonly IGestionDocContext GestionDocContext;

        /// <summary>
        /// Started with the tariff identifiers just before EtudierAffaire switches to the Decision
        /// screen.
        /// </summary>
        private readonly IDecisionService ServiceDecision;

        /// <summary>
        /// Prepares electronic signature for the tariff and returns the screen name and optional
        /// title to open.
        /// </summary>
        private readonly ISignatureElectroniqueContext SignatureElectroniqueContext;
        
        /// <summary>
        /// Source of the three transfer events; subscribed in the constructor and unsubscribed
        /// first thing in OnShutdown.
        /// </summary>
        private readonly TransfertTarificationVersAgenceManager TransfertTarificationVersAgenceManager;
        
        /// <summary>
        /// Permet de gérer l'abandon de l'affaire en cours au moment du OnShutdown 
        /// lors de changement d'écran (par exemple vers Désicion)
        /// </summary>
        private bool DoitAbandonnerAffaireEnCours;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Checks only the four dependencies this class adds, and checks them before storing or
        /// subscribing, so a failed construction leaves no handler attached to the manager.
        /// </summary>
        public TransfertDossier02ViewModel(
            ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel,
            MontageDossierContext montageDossierContext,
            ConverterServices converterServices,
            MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
			TransfertTarificationVersAgenceManager transfertTarificationVersAgenceManager,
            IDecisionService serviceDecision,
            IGestionDocContext gestionDocContext,
            ISignatureElectroniqueContext signatureElectroniqueContext)
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
            if (transfertTarificationVersAgenceManager == null)
            {
                throw new ArgumentNullException("transfertTarificationVersAgenceManager");
            }
            if (serviceDecision == null)
            {
                throw new ArgumentNullException("serviceDecision");
            }
            if (gestionDocContext == null)
            {
                throw new ArgumentNullException("gestionDocContext");
            }
            if (signatureElectroniqueContext == null)
            {
                throw new ArgumentNullException("signatureElectroniqueContext");
            }
            
            TransfertTarificationVersAgenceManager = transfertTarificationVersAgenceManager;
			// Event subscriptions keep this instance reachable from the manager; OnShutdown
			// removes all three, otherwise a closed screen would keep reacting to later transfers.
			TransfertTarificationVersAgenceManager.TransfertVersAgenceTarificationSauvegardee += TransfertVersAgenceTarificationSauvegardee;
            TransfertTarificationVersAgenceManager.TransfertVersAgenceDemarre += TransfertVersAgenceDemarre;
            TransfertTarificationVersAgenceManager.TransfertVersAgenceTermine += TransfertVersAgenceTermine;

            ServiceDecision = serviceDecision;
            GestionDocContext = gestionDocContext;
            SignatureElectroniqueContext = signatureElectroniqueContext;
            // Abandon and Save start visible. Next is derived as the opposite of Save, so the two
            // never show together at construction.
            BoutonZoneNavigationAbandonnerEstVisible = true;
            BoutonZoneNavigationEnregistrerEstVisible = true;
            BoutonZoneNavigationSuivantEstVisible = !BoutonZoneNavigationEnregistrerEstVisible;
        }

        #endregion Constructors

        #region Properties (13)

        /// <summary>
        /// Est-ce que l'utilisateur est en mode concession
        /// </summary>
        public bool EstEnModeConcession { get { return AGestionnaireAffaireEnCours && ReferentielRepository.MontageDossierModes.EstModeConcession(GestionnaireAffaireEnCours.MontageDossierMode); } }

        /// <summary>
        /// Est-ce que l'utilisateur est un utilisateur externe multi-site
        /// </summary>
        public bool EstEnModeConcessionMultiSite { get { return AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.Demande.Utilisateur.IsUtilisateurExterneMultiSite(); } }

        /// <summary>
        /// Est-ce que l'utilisateur connecté est un utilisateur agence
        /// </summary>
        public bool EstEnModeAgence { get { return AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.Demande.Utilisateur.EstAgence(); } }

        /// <summary>
        /// Guard used by Dependencies and Preview on DemarreTransfertTarificationVersAgence. It is
        /// false while a transfer runs or when step 0 or its button is missing. Otherwise it
        /// returns the button's EstActif, which RafraichisEtape0 and TransfertVersAgenceDemarre
        /// set.
        /// </summary>
        public bool PeutDemarrerTransfertTarificationVersAgence
        {
            get
            {
                if (TransfertEnCours) { return false; }

                var model = Model;
                if (model == null) { return false; }
                if (model.Etape0 == null || model.Etape0.TransfertAgenceBouton == null) { return false; }
                return Model.Etape0.TransfertAgenceBouton.EstActif;
            }
        }

        /// <summary>
        /// True only when Etape2 and its client-space button exist and the button is active;
        /// RafraichisEtape2 activates it only once the case is transferred.
        /// </summary>
        public bool PeutDematClientActiver
        {
            get { return (Model != null && Model.Etape2 != null && Model.Etape2.DematClientBouton != null && Model.Etape2.DematClientBouton.EstActif); } 
        }

        /// <summary>
        /// Reflects Etape1's study button, which RafraichisEtape1 makes active only outside both
        /// concession modes and when the case's actions allow a study.
        /// </summary>
        public bool PeutEtudierAffaire 
        {
            get
            {
                var model = Model;
                if (model == null) { return false; }
                if (model.Etape1 == null || model.Etape1.EtudierAffaireBouton == null) { return false; }
                return Model.Etape1.EtudierAffaireBouton.EstActif;
            }
        }

        /// <summary>
        /// Reflects the paper-offer button of Etape2; before transfer that button can be visible
        /// but is always inactive.
        /// </summary>
        public bool PeutImprimerDocumentContractuel 
        { 
            get { return (Model != null && Model.Etape2 != null && Model.Etape2.OffrePapierBouton != null && Model.Etape2.OffrePapierBouton.EstActif); } 
        }

        /// <summary>
        /// Looks across all non-null steps, visible or not, for the one whose code equals
        /// EtapeEnCoursCode (ordinal comparison) and returns its home button state. Only
        /// RafraichisEtape2 can turn that button on; steps 0 and 1 always force it off.
        /// </summary>
        public bool PeutRetourAccueil 
        { 
            get 
            {
                var model = Model;
                if (model == null) { return false; }
                var etape = this.EnumerateEtapes(model).FirstOrDefault(e => String.Equals(e.Code, model.EtapeEnCoursCode, StringComparison.Ordinal));
                if (etape == null || etape.RetourAccueilBouton == null) { return false; }
                return etape.RetourAccueilBouton.EstActif; 
            } 
        }

        /// <summary>
        /// Reflects the electronic-offer button of Etape2, which is active only after transfer and
        /// when ActionsPossibles allows signing.
        /// </summary>
        public bool PeutSignerElectroniquementOffre
        {
            get
            {
                return (Model != null && Model.Etape2 != null && Model.Etape2.OffreElectroniqueBouton != null && Model.Etape2.OffreElectroniqueBouton.EstActif); 
            }
        }

        /// <summary>
        /// False when there is no current case manager or it exposes no actions. Every
        /// ActionsPossibles test in the refresh methods goes through this guard first.
        /// </summary>
        protected bool AActionsPossibles { get { return ActionsPossibles != null; } }

        /// <summary>
        /// Re-read on each access from the current case manager rather than cached, so it follows
        /// any change in that manager's actions.
        /// </summary>
        protected ActionsPossibles ActionsPossibles 
        { 
            get 
            {
                if (!AGestionnaireAffaireEnCours) { return null; }
                return GestionnaireAffaireEnCours.ActionsPossibles; 
            } 
        }

        /// <summary>
        /// Tells the base class which screen-validation rules apply to this view model.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType { get { return EcranValidateurType.Transfert02; } }
        
        /// <summary>
        /// Est-ce qu'un transfert vers l'agence est en cours ?
        /// </summary>
        protected bool TransfertEnCours { get; private set; }

        #endregion Properties



        #region Methods (45)

        /// <summary>
        /// Shows the shell popup identified by the resource key; MasquerPopupQRCodeOutilVivaContact
        /// hides it again.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void AfficherPopupQRCodeOutilVivaContact(string resourceKey)
        {
			ShellViewModel.PopupAfficher(resourceKey);
        }

        /// <summary>
        /// Re-checks the guard because the method can be reached without the Preview filter. The
        /// error for a non-transferable case is removed first so an earlier refusal does not
        /// linger. If the case is transferable, the wait screen is started, notifications are
        /// cleared and the manager starts the transfer; otherwise the error is added back. The wait
        /// screen is not stopped here; the finished event handler calls EcranAttenteArreter.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        [Dependencies("PeutDemarrerTransfertTarificationVersAgence")]
        [Preview("PeutDemarrerTransfertTarificationVersAgence")]
        public void DemarreTransfertTarificationVersAgence()
        {
            if (!PeutDemarrerTransfertTarificationVersAgence) { return; }
            ShellViewModel.GestionZoneNotificationRetireErreur(ReferentielRepository.Erreurs.OPV_LA11PB02);

            if (AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.EstTarificationEnCoursTransferableAgence()) 
            {
                ShellViewModel.EcranAttenteDemarrer();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                NotifyProperties();
                TransfertTarificationVersAgenceManager.DemarreTransfertTarificationVersAgence(GestionnaireAffaireEnCours);
            }
            else
            {
                ShellViewModel.GestionZoneNotificationAjouteErreur(ReferentielRepository.Erreurs.OPV_LA11PB02);
            }
        }

        /// <summary>
        /// Creates or renews client access for the current tariff, then posts an information
        /// notification. The finally block stops the wait screen even if the call throws, and the
        /// exception still propagates to the caller.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        [Dependencies("PeutDematClientActiver")]
        [Preview("PeutDematClientActiver")]
        public void DematClientActiver()
        {
            if (Model == null) { return; }
            try
            {
                ShellViewModel.EcranAttenteDemarrer();                
                var tarifIdentifiants = GestionnaireAffaireEnCours.Demande.Tarif.Identifiants;
                GestionDocContext.CreerRenouvelerAccesClient(tarifIdentifiants);
                ShellViewModel.GestionZoneNotificationAjouteInformation(ReferentielRepository.Erreurs.OPV_DMTCLI01);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// The tariff is saved before the decision starts, so the decision works on stored
        /// identifiers. The abandon flag is set before OpenScreen, so that when this screen shuts
        /// down OnShutdown sees it and abandons the case.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        [Dependencies("PeutEtudierAffaire")]
        [Preview("PeutEtudierAffaire")]
        public void EtudierAffaire()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();                
                GestionnaireAffaireEnCours.SauvegarderTarification();
                var tarifIdentifiants = GestionnaireAffaireEnCours.Demande.Tarif.Identifiants;
                ServiceDecision.DemarreDecision(tarifIdentifiants);
                DoitAbandonnerAffaireEnCours = true;
                ShellViewModel.OpenScreen("Decision", "Decision", "DecisionMain");
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Clears notifications before generating the contract documents so only messages from this
        /// edition remain; the wait screen is stopped even on failure.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        [Dependencies("PeutImprimerDocumentContractuel")]
        [Preview("PeutImprimerDocumentContractuel")]
        public void ImprimerDocumentContractuel()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                GestionnaireAffaireEnCours.EditerDocumentsContractuels();
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void MasquerPopupQRCodeOutilVivaContact()
        {
			ShellViewModel.PopupMasquer();
        }

        /// <summary>
        /// The loading flag on Etape2 brackets the request and is reset in finally even if the call
        /// throws. The tariff is saved first if needed because the URL is requested by tariff
        /// identifiers. The out message is kept for the VivaContact popup.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ObtenirUrlOutilVivaContact()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                Model.Etape2.EstEnCoursChargementUrlOutilVivaContact = true;

                if (!GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee())
                {
                    GestionnaireAffaireEnCours.SauvegarderTarification();
                }

                var tarifIdentifiants = GestionnaireAffaireEnCours.Demande.Tarif.Identifiants;
                string messageToDisplay;
                Model.Etape2.UrlOutilVivaContact = GestionDocContext.ObtenirUrlOutilVivaContact(tarifIdentifiants, out messageToDisplay);
                Model.Etape2.MessageToDisplayInPopupVivaContact = messageToDisplay;
            }
            finally
            {
                Model.Etape2.EstEnCoursChargementUrlOutilVivaContact = false;
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Saves the tariff if needed, starts document management for its identifiers, and sets the
        /// abandon flag before switching to the GestionDoc screen of the Dematerialisation module.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvreGestionDoc()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                if (!GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee())
                {
                    GestionnaireAffaireEnCours.SauvegarderTarification();
                }

                var tarifIdentifiants = GestionnaireAffaireEnCours.Demande.Tarif.Identifiants;
                GestionDocContext.DemarreGestionDoc(tarifIdentifiants);

                DoitAbandonnerAffaireEnCours = true;
                ShellViewModel.OpenScreen("Dematerialisation", "GestionDoc", "GestionDoc");
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// When no URL is stored yet, it is fetched first so the browser gets a value. After
        /// opening, the URL is requested again, so Etape2 holds a newly obtained value for the next
        /// opening.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirOutilVivaContact(BrowserInfo browserInfo)
        {
            if (string.IsNullOrEmpty(Model.Etape2.UrlOutilVivaContact))
            {
                ObtenirUrlOutilVivaContact();
            }

            GestionDocContext.OuvrirOutilVivaContact(browserInfo, Model.Etape2.UrlOutilVivaContact);
            ObtenirUrlOutilVivaContact();
        }

        /// <summary>
        /// Same as OuvrirOutilVivaContact using the platform's default browser entry.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirOutilVivaContactAvecNavigateurParDefaut()
        {
            OuvrirOutilVivaContact(Browsers.Default);
        }

        /// <summary>
        /// Moves to the next code in EtapePossibleCodes. Example with two codes and the current
        /// step at index 0: step 0 loses its Next button and activity and is marked passed, then
        /// index 1 becomes active. Its Next button stays off because 1 is not below Count - 1 = 1.
        /// If the current code is missing (-1) or already last, only the wait screen runs.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void PasseAEtapeSuivante()
        {
            var model = Model;
            if ((model == null) || (model.EtapePossibleCodes == null)) { return; }
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                var currentIndex = model.EtapePossibleCodes.IndexOf(model.EtapeEnCoursCode);

                if ((currentIndex != -1) && (currentIndex < model.EtapePossibleCodes.Count - 1))
                {
                    // Only visible steps take part, matching how CalculEtapesPossibles built
                    // EtapePossibleCodes.
                    var etapeSansVisibilite = this.EnumerateEtapes(model, true).ToList();

                    var currentEtape = etapeSansVisibilite.FirstOrDefault(e => String.Equals(e.Code, model.EtapeEnCoursCode, StringComparison.Ordinal));
                    if (currentEtape != null)
                    {
                        currentEtape.EtapeSuivanteBouton.EstActif = false;
                        currentEtape.EstActive = false;
                        currentEtape.EstPassee = true;
                    }

                    currentIndex++;
                    var etapeAActiver = model.EtapePossibleCodes[currentIndex];
                    var currentOrNextEtape = etapeSansVisibilite.FirstOrDefault(e => String.Equals(e.Code, etapeAActiver, StringComparison.Ordinal));
                    if (currentOrNextEtape != null)
                    {
                        currentOrNextEtape.EstActive = true;
                        // The new step's Next button is enabled only when further codes remain and
                        // the step does not force its Next button invisible; Etape0 and Etape1
                        // always force it.
                        if ((currentIndex < model.EtapePossibleCodes.Count - 1) && (!currentOrNextEtape.EtapeSuivanteBoutonForceInvisible))
                        {
                            currentOrNextEtape.EtapeSuivanteBouton.EstActif = true;
                        }
                    }
                    // The current code is stored before refreshing, because each refresh derives
                    // EstActive from it. EtapePossibleCodes is not recomputed here.
                    model.EtapeEnCoursCode = etapeAActiver;

                    var demande = AGestionnaireAffaireEnCours ? GestionnaireAffaireEnCours.Demande : null;
                    RafraichisEtapes(demande, model);
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Not wrapped in AsyncAction. It flags the case for abandonment, then opens the home
        /// screen, which triggers this screen's OnShutdown.
        /// </summary>
        [Dependencies("PeutRetourAccueil")]
        [Preview("PeutRetourAccueil")]
        public void RetourAccueil()
        {
            DoitAbandonnerAffaireEnCours = true;
            ShellViewModel.OpenScreen("Core", "Accueil", "Accueil");
        }
        
        [AsyncAction(BlockInteraction = true)]
        public void AfficherPopupDau(string resourceKey)
        {
            ShellViewModel.PopupAfficher(resourceKey);
        }
        
        [AsyncAction(BlockInteraction = true)]
        public void MasquerPopupDau()
        {
            ShellViewModel.PopupMasquer();
        }

        /// <summary>
        /// Stores the DAU URL for the given tariff id in the model. It then sets the popup message:
        /// users who are not DAU users get a fixed message about logging in with individual
        /// credentials, and DAU users get an empty string. The wait screen is stopped even on
        /// failure.
        /// </summary>
        public void ObtenirUrlDau(long idTarif)
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                Model.UrlDau = GestionDocContext.ObtenirUrlDau(idTarif);

                if (!GestionnaireAffaireEnCours.Demande.Utilisateur.IsUserDau)
                {
                    Model.MessageToDisplayInPopupDau = @"Veuillez vous loger avec vos identifiants individuels pour avoir accès à la signature électronique. Si vous n'en avez pas, contactez votre RS.";
                }
                else
                {
                    Model.MessageToDisplayInPopupDau = string.Empty;
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Reads the id from the current case's tariff identifiers and delegates to the overload.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ObtenirUrlDau()
        {
            var idTarif = GestionnaireAffaireEnCours.Demande.Tarif.Identifiants.Id;

            ObtenirUrlDau(idTarif);
        }

        /// <summary>
        /// Runs without blocking interaction. When no URL is stored, it reads the tariff id inside
        /// a try; any exception is logged and the initial -1 is passed on to ObtenirUrlDau. The
        /// stored URL is then opened through the VivaContact opener of the document context.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void OuvrirPopupDau(BrowserInfo browserInfo)
        {
            if (string.IsNullOrEmpty(Model.UrlDau))
            {
                long idTarif = -1;
                try
                {
                    idTarif = GestionnaireAffaireEnCours.Demande.Tarif.Identifiants.Id;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }

                ObtenirUrlDau(idTarif);
            }
            GestionDocContext.OuvrirOutilVivaContact(browserInfo, Model.UrlDau);
        }

        /// <summary>
        /// Opens the DAU page in the platform's default browser entry.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void OuvrirPopupDauAvecNavigateurParDefaut()
        {
            OuvrirPopupDau(Browsers.Default);
        }

        /// <summary>
        /// Chooses between two signing paths. When the user is not allowed the former signature
        /// flow and the ActiverVivacontactT4 parameter is true (default false when absent), the DAU
        /// URL is fetched, the DAU popup is shown, and the method returns. In every other
        /// combination, the tariff is saved if needed, the abandon flag is set, and the screen
        /// returned by the signature context is opened, with its title when the second value is
        /// non-empty.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        [Dependencies("PeutSignerElectroniquementOffre")]
        [Preview("PeutSignerElectroniquementOffre")]
        public void SignerElectroniquement()
        {
            bool isActiverVivacontactT4 = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.ActiverVivacontactT4, false);

            // Test si l'utilisateur a les droits d'accéder au nouveau formulaire SE ou doit il aller radicalement sur l'ancien
            Utilisateur utilisateur = GestionnaireAffaireEnCours.Demande.Utilisateur;

            if (!utilisateur.IsOkOldSe() && isActiverVivacontactT4)
            {
                var idTarif = GestionnaireAffaireEnCours.Demande.Tarif.Identifiants.Id;

                this.ObtenirUrlDau(idTarif);
                AfficherPopupDau("PopupDau");
                return;
            }

            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                if (!GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee()) { GestionnaireAffaireEnCours.SauvegarderTarification(); }

                DoitAbandonnerAffaireEnCours = true;
                Pair<string, string> screenAndTitle = SignatureElectroniqueContext.InitSignatureElectroniqueContext(GestionnaireAffaireEnCours.Demande.Tarif.Identifiants);

                if (!string.IsNullOrEmpty(screenAndTitle.Second))
                {
                    ShellViewModel.OpenScreen("SignatureElectronique", screenAndTitle.First, screenAndTitle.Second);
                }
                else
                {
                    ShellViewModel.OpenScreen("SignatureElectronique", screenAndTitle.First);
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Rebuilds EtapePossibleCodes in place, reusing the existing collection so bound views
        /// keep the same instance. It also sets each visible step's active and passed flags and its
        /// Next button from its position. Each step's EtapeSuivanteCode is linked to the following
        /// one, and the sub-step total is accumulated.
        /// </summary>
        private void CalculEtapesPossibles(IDemande demande, TransfertDossier02Model model)
        {
            if (model.EtapePossibleCodes == null)
            {
                model.EtapePossibleCodes = new BindableCollection<string>();
            }
            else
            {
                model.EtapePossibleCodes.Clear();
            }

            var etapeSansVisibilite = EnumerateEtapes(model, true).ToList();

            // FindIndex gives -1 when the current code matches no visible step. Then no step is
            // active and none is passed, since no index is below -1.
            var etapeEnCours = etapeSansVisibilite.FindIndex(e => String.Equals(model.EtapeEnCoursCode, e.Code, StringComparison.Ordinal));
            
            var nombreEtapesPossibles = 0;
            for (int i = 0; i < etapeSansVisibilite.Count; i++)
            {
                var etapeModel = etapeSansVisibilite[i];
                var estActive = (i == etapeEnCours);
                var estPassee = (i < etapeEnCours);
                var aVisible = (i > 0);
                // Uses the running total of sub-steps from the earlier steps, not the final one.
                // Example: Etape1 with 1 sub-step at i = 0 gives 0 < -1, false; Etape2 at i = 1
                // sees a total of 1, so 1 < 0, also false, and both Next buttons stay hidden.
                var aPasse = (i < nombreEtapesPossibles - 1);

                etapeModel.EstActive = estActive;
                etapeModel.EstPassee = estPassee;
                etapeModel.EtapeSuivanteBouton.EstVisible = aPasse;
                etapeModel.EtapeSuivanteBouton.EstActif = (aPasse & estActive);
                // A step has a non-specific action when its home button shows, or when its Next
                // button shows and is not forced invisible.
                etapeModel.AActionEtapeNonSpecifique = (etapeModel.RetourAccueilBouton.EstVisible || (!etapeModel.EtapeSuivanteBoutonForceInvisible && etapeModel.EtapeSuivanteBouton.EstVisible));

                if (aVisible)
                {
                    // Each visible step after the first writes its code into the previous visible
                    // step's EtapeSuivanteCode, chaining the steps in display order.
                    etapeSansVisibilite[i - 1].EtapeSuivanteCode = etapeModel.Code;
                }

                nombreEtapesPossibles += etapeModel.NombreSousEtapesPossibles;
            }

            model.NombreEtapesPossibles = nombreEtapesPossibles;
            // Codes are appended in the fixed Etape0, Etape1, Etape2 order that EnumerateEtapes
            // yields; PasseAEtapeSuivante indexes into this list.
            model.EtapePossibleCodes.AddRange(etapeSansVisibilite.Select(e => e.Code));
            
        }

        /// <summary>
        /// Order matters: steps must exist before they are refreshed, refreshing sets the
        /// EstVisible flags that CalculEtapesPossibles filters on, and the default step is forced
        /// last so it is not reset by the calculation. Notifying then updates the guards bound to
        /// the view.
        /// </summary>
        protected override void CompleteViewModelCustom(IDemande demande, TransfertDossier02Model model)
        {
            InitialiseEtapes(demande, model);
            RafraichisEtapes(demande, model);
            CalculEtapesPossibles(demande, model);
            ForceEtapeParDefaut(demande, model);

            NotifyProperties();
        }

        /// <summary>
        /// The chained assignment gives the navigation menu and the Abandon, Save and Previous
        /// buttons the same value. Next is always hidden, whatever the arguments.
        /// </summary>
        private void DefinitDisponibiliteActionsGlobales(bool menuEstDisponible, bool rosaceEstDisponible, bool zoneNavigationEstDisponible)
        {
            MenuPrincipalEstActif = menuEstDisponible;
            MenuRosaceEstVisible = rosaceEstDisponible;
            MenuNavigationEstVisible = BoutonZoneNavigationAbandonnerEstVisible = BoutonZoneNavigationEnregistrerEstVisible = BoutonZoneNavigationPrecedentEstVisible = zoneNavigationEstDisponible;
            BoutonZoneNavigationSuivantEstVisible = false;
        }
        
        /// <summary>
        /// Called after a successful transfer. It refreshes the steps from the updated case, makes
        /// Etape2 current if it became visible and Etape1 otherwise, then recomputes the possible
        /// steps so the codes and flags follow the new visibility.
        /// </summary>
        protected void DefinitRetourPreconisation(RetourPreconisation retourPreconisation)
        {
            var model = Model;
            if (model == null) { return; }

            var demande = AGestionnaireAffaireEnCours ? GestionnaireAffaireEnCours.Demande : null;
            RafraichisEtapes(demande, model);

            if(model.Etape2.EstVisible)
            {
                model.EtapeEnCoursCode = model.Etape2.Code;
            }
            else
            {
                model.EtapeEnCoursCode = model.Etape1.Code;
            }

            CalculEtapesPossibles(demande, model);
        }

        /// <summary>
        /// With no filter it yields every non-null step; with true only visible ones; with false
        /// only hidden ones. The order Etape0, Etape1, Etape2 is fixed and is the navigation order;
        /// a null model yields nothing.
        /// </summary>
        private IEnumerable<TransfertDossier02EtapeModelBase> EnumerateEtapes(TransfertDossier02Model model, bool? uniquementVisible = null)
        {
            if (model == null) { yield break; }

            Func<TransfertDossier02EtapeModelBase, bool> etapeSelecteur = (e => (e != null) && ((!uniquementVisible.HasValue) || (e.EstVisible == uniquementVisible.GetValueOrDefault())));

            if (etapeSelecteur(model.Etape0)) { yield return model.Etape0; }
            if (etapeSelecteur(model.Etape1)) { yield return model.Etape1; }
            if (etapeSelecteur(model.Etape2)) { yield return model.Etape2; }
        }

        /// <summary>
        /// Acts only when no step is current. It makes the first visible step active and current;
        /// when no step is visible, the current code stays empty.
        /// </summary>
        private void ForceEtapeParDefaut(IDemande demande, TransfertDossier02Model model)
        {
            if (!string.IsNullOrEmpty(model.EtapeEnCoursCode)) { return; }
            
            var etapeSansVisibilite = EnumerateEtapes(model, true).ToList();
            var firstEtape = etapeSansVisibilite.FirstOrDefault();

            if (firstEtape == null) { return; }
            firstEtape.EstActive = true;
            model.EtapeEnCoursCode = firstEtape.Code;
        }
        
        /// <summary>
        /// Maps the model's display fields to values read from the request: property label,
        /// contracting party label, tariff id and project id.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.LibelleBien, d => d.Bien.Libelle);
            yield return MapProperty(m => m.NomContractant, d => d.Contractant.Libelle);
            yield return MapProperty(m => m.NumeroAffaire, d => d.Tarif.Identifiants.Id);
            yield return MapProperty(m => m.NumeroProjet, d => d.Tarif.Identifiants.ProjetId);            
        }
        
        /// <summary>
        /// Every step starts hidden, inactive and not passed, with fresh button states. Visibility
        /// is decided later by the refresh methods.
        /// </summary>
        private TransfertDossier02Etape0Model InitialiseEtape0(IDemande demande)
        {
            return new TransfertDossier02Etape0Model()
            {
                EstVisible = false,
                EstActive = false,
                EstPassee = false,
                EtapeSuivanteBouton = new EtatBoutonModel(),
                RetourAccueilBouton = new EtatBoutonModel(),
                RetourPortefeuilleBouton = new EtatBoutonModel(),
                TransfertAgenceBouton = new EtatBoutonModel(),
            };
        }

        /// <summary>
        /// Captures the concession mode and tariff numbers at creation; RafraichisEtape1 sets them
        /// again on each refresh.
        /// </summary>
        private TransfertDossier02Etape1Model InitialiseEtape1(IDemande demande)
        {
            return new TransfertDossier02Etape1Model()
            {
                EstVisible = false,
                EstActive = false,
                EstPassee = false,
                EtapeSuivanteBouton = new EtatBoutonModel(),
                RetourAccueilBouton = new EtatBoutonModel(),
                RetourPortefeuilleBouton = new EtatBoutonModel(),
                EtudierAffaireBouton = new EtatBoutonModel(),
                NumeroAffaire = demande.Tarif.Identifiants.Id,
                NumeroProjet = demande.Tarif.Identifiants.ProjetId,
                EstEnModeConcession = EstEnModeConcession,
            };
        }

        /// <summary>
        /// Builds the browser choice list once from the supported browsers, alongside the four
        /// action buttons of the offer and deposit zones.
        /// </summary>
        private TransfertDossier02Etape2Model InitialiseEtape2(IDemande demande)
        {
            return new TransfertDossier02Etape2Model()
            {
                EstVisible = false,
                EstActive = false,
                EstPassee = false,
                EtapeSuivanteBouton = new EtatBoutonModel(),
                RetourAccueilBouton = new EtatBoutonModel(),
                RetourPortefeuilleBouton = new EtatBoutonModel(),
                DematClientBouton = new EtatBoutonModel(),
                VivaContactBouton = new EtatBoutonModel(),
                Navigateurs = new BindableCollection<NavigateurModel>(ToEnumerableOfNavigateurModel(SupportedBrowser.All)),
                OffrePapierBouton = new EtatBoutonModel(),
                OffreElectroniqueBouton = new EtatBoutonModel(),
            };
        }

        /// <summary>
        /// A null or empty collection yields nothing, and null entries are skipped, so the list
        /// holds only converted browsers.
        /// </summary>
        private static IEnumerable<NavigateurModel> ToEnumerableOfNavigateurModel(ICollection<BrowserInfo> listOfBrowserInfo)
        {
            if (listOfBrowserInfo == null || listOfBrowserInfo.Count == 0)
            {
                yield break;
            }
            foreach (var browserInfo in listOfBrowserInfo)
            {
                if (browserInfo != null)
                {
                    yield return ToNavigateurModel(browserInfo);
                }
            }
        }
        /// <summary>
        /// Tries to load an icon from the browser's executable. AImageSource is false when no icon
        /// could be built, and a missing name becomes an empty string.
        /// </summary>
        private static NavigateurModel ToNavigateurModel(BrowserInfo browserInfo)
        {
            if (browserInfo == null)
            {
                return null;
            }
            IconsCache.FilePathIcon icon;
            System.Windows.Media.ImageSource imgSrc = null;
            if (IconsCache.TryLoadIconFromExecutable(browserInfo.Executable, out icon) && icon.HaveIcon)
            {
                imgSrc = icon.BuildImageSource();
            }
            return new NavigateurModel
            {
                BrowserInfo = browserInfo,
                Nom = browserInfo.Name ?? string.Empty,
                AImageSource = (imgSrc != null),
                ImageSource = imgSrc,
            };
        }

        /// <summary>
        /// Creates only the missing steps, so existing step objects and their state survive
        /// repeated calls to CompleteViewModelCustom.
        /// </summary>
        private void InitialiseEtapes(IDemande demande, TransfertDossier02Model model)
        {
            if (model.Etape0 == null)
            {
                model.Etape0 = InitialiseEtape0(demande);                            
            }

            if (model.Etape1 == null)
            {
                model.Etape1 = InitialiseEtape1(demande);
            }

            if (model.Etape2 == null)
            {
                model.Etape2 = InitialiseEtape2(demande);
            }
        }

        /// <summary>
        /// Raises change notifications for the home, transfer and study guards only; the
        /// client-space, print and sign guards are not raised here.
        /// </summary>
        protected void NotifyProperties()
        {
            NotifyOfPropertyChange(() => PeutRetourAccueil);
            NotifyOfPropertyChange(() => PeutDemarrerTransfertTarificationVersAgence);
            NotifyOfPropertyChange(() => PeutEtudierAffaire);
        }

        /// <summary>
        /// Handlers are detached first so no transfer event reaches a closing screen. The case is
        /// abandoned only when an action set the flag, a case manager exists, and its tariff is
        /// saved. The information and notification zones are cleared before abandoning, and the
        /// base shutdown runs last.
        /// </summary>
        protected override void OnShutdown()
        {
            if (TransfertTarificationVersAgenceManager != null)
            {
                TransfertTarificationVersAgenceManager.TransfertVersAgenceTarificationSauvegardee -= TransfertVersAgenceTarificationSauvegardee;
                TransfertTarificationVersAgenceManager.TransfertVersAgenceDemarre -= TransfertVersAgenceDemarre;
                TransfertTarificationVersAgenceManager.TransfertVersAgenceTermine -= TransfertVersAgenceTermine;
            }

            if (DoitAbandonnerAffaireEnCours && AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee())
            {
                ShellViewModel.GestionZoneInformationsVideInformations1();
                ShellViewModel.GestionZoneInformationsVideInformations2();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                AbandonnerAffaireEnCours();
            }

            base.OnShutdown();
        }
        
        /// <summary>
        /// Step 0 never shows home, portfolio or Next buttons. The transfer button is visible when
        /// the actions allow a transfer to the agency. It is active only if, in addition, no
        /// transfer is running and the connected mode holds. Example: allowed and connected gives
        /// visible and active; during a transfer it is visible but inactive. The step is visible
        /// exactly when its button is, counting one sub-step or none.
        /// </summary>
        private void RafraichisEtape0(IDemande demande, TransfertDossier02Model model)
        {
            var etape = model.Etape0;
            if (etape == null) { return; }
            
            etape.NumeroAffaire = demande.Tarif.Identifiants.Id;
            etape.NumeroProjet = demande.Tarif.Identifiants.ProjetId;
            
            var estTarificationSauvegardee = AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee();
            etape.EstTarificationSauvegardee = estTarificationSauvegardee;

            var peutAfficherNumeroProjet = estTarificationSauvegardee && AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.Demande.Utilisateur.IsActif_ModeProjet;
            etape.PeutAfficherNumeroProjet = peutAfficherNumeroProjet;

            etape.RetourAccueilBouton.EstVisible = false;
            etape.RetourAccueilBouton.EstActif = false;
            etape.RetourPortefeuilleBouton.EstVisible = false;
            etape.RetourPortefeuilleBouton.EstActif = false;

            etape.EtapeSuivanteBouton.EstVisible = false;
            etape.EtapeSuivanteBouton.EstActif = false;
            etape.EtapeSuivanteBoutonForceInvisible = true;

            var aBoutonTransfertAgence = AActionsPossibles && ActionsPossibles.TransfertToAgence;
            etape.TransfertAgenceBouton.EstVisible = aBoutonTransfertAgence;
            etape.TransfertAgenceBouton.EstActif = ((!etape.TransfertAgenceEnCours) & aBoutonTransfertAgence & EstEnModeConnecteAuServiceMetierTelefi);

            etape.EstVisible = etape.TransfertAgenceBouton.EstVisible;
            etape.EstActive = (etape.EstVisible && String.Equals(etape.Code, model.EtapeEnCoursCode, StringComparison.Ordinal)); 

            etape.ActionEtapeSpecifiqueNombrePossibles = GetNombreActionsPossibles(etape.TransfertAgenceBouton);
            etape.NombreSousEtapesPossibles = (etape.EstVisible ? 1 : 0);
        }

        /// <summary>
        /// The study button is shown and enabled together, only outside both concession modes and
        /// when the actions allow a study. The recommendation message is loaded when the case is
        /// already transferred or the button shows, and the step is visible under the same
        /// condition.
        /// </summary>
        private void RafraichisEtape1(IDemande demande, TransfertDossier02Model model)
        {
            var etape = model.Etape1;
            if (etape == null) { return; }

            etape.NumeroAffaire = demande.Tarif.Identifiants.Id;
            etape.NumeroProjet = demande.Tarif.Identifiants.ProjetId;
            etape.EstEnModeConcession = EstEnModeConcession;

            var estTarificationSauvegardee = AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee();
            etape.EstTarificationSauvegardee = estTarificationSauvegardee;

            var peutAfficherNumeroProjet = estTarificationSauvegardee && AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.Demande.Utilisateur.IsActif_ModeProjet;
            etape.PeutAfficherNumeroProjet = peutAfficherNumeroProjet;

            etape.RetourAccueilBouton.EstVisible = false;
            etape.RetourAccueilBouton.EstActif = false;
            etape.RetourPortefeuilleBouton.EstVisible = false;
            etape.RetourPortefeuilleBouton.EstActif = false;

            etape.EtapeSuivanteBouton.EstVisible = false;
            etape.EtapeSuivanteBouton.EstActif = false;
            etape.EtapeSuivanteBoutonForceInvisible = true;

            var aBoutonEtudierAffaire = (!EstEnModeConcession && !EstEnModeConcessionMultiSite && AActionsPossibles && ActionsPossibles.EtudierAffaire);
            etape.EtudierAffaireBouton.EstVisible = aBoutonEtudierAffaire;
            etape.EtudierAffaireBouton.EstActif = aBoutonEtudierAffaire;

            var affaireTransfere = (AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.EstTarificationEnCoursTransfereeOuPlus());
            if(affaireTransfere || aBoutonEtudierAffaire)
            {
                etape.EstPreconisationDisponible = true;
                etape.TransfertResultatMessage = ObtientTransfertResultatMessage(GestionnaireAffaireEnCours, ReferentielRepository);                
            }

            etape.EstVisible = affaireTransfere || etape.EtudierAffaireBouton.EstVisible;
            etape.EstActive = (etape.EstVisible && String.Equals(etape.Code, model.EtapeEnCoursCode, StringComparison.Ordinal)); 

            etape.ActionEtapeSpecifiqueNombrePossibles = GetNombreActionsPossibles(etape.EtudierAffaireBouton);
            etape.NombreSousEtapesPossibles = (etape.EstVisible ? 1 : 0);
        }

        /// <summary>
        /// For each of the four buttons, a transferred case takes visibility and activity from
        /// ActionsPossibles. Before transfer, a button may show as a preview according to user
        /// rights or eligibility, but stays inactive. The home button appears only in concession
        /// modes after transfer, and the portfolio button is always off.
        /// </summary>
        private void RafraichisEtape2(IDemande demande, TransfertDossier02Model model)
        {            
            var utilisateur = GestionnaireAffaireEnCours.Demande.Utilisateur;
            var etape = model.Etape2;
            if (etape == null) { return; }

            var affaireTransfere = (AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.EstTarificationEnCoursTransfereeOuPlus());
            
            var peutRetourAccueil = ((EstEnModeConcession || EstEnModeConcessionMultiSite) & affaireTransfere);
            var peutRetourPortefeuille = false;
            etape.RetourAccueilBouton.EstVisible = peutRetourAccueil;
            etape.RetourAccueilBouton.EstActif = peutRetourAccueil;
            etape.RetourPortefeuilleBouton.EstVisible = peutRetourPortefeuille;
            etape.RetourPortefeuilleBouton.EstActif = peutRetourPortefeuille;

            etape.EtapeSuivanteBoutonForceInvisible = false;

			//-----------------------------------------------------------------
			//Viva Contact
            if (affaireTransfere)
            {
                // After transfer the VivaContact button is visible and active together; before
                // transfer it may still be visible but is never active.
                etape.VivaContactBouton.EstVisible = AActionsPossibles && ActionsPossibles.AccederAVivaContact;
                etape.VivaContactBouton.EstActif = AActionsPossibles && ActionsPossibles.AccederAVivaContact;
            }
            else
            {
                etape.VivaContactBouton.EstVisible = AActionsPossibles && ActionsPossibles.AccederAVivaContact;
                etape.VivaContactBouton.EstActif = false;
            }

			//ESPACE DEPOT CLIENT
            if (affaireTransfere)
            {
                // After transfer the client-space button is visible and active when the space can
                // be either activated or renewed.
                var estActiv = (AActionsPossibles && ActionsPossibles.EspaceDepotClientActiver);
                var estClosed = (AActionsPossibles && ActionsPossibles.EspaceDepotClientRenouveler);
                // Visible and active when the space can be either activated or renewed.
                var estVisible = (estActiv || estClosed);
                etape.DematClientBouton.EstVisible = estVisible;
                etape.DematClientBouton.EstActif = estVisible ;
            }
            else
            {
                // Before transfer, eligibility for client dematerialisation is checked only when
                // the user has that right enabled; otherwise the button stays hidden.
                var demat = demande.Utilisateur.IsActif_DematClient;
                var eligible = false;
                if(demat)
                {
                    eligible = AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.EstTarificationEligibleDematClient();
                }

                etape.DematClientBouton.EstVisible = eligible;
                etape.DematClientBouton.EstActif = false;                
            }
			
			//-----------------------------------------------------------------
			//Offre papier
			if (affaireTransfere)
            {
                var estVisible = AActionsPossibles && ActionsPossibles.ImprimerDocumentContractuel;
                etape.OffrePapierBouton.EstVisible = estVisible;
                etape.OffrePapierBouton.EstActif = estVisible;
            }
            else
            {
                // Before transfer the paper-offer button shows, inactive, only for users allowed
                // to edit complete contract documents.
                var estActifEditerDocumentsContractuelsComplets = demande.Utilisateur.IsActif_EditerDocumentsContractuelsComplets;
                etape.OffrePapierBouton.EstVisible = estActifEditerDocumentsContractuelsComplets;
                etape.OffrePapierBouton.EstActif = false;
            }

			//-----------------------------------------------------------------
			//SIGNATURE ELECTRONIQUE
            if (affaireTransfere)
            {
                var estVisible = AActionsPossibles && ActionsPossibles.SignerElectroniquementOffre;
                etape.OffreElectroniqueBouton.EstVisible = estVisible;
                etape.OffreElectroniqueBouton.EstActif = estVisible;   
            }
            else
            {
                // Before transfer, electronic signing can show in either concession mode or when
                // the management company code equals the literal checked here. It is excluded in
                // all cases for users restricted to paper offers, and eligibility is queried only
                // when viewing is allowed.
                var canView = (EstEnModeConcession || EstEnModeConcessionMultiSite || (demande.MetaDonneesSocieteGestion.ASocieteGestion && demande.MetaDonneesSocieteGestion.SocieteGestion.Code == "TEP")) && !demande.Utilisateur.IsActif_OffrePapierUniquement;
                var eligible = false;
                if (canView)
                {
                    eligible = AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.EstTarificationEligibleSignatureElectronique();
                }
                etape.OffreElectroniqueBouton.EstVisible = eligible;
                etape.OffreElectroniqueBouton.EstActif = false;                
            }
            // Each zone is visible when either of its buttons is, and the step is visible when
            // either zone is.
            etape.ZoneOffreEstVisible = (etape.OffrePapierBouton.EstVisible || etape.OffreElectroniqueBouton.EstVisible);
            etape.ZoneDepotPiecesEstVisible = (etape.VivaContactBouton.EstVisible || etape.DematClientBouton.EstVisible);
            
            etape.EstVisible = etape.ZoneOffreEstVisible || etape.ZoneDepotPiecesEstVisible;
            etape.EstActive = (etape.EstVisible && String.Equals(etape.Code, model.EtapeEnCoursCode, StringComparison.Ordinal)); 

            etape.ZoneOffreActionEtapeSpecifiqueNombrePossibles = GetNombreActionsPossibles(etape.OffrePapierBouton, etape.OffreElectroniqueBouton);
            etape.ZoneDepotPiecesActionEtapeSpecifiqueNombrePossibles = GetNombreActionsPossibles(etape.VivaContactBouton, etape.DematClientBouton);

            // Each visible zone counts as one sub-step. Example: offer zone shown and deposit zone
            // hidden gives 1; both shown gives 2. CalculEtapesPossibles adds these into the model
            // total.
            var nombreSousEtapesPossibles = 0;
            if (etape.ZoneOffreEstVisible) { nombreSousEtapesPossibles++; }
            if (etape.ZoneDepotPiecesEstVisible) { nombreSousEtapesPossibles++; }

            etape.NombreSousEtapesPossibles = nombreSousEtapesPossibles;
        }

        /// <summary>
        /// Refreshes steps in the fixed order 0, 1, 2 but does not rebuild EtapePossibleCodes;
        /// callers that may change which steps are visible call CalculEtapesPossibles afterwards.
        /// </summary>
        private void RafraichisEtapes(IDemande demande, TransfertDossier02Model model)
        {
            RafraichisEtape0(demande, model);
            RafraichisEtape1(demande, model);
            RafraichisEtape2(demande, model);
        }
        
        /// <summary>
        /// On success the transfer is validated on the calling thread. Then, on the UI thread,
        /// notifications are cleared, the case is flagged for abandonment, the menus come back
        /// (rosace and navigation only outside concession modes), and the result step becomes
        /// current. On error the message is shown and everything is re-enabled. In every case a
        /// final UI-thread call notifies the guards and refreshes the model.
        /// </summary>
        private void SetFlags(bool affaireTransferee, bool estEnErreur, RetourPreconisation retourPreconisation, string message)
        {
            if(affaireTransferee)
            {
                GestionnaireAffaireEnCours.GestionTransfertDossierValideTransfert(retourPreconisation);
                Execute.OnUIThread(() =>
                {
                    ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

                    DoitAbandonnerAffaireEnCours = true;
                    var menuRosaceEstVisible = !EstEnModeConcession && !EstEnModeConcessionMultiSite;
                    var boutonZoneNavigationEstVisible = !EstEnModeConcession && !EstEnModeConcessionMultiSite;
                    DefinitDisponibiliteActionsGlobales(true, menuRosaceEstVisible, boutonZoneNavigationEstVisible);
                    DefinitRetourPreconisation(retourPreconisation);
                });
            }
            else if(estEnErreur)
            {
                Execute.OnUIThread(() =>
                {
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new[] { message }, null, null);
                    DefinitDisponibiliteActionsGlobales(true, true, true);
                });
            }

            Execute.OnUIThread(() =>
            {
                var model = Model;
                NotifyProperties();
                RefreshModelAndViewModel(ref model);
            });
        }

        /// <summary>
        /// Returns text only when the case's actions exist and forbid a transfer to the agency. The
        /// recommendation wins when it is non-empty. Otherwise the status label is chosen by mode:
        /// concession label in concession mode, agency label otherwise. When there is no status,
        /// the result is the recommendation or an empty string. A null manager, null actions, or an
        /// allowed transfer all give an empty string.
        /// </summary>
        protected static string ObtientTransfertResultatMessage(GestionnaireAffaire gestionnaireAffaire, IReferentielRepository referentielRepository)
        {
            if (gestionnaireAffaire == null)
            {
                return string.Empty;
            }

            var actionsPossibles = gestionnaireAffaire.ActionsPossibles;
            if (actionsPossibles != null && !actionsPossibles.TransfertToAgence)
            {
                if (!String.IsNullOrEmpty(gestionnaireAffaire.Demande.Preconisation))
                {
                    return gestionnaireAffaire.Demande.Preconisation;
                }

                IStatut statut = gestionnaireAffaire.Demande.Statut;
                if (statut == null)
                {
                    return gestionnaireAffaire.Demande.Preconisation ?? string.Empty;
                }
                
                if (referentielRepository.MontageDossierModes.EstModeConcession(gestionnaireAffaire.MontageDossierMode))
                {
                    return statut.LibelleConcession;
                }
                
                return statut.LibelleAgence;
            }

            return string.Empty;
        }

        /// <summary>
        /// Counts the non-null buttons that are visible. Example: paper offer visible and
        /// electronic offer hidden gives 1; no arguments gives 0.
        /// </summary>
        private static int GetNombreActionsPossibles(params EtatBoutonModel[] etatBoutonModels)
        {
            if (etatBoutonModels == null || etatBoutonModels.Length == 0) { return 0; }
            return etatBoutonModels.Count(ebm => ((ebm != null) && ebm.EstVisible));
        }

        /// <summary>
        /// Marks the transfer as running, disables the step 0 button and locks the menu, rosace and
        /// navigation. The finally block tells the shell and the bound guards to re-evaluate even
        /// if an update throws.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        private void TransfertVersAgenceDemarre(object sender, EventArgs e)
        {
            try
            {
                TransfertEnCours = true;
                var model = Model;
                if (model != null && model.Etape0 != null)
                {
                    model.Etape0.TransfertAgenceEnCours = true;
                    if (model.Etape0.TransfertAgenceBouton != null)
                    {
                        model.Etape0.TransfertAgenceBouton.EstActif = false;
                    }
                }

                DefinitDisponibiliteActionsGlobales(false, false, false);
            }
            finally
            {
                ShellViewModel.NotifyNavigationPossibilityChange();
                NotifyProperties();
            }
        }

        /// <summary>
        /// Runs without blocking interaction when the tariff is saved during the transfer. Only
        /// step 0's tariff numbers and saved-state flags are updated here, then the zones are
        /// refreshed. Navigation possibility and guards are notified in finally.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        private void TransfertVersAgenceTarificationSauvegardee(object sender, EventArgs e)
        {
            try
            {
                var model = Model;
                if (model != null && AGestionnaireAffaireEnCours)
                {
                    var demande = GestionnaireAffaireEnCours.Demande;

                    if (model.Etape0 != null)
                    {
                        var etape = model.Etape0;
                        etape.NumeroAffaire = demande.Tarif.Identifiants.Id;
                        etape.NumeroProjet = demande.Tarif.Identifiants.ProjetId;

                        var estTarificationSauvegardee = AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee();
                        etape.EstTarificationSauvegardee = estTarificationSauvegardee;

                        var peutAfficherNumeroProjet = estTarificationSauvegardee && AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.Demande.Utilisateur.IsActif_ModeProjet;
                        etape.PeutAfficherNumeroProjet = peutAfficherNumeroProjet;
                    }
                }

                RafraichirZones();
            }
            finally
            {
                ShellViewModel.NotifyNavigationPossibilityChange();
                NotifyProperties();
            }
        }

        /// <summary>
        /// Clears both running flags before SetFlags, so the refresh that SetFlags triggers sees no
        /// transfer in progress. The wait screen is started here and stopped in finally, after the
        /// shell and guards have been notified.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        private void TransfertVersAgenceTermine(object sender, TransfertVersAgenceTermineEventArgs e)
        {
            try
            {

                ShellViewModel.EcranAttenteDemarrer();
                TransfertEnCours = false;
                Model.Etape0.TransfertAgenceEnCours = false;
                SetFlags(e.AffaireTransferee, e.EstEnErreur, e.RetourPreconisation, e.Message);
            }
            finally
            {
                ShellViewModel.NotifyNavigationPossibilityChange();
                NotifyProperties();
                ShellViewModel.EcranAttenteArreter();
            }
        }

        #endregion Methods
    }
}
