/*
 * Abstract base for the MontageDossier screen view models: it binds a screen model to the IDemande
 * held by the business manager in the module context, and drives the shell around that screen.
 * Derived classes supply the screen validator type and optional hooks. CompleteViewModel calls the
 * custom hook, refreshes the shell's information, logo and apporteur zones, sets the contextual
 * buttons and pushes errors and warnings to the notification zone. Model edits flow back to the
 * manager through NotifyPropertyChanged. While the screen is active, the manager's Changed event
 * and the global connection-mode event trigger refreshes, and navigation requests are approved
 * through the manager's screen validation. Many paths first check whether the context currently
 * holds a business manager.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    using Caliburn.PresentationFramework.Actions;

    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.Expressions;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.Resources.LocalResources.InformationsMenu;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

    /// <summary>
    /// Classe de base pour les ViewModels du module MontageDossier.
    /// </summary>
    /// <typeparam name="TModel">Type du modèle à gérer.</typeparam>
    public abstract class MontageDossierViewModelBase<TModel> :
        TelefiWithContextExtractionViewModelBase<TModel, IDemande>, ITelefiCanvasShellView, ITelefiNavigatorViewModel, IContextAwareViewModel, ITelefiSupportCustomShutdown, ITelefiZoneNavigationAction
        where TModel : ModelAbstractBase, new()
    {
        /// <summary>
        /// Services de conversion.
        /// </summary>
        protected readonly ConverterServices ConverterServices;

        /// <summary>
        /// Service pour accéder au référentiel Telefi.
        /// </summary>
        protected readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Service pour accéder au ShellViewModel de Telefi.
        /// </summary>
        protected readonly IShellViewModel ShellViewModel;

        /// <summary>
        /// Shutdown helper that supplies the close dialog title, question, answers and subordinate
        /// view model type. The ITelefiSupportCustomShutdown members below forward to it, passing
        /// BoutonZoneNavigationEnregistrerEstVisible, and PeutQuitterEcran uses its
        /// NeedToAskQuestion to allow navigation without validation.
        /// </summary>
        private readonly MontageDossierViewModelCustomShutdown CustomShutdown;

        /// <summary>
        /// Service pour accéder au générateur de rescue temporaire.
        /// </summary>
        private readonly ITelefiGeneralRescueProvider GeneralRescueProvider;

        /// <summary>
        /// Service pour accéder au context des ViewModels du module MontageDossier.
        /// </summary>
        private readonly MontageDossierContext MontageDossierContext;

        /// <summary>
        /// Service pour accéder au contexte global Telefi.
        /// </summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        #region Composants graphiques
        /// <summary>
        /// Backing fields for the contextual buttons and the validation flag. Each public setter
        /// below writes its field and raises a change notification only when the value differs, so
        /// assigning the same value twice notifies once. The constructor sets none of them, so
        /// every button starts hidden (false) until a screen or CompleteViewModel turns it on.
        /// </summary>
        private bool _boutonContextuelAnnulerConfigurationBienEstVisible;
        private bool _boutonContextuelCalculerEstVisible;
        private bool _boutonContextuelComparatifComptantEstVisible;
        private bool _boutonContextuelComparatifSauvegarderEn1EstVisible;
        private bool _boutonContextuelComparatifSauvegarderEn2EstVisible;
        private bool _boutonContextuelConfigurerBienEstVisible;
        private bool _boutonContextuelEnregistrerEstVisible;
        private bool _boutonContextuelGererNotesEstVisible;
        private bool _boutonContextuelGommerEstVisible;
        /// <summary>
        /// Nothing in this class sets this to true. CompleteViewModel can only clear it, so a
        /// derived screen must turn it on, for instance in CompleteViewModelCustom, which runs
        /// before that check.
        /// </summary>
        private bool _estBoutonContextuelImprimerVisible;
        private bool _boutonContextuelOutilAideVenteValeurRachatEstVisible;
        /// <summary>
        /// Set to true by CanOpenNextScreen on every attempt, whatever the result. This class never
        /// resets it to false.
        /// </summary>
        private bool _validationEffectuee;
        #endregion Composants graphiques

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MontageDossierViewModelBase{TModel}"/>.
        /// </summary>
        /// <param name="telefiGlobalContext">Le service pour accéder au contexte global Telefi.</param>
        /// <param name="generalRescueProvider">Le service pour accéder au générateur de rescue temporaire.</param>
        /// <param name="referentielRepository">The referentiel repository.</param>
        /// <param name="shellviewModel">The shellview model.</param>
        /// <param name="montageDossierContext">Le contexte du module MontageDossier.</param>
        /// <param name="converterServices">The converter services.</param>
        /// <param name="montageDossierViewModelCustomShutdown">The montage dossier viewmodel custom shutdown.</param>
        public MontageDossierViewModelBase(ITelefiGlobalContext telefiGlobalContext, ITelefiGeneralRescueProvider generalRescueProvider, IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices, MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown)
        {
            // Every dependency is required. A null argument throws ArgumentNullException naming
            // the parameter, and this happens before any field is assigned.
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            if (generalRescueProvider == null)
            {
                throw new ArgumentNullException("generalRescueProvider");
            }

            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (shellviewModel == null)
            {
                throw new ArgumentNullException("shellviewModel");
            }

            if (montageDossierContext == null)
            {
                throw new ArgumentNullException("montageDossierContext");
            }

            if (converterServices == null)
            {
                throw new ArgumentNullException("converterServices");
            }

            if (montageDossierViewModelCustomShutdown == null)
            {
                throw new ArgumentNullException("montageDossierViewModelCustomShutdown");
            }

            this.TelefiGlobalContext = telefiGlobalContext;
            this.GeneralRescueProvider = generalRescueProvider;
            this.ReferentielRepository = referentielRepository;
            this.ShellViewModel = shellviewModel;
            this.MontageDossierContext = montageDossierContext;
            this.ConverterServices = converterServices;
            this.CustomShutdown = montageDossierViewModelCustomShutdown;

            // Menu and navigation flags all start true. They are auto-properties with protected
            // setters, so only derived classes can change them, and such changes raise no
            // notification. BoutonZoneNavigationEnregistrerEstVisible is not set here and stays
            // false unless a derived class sets it. That matters because it is passed to every
            // shutdown helper call.
            this.MenuPrincipalEstActif = true;
            this.MenuNavigationEstVisible = true;
            this.MenuRosaceEstVisible = true;
            this.BoutonZoneNavigationAbandonnerEstVisible = true;
            this.BoutonZoneNavigationSuivantEstVisible = true;
            this.BoutonZoneNavigationPrecedentEstVisible = true;
        }

        /// <summary>
        /// Gets le type de validateur d'écran associé au ViewModel.
        /// </summary>
        protected abstract EcranValidateurType EcranValidateurType { get; }

        /// <summary>
        /// Gets a value indicating whether le bouton contextuel 'Annuler configuration bien' est visible.
        /// </summary>
        public bool BoutonContextuelAnnulerConfigurationBienEstVisible
        {
            get
            {
                return this._boutonContextuelAnnulerConfigurationBienEstVisible;
            }

            set
            {
                if (this._boutonContextuelAnnulerConfigurationBienEstVisible != value)
                {
                    this._boutonContextuelAnnulerConfigurationBienEstVisible = value;
                    this.NotifyOfPropertyChange(() => this.BoutonContextuelAnnulerConfigurationBienEstVisible);
                }
            }
        }

        /// <summary>
        /// Gets ou détermine si le bouton contextuel calculer est visible.
        /// </summary>
        public bool BoutonContextuelCalculerEstVisible
        {
            get
            {
                return this._boutonContextuelCalculerEstVisible;
            }

            set
            {
                if (this._boutonContextuelCalculerEstVisible != value)
                {
                    this._boutonContextuelCalculerEstVisible = value;
                    this.NotifyOfPropertyChange(() => this.BoutonContextuelCalculerEstVisible);
                }
            }
        }

        /// <summary>
        /// Gets ou détermine si le bouton contextuel "Comptant Comparatif" est visible.
        /// </summary>
        public bool BoutonContextuelComparatifComptantEstVisible
        {
            get
            {
                return this._boutonContextuelComparatifComptantEstVisible;
            }

            set
            {
                if (this._boutonContextuelComparatifComptantEstVisible != value)
                {
                    this._boutonContextuelComparatifComptantEstVisible = value;
                    this.NotifyOfPropertyChange(() => this.BoutonContextuelComparatifComptantEstVisible);
                }
            }
        }

        /// <summary>
        /// Gets ou détermine si le bouton contextuel "Sauvegarder En 1" est visible.
        /// </summary>
        public bool BoutonContextuelComparatifSauvegarderEn1EstVisible
        {
            get
            {
                return this._boutonContextuelComparatifSauvegarderEn1EstVisible;
            }

            set
            {
                if (this._boutonContextuelComparatifSauvegarderEn1EstVisible != value)
                {
                    this._boutonContextuelComparatifSauvegarderEn1EstVisible = value;
                    this.NotifyOfPropertyChange(() => this.BoutonContextuelComparatifSauvegarderEn1EstVisible);
                }
            }
        }

        /// <summary>
        /// Gets ou détermine si le bouton contextuel "Sauvegarder En 2" est visible.
        /// </summary>
        public bool BoutonContextuelComparatifSauvegarderEn2EstVisible
        {
            get
            {
                return this._boutonContextuelComparatifSauvegarderEn2EstVisible;
            }

            set
            {
                if (this._boutonContextuelComparatifSauvegarderEn2EstVisible != value)
                {
                    this._boutonContextuelComparatifSauvegarderEn2EstVisible = value;
                    this.NotifyOfPropertyChange(() => this.BoutonContextuelComparatifSauvegarderEn2EstVisible);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether le bouton contextuel  'Configurer bien' est  visible.
        /// </summary>
        public bool BoutonContextuelConfigurerBienEstVisible
        {
            get
            {
                return this._boutonContextuelConfigurerBienEstVisible;
            }

            set
            {
                if (this._boutonContextuelConfigurerBienEstVisible != value)
                {
                    this._boutonContextuelConfigurerBienEstVisible = value;
                    this.NotifyOfPropertyChange(() => this.BoutonContextuelConfigurerBienEstVisible);
                }
            }
        }

        /// <summary>
        /// Gets ou détermine si le bouton contextuel enregistrer est visible.
        /// </summary>
        public bool BoutonContextuelEnregistrerEstVisible
        {
            get
            {
                return this._boutonContextuelEnregistrerEstVisible;
            }

            set
            {
                if (this._boutonContextuelEnregistrerEstVisible != value)
                {
                    this._boutonContextuelEnregistrerEstVisible = value;
                    this.NotifyOfPropertyChange(() => this.BoutonContextuelEnregistrerEstVisible);
                }
            }
        }

        /// <summary>
        /// Gets ou détermine si le bouton contextuel 'Gérer les notes' est visible.
        /// </summary>
        public bool BoutonContextuelGererNotesEstVisible
        {
            get
            {
                return this._boutonContextuelGererNotesEstVisible;
            }

            set
            {
                if (this._boutonContextuelGererNotesEstVisible != value)
                {
                    this._boutonContextuelGererNotesEstVisible = value;
                    this.NotifyOfPropertyChange(() => this.BoutonContextuelGererNotesEstVisible);
                }
            }
        }

        /// <summary>
        /// Gets ou détermine si le bouton contextuel Gommer est visible.
        /// </summary>
        public bool BoutonContextuelGommerEstVisible
        {
            get
            {
                return this._boutonContextuelGommerEstVisible;
            }

            set
            {
                if (this._boutonContextuelGommerEstVisible != value)
                {
                    this._boutonContextuelGommerEstVisible = value;
                    this.NotifyOfPropertyChange(() => this.BoutonContextuelGommerEstVisible);
                }
            }
        }

        /// <summary>
        /// Gets ou détermine si le bouton contextuel Imprimer est visible.
        /// </summary>
        public bool EstBoutonContextuelImprimerVisible
        {
            get
            {
                return this._estBoutonContextuelImprimerVisible;
            }

            set
            {
                if (this._estBoutonContextuelImprimerVisible != value)
                {
                    this._estBoutonContextuelImprimerVisible = value;
                    this.NotifyOfPropertyChange(() => this.EstBoutonContextuelImprimerVisible);
                }
            }
        }

        /// <summary>
        /// Visibility of the button served by OpenScreenOutilAideVenteValeurRachat. It follows the
        /// same notify-only-on-change pattern as the other contextual buttons.
        /// </summary>
        public bool BoutonContextuelOutilAideVenteValeurRachatEstVisible
        {
            get
            {
                return this._boutonContextuelOutilAideVenteValeurRachatEstVisible;
            }

            set
            {
                if (this._boutonContextuelOutilAideVenteValeurRachatEstVisible != value)
                {
                    this._boutonContextuelOutilAideVenteValeurRachatEstVisible = value;
                    this.NotifyOfPropertyChange(() => this.BoutonContextuelOutilAideVenteValeurRachatEstVisible);
                }
            }
        }

        /// <summary>
        /// Gets ou Détermine si le bouton Abandonner est visible.
        /// </summary>
        public bool BoutonZoneNavigationAbandonnerEstVisible { get; protected set; }

        /// <summary>
        /// Gets ou détermine si le bouton enregistrer du menu de navigation est Visible.
        /// </summary>
        public bool BoutonZoneNavigationEnregistrerEstVisible { get; protected set; }

        /// <summary>
        /// Gets ou détermine si le bouton Precedent est visible.
        /// </summary>
        public bool BoutonZoneNavigationPrecedentEstVisible { get; protected set; }

        /// <summary>
        /// Gets ou Détermine si le bouton Suivant est visible.
        /// </summary>
        public bool BoutonZoneNavigationSuivantEstVisible { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether la tarification peut être sauvegardée en emplacement 1.
        /// </summary>
        public bool ComparatifATarificationSauvegarderEn1
        {
            // The short-circuit avoids touching the null manager: with no affaire loaded the
            // property is false. ComparatifSauvegarder re-raises this property and its slot-2 twin
            // after every save, so bindings re-read ComparatifASauvegarder.
            get { return this.AGestionnaireAffaireEnCours && this.GestionnaireAffaireEnCours.ComparatifASauvegarder(1); }
        }

        /// <summary>
        /// Gets a value indicating whether la tarification peut être sauvegardée en emplacement 2.
        /// </summary>
        public bool ComparatifATarificationSauvegarderEn2
        {
            get { return this.AGestionnaireAffaireEnCours && this.GestionnaireAffaireEnCours.ComparatifASauvegarder(2); }
        }

        /// <summary>
        /// Gets a value indicating whether Vrai si le ViewModel est en mode connecté (modèle métier version Telefi).
        /// </summary>
        public bool EstEnModeConnecteAuServiceMetierTelefi
        {
            get
            {
                // Read live from the global context on every get. ConnectionModeChanged raises
                // notifications for this property and its disconnected counterpart, so bindings
                // pick up the new mode.
                return this.TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi;
            }
        }

        /// <summary>
        /// Gets a value indicating whether Vrai si le ViewModel est en mode deconnecté (modèle métier version Telefi).
        /// </summary>
        public bool EstEnModeDeconnecteAuServiceMetierTelefi
        {
            get
            {
                return this.TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi;
            }
        }

        /// <summary>
        /// Gets or sets Détermine si le menu de navigation est visible.
        /// </summary>
        public bool MenuNavigationEstVisible { get; protected set; }

        /// <summary>
        /// Gets or sets Détermine si le menu principal est Actif.
        /// </summary>
        public bool MenuPrincipalEstActif { get; protected set; }

        /// <summary>
        /// Gets or sets Détermine si le menu Rosace est visible.
        /// </summary>
        public bool MenuRosaceEstVisible { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether Vrai si une validation a pour le moins été effectuée sur l'écran.
        /// </summary>
        public bool ValidationEffectuee
        {
            get
            {
                return this._validationEffectuee;
            }

            set
            {
                if (this._validationEffectuee != value)
                {
                    this._validationEffectuee = value;
                    this.NotifyOfPropertyChange(() => this.ValidationEffectuee);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether vrai si le context contient une affaire en cours de gestion.
        /// </summary>
        protected bool AGestionnaireAffaireEnCours
        {
            get
            {
                // Read from the module context on each access rather than cached, so it reflects
                // whatever affaire the context holds at that moment.
                return this.MontageDossierContext.AGestionnaireAffaireEnCours;
            }
        }

        /// <summary>
        /// Public read-only access to the same manager as GestionnaireAffaireEnCours, including its
        /// null value when no affaire is loaded.
        /// </summary>
        public GestionnaireAffaire GestionnaireAffaireInternal
        {
            get
            {
                return this.GestionnaireAffaireEnCours;
            }
        }

        /// <summary>
        /// Gets accéder au gestionnaire d'affaire en cours suite a un dossier chargé.
        /// <c>null</c> si non chargé.
        /// </summary>
        protected GestionnaireAffaire GestionnaireAffaireEnCours
        {
            get
            {
                // Returns null instead of reading the context's manager when none is loaded. The
                // members below that dereference the result directly therefore need an affaire to
                // be present.
                return this.MontageDossierContext.AGestionnaireAffaireEnCours ? this.MontageDossierContext.GestionnaireAffaireEnCours : null;
            }
        }
        #region ITelefiCanvasShellView
        /// <summary>
        /// The shell layout for these screens is fixed: a square canvas, the contextual icon hidden
        /// and the main menu shown. The rosace icon takes the marché of the current demande, which
        /// requires a loaded affaire.
        /// </summary>
        TelefiCanvasViewModelType ITelefiCanvasShellView.CanvasType
        {
            get { return TelefiCanvasViewModelType.Square; }
        }

        bool ITelefiCanvasShellView.IconContextuelEstVisible
        {
            get { return false; }
        }

        bool ITelefiCanvasShellView.MenuPrincipalEstVisible
        {
            get { return true; }
        }

        IMarche ITelefiCanvasShellView.RosaceIconeMarche
        {
            get { return this.GestionnaireAffaireEnCours.Demande.Marche; }
        }
        #endregion

        /// <summary>
        /// Abonnement aux évènements du gestionnaire d'affaire et du contexte global à l'activation.
        /// </summary>
        protected override void OnActivate()
        {
            // The manager's Changed event is hooked only when an affaire exists at activation.
            // After that, every manager change refreshes the model and view model through Changed.
            // The connection-mode event is always hooked, before the base activation runs.
            if (this.MontageDossierContext.AGestionnaireAffaireEnCours)
            {
                this.MontageDossierContext.GestionnaireAffaireEnCours.Changed += this.Changed;
            }

            this.TelefiGlobalContext.ConnectionModeChanged += this.ConnectionModeChanged;
            base.OnActivate();
        }

        /// <summary>
        /// Désabonnement des évènements du gestionnaire d'affaire et du contexte global à la désactivation.
        /// </summary>
        protected override void OnDeactivate()
        {
            // Mirrors OnActivate, so that the manager and the global context, which hold
            // references to these handlers, stop calling this view model once it is deactivated.
            if (this.MontageDossierContext.AGestionnaireAffaireEnCours)
            {
                this.MontageDossierContext.GestionnaireAffaireEnCours.Changed -= this.Changed;
            }

            this.TelefiGlobalContext.ConnectionModeChanged -= this.ConnectionModeChanged;
            base.OnDeactivate();
        }

        #region Actions

        /// <summary>
        /// Annuler la recherche de Bien sur les bases Argus.
        /// </summary>
        public void AnnulerConfigurationBienArgus()
        {
            // Cancels the model configuration in progress on the manager, then always opens
            // BienArgus01AutoViewModel with the current path as its calling presenter.
            this.GestionnaireAffaireEnCours.GestionBienModeleConfigurationAnnuler();
            // The path is captured into a local before OpenScreen, so the lambda passes the path
            // of the screen that was current when the action ran.
            ViewModelPath currentViewModelPath = this.ShellViewModel.ViewModelPathCurrent;
            this.ShellViewModel.OpenScreen<BienArgus01AutoViewModel>(p => p.SetPresenterAppelant(currentViewModelPath));
        }

        /// <summary>
        /// Annuler la configuration du bien.
        /// </summary>
        public void AnnulerConfigurationBien()
        {
            this.GestionnaireAffaireEnCours.GestionBienModeleConfigurationAnnuler();
            ViewModelPath currentViewModelPath = this.ShellViewModel.ViewModelPathCurrent;

            // The boolean referential parameter StopBienCYSATIX decides where to go after
            // cancelling: true opens BienArgus01AutoViewModel, false opens Bien01AutoViewModel.
            // Both screens receive the same calling path.
            if (this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.StopBienCYSATIX))
            {
                this.ShellViewModel.OpenScreen<BienArgus01AutoViewModel>(p => p.SetPresenterAppelant(currentViewModelPath));
            }
            else
            {
                this.ShellViewModel.OpenScreen<Bien01AutoViewModel>(p => p.SetPresenterAppelant(currentViewModelPath));
            }
        }

        /// <summary>
        /// Sauvegarde la tarification comparative à l'emplacement indiqué.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void ComparatifSauvegarder(int index)
        {
            // Saves the comparative pricing in the given slot. Both slot properties are re-raised
            // whatever the index, so buttons for slots 1 and 2 re-evaluate after any save. The
            // action is asynchronous and does not block user interaction.
            this.GestionnaireAffaireEnCours.ComparatifSauvegarder(index);
            this.NotifyOfPropertyChange(() => this.ComparatifATarificationSauvegarderEn1);
            this.NotifyOfPropertyChange(() => this.ComparatifATarificationSauvegarderEn2);
        }

        /// <summary>
        /// Configurer le bien.
        /// </summary>
        [AsyncAction]
        public void ConfigurerBien()
        {
            try
            {
                // The wait screen is stopped in the finally block, so it disappears even if
                // starting the configuration or opening the next screen throws. Any exception
                // still propagates after the wait screen stops.
                this.ShellViewModel.EcranAttenteDemarrer();
                this.GestionnaireAffaireEnCours.GestionBienConfigurationDemarrer();

                ViewModelPath currentViewModelPath = this.ShellViewModel.ViewModelPathCurrent;

                // The next configuration screen follows the bien's external base. When it equals
                // the referential's Argus model base, BienArgus02AutoViewModel opens; any other
                // base opens Bien02AutoViewModel.
                if (this.GestionnaireAffaireEnCours.Demande.Bien.BaseExterne == this.ReferentielRepository.BaseModeleContainer.BaseModeleArgus)
                {
                    this.ShellViewModel.OpenScreen<BienArgus02AutoViewModel>(p => p.SetPresenterAppelant(currentViewModelPath));
                }
                else
                {
                    this.ShellViewModel.OpenScreen<Bien02AutoViewModel>(p => p.SetPresenterAppelant(currentViewModelPath));
                }
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Empty virtual hook for derived screens; nothing in this class calls it.
        /// </summary>
        public virtual void DeclancherCotationChangement()
        {
        }

        /// <summary>
        /// Évènement de rescue de l'écran.
        /// </summary>
        /// <param name="e">Un objet contenant les données de l'exception, si une exception a eu lieu; Sinon <c>null</c>.</param>
        public sealed override void GeneralRescue(Exception e)
        {
            // Sealed, so every screen of the module sends rescue handling to the injected provider
            // and no derived screen can replace it.
            this.GeneralRescueProvider.GeneralRescue(e);
        }

        /// <summary>
        /// Gérer les notes de traitement de dossier.
        /// </summary>
        public void GererNotes()
        {
            // Opens GestionNotesViewModel with the current path as its calling presenter.
            // CompleteViewModel shows this button only when saving is allowed and the user has the
            // detailed-comments flag.
            ViewModelPath currentViewModelPath = this.ShellViewModel.ViewModelPathCurrent;

            this.ShellViewModel.OpenScreen<GestionNotesViewModel>(p => p.SetPresenterAppelant(currentViewModelPath));
        }

        /// <summary>
        /// Imprimer la tarification.
        /// </summary>
        public void ImprimerTarification()
        {
            // Without an affaire the short-circuit skips the print check and the error branch
            // runs. On success, OPV_LA11PB01 is removed before the print screen opens, so an error
            // left by an earlier failed attempt disappears. On failure the error is added and no
            // screen opens.
            if (this.AGestionnaireAffaireEnCours && this.GestionnaireAffaireEnCours.EstTarificationEnCoursImprimable())
            {
                this.ShellViewModel.GestionZoneNotificationRetireErreur(this.ReferentielRepository.Erreurs.OPV_LA11PB01);
                ViewModelPath currentViewModelPath = this.ShellViewModel.ViewModelPathCurrent;
                this.ShellViewModel.OpenScreen<ImpressionViewModel>(p => p.SetPresenterAppelant(currentViewModelPath));
            }
            else
            {
                this.ShellViewModel.GestionZoneNotificationAjouteErreur(this.ReferentielRepository.Erreurs.OPV_LA11PB01);
            }
        }

        public void OpenScreenOutilAideVenteValeurRachat()
        {
            // Opens the target screen through three string identifiers rather than a view model
            // type, with no calling presenter passed.
            this.ShellViewModel.OpenScreen("OutilsAideVente", "ValeurRachat", "ValeurRachat");
        }

        /// <summary>
        /// Sauvegarder la tarification.
        /// </summary>
        public void SauvegardeTarification()
        {
            // This method only navigates. The current affaire's MontageDossierMode picks the
            // destination: when either mode check is true, the user goes to Portefeuille01 in
            // GestionPortefeuille; any other mode returns to Accueil. The manager must be loaded,
            // since its mode is read directly.
            if (ReferentielRepository.MontageDossierModes.EstModePourLeCompteDeLibre(this.GestionnaireAffaireEnCours.MontageDossierMode) || ReferentielRepository.MontageDossierModes.EstModePourLeCompteDUnCanalAcquisitionInterne(this.GestionnaireAffaireEnCours.MontageDossierMode))
            {
                this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
            }
            else
            {
                this.ShellViewModel.OpenScreen("Core", "Accueil", "Accueil");
            }
        }

        /// <summary>
        /// Abandoning from the navigation zone always returns to Accueil. It does not call
        /// AbandonnerAffaireEnCours itself.
        /// </summary>
        void ITelefiZoneNavigationAction.Abandonner()
        {
            this.ShellViewModel.OpenScreen("Core", "Accueil", "Accueil");
        }

        #endregion Actions
        #region Méthodes

        /// <summary>
        /// Méthode qui abandonne le gestionnaire d'affaire en cours.
        /// </summary>
        protected void AbandonnerAffaireEnCours()
        {
            // Lets derived screens drop the current affaire through the module context. Every
            // property of this class that checks for an affaire reads from that same context.
            this.MontageDossierContext.AbandonneAffaireEnCours();
        }

        bool ITelefiNavigatorViewModel.CanOpenNextScreen()
        {
            bool validationSuccess = false;
            bool validationSansChangementTypeEngRepOuModeleSuccess = false;
            // Reads IsAllRequiredPropertiesFilled and discards the value. Only the evaluation of
            // its getter matters, and it happens before the manager validates the screen.
            _ = this.Model.IsAllRequiredPropertiesFilled;

            // Moving forward needs both the validator's return value and its second out value,
            // validationSansChangementTypeEngRepOuModeleSuccess. Example: return true, first out
            // true, second out false. Next is refused here and TEL_078 is shown, while
            // CanOpenPreviousScreen, which checks the first out value, allows going back.
            bool success = this.GestionnaireAffaireEnCours.GestionValidationEcransPeutQuitterEcran(this.EcranValidateurType, out validationSuccess, out validationSansChangementTypeEngRepOuModeleSuccess)
                           && validationSansChangementTypeEngRepOuModeleSuccess;

            // The flag and the hook run whether or not validation passed, so after the first
            // attempt to move on the screen can display its validation state.
            this.ValidationEffectuee = true;
            this.NotifyValidationEffectuee();

            // Warnings are cleared on every attempt. TEL_078 is only added here; it is removed by
            // CanOpenPreviousScreen and PeutQuitterEcran when they succeed, not by this method.
            this.ShellViewModel.GestionZoneNotificationVideAvertissements();

            if (!success)
            {
                this.ShellViewModel.GestionZoneNotificationAjouteErreur(this.ReferentielRepository.Erreurs.TEL_078);
            }

            return success;
        }

        /// <summary>
        /// Empty hook called right after ValidationEffectuee is set in CanOpenNextScreen.
        /// </summary>
        protected virtual void NotifyValidationEffectuee()
        {
        }

        bool ITelefiNavigatorViewModel.CanOpenPreviousScreen()
        {
            bool peutAbandonnerGestionBienEtModele = false;
            bool validationSansChangementTypeEngRepOuModeleSuccess = false;

            // Going back requires the validator's return value and its first out value, here named
            // peutAbandonnerGestionBienEtModele; the second out value is ignored. Unlike the
            // next-screen path, ValidationEffectuee is not touched and no error is added on
            // failure.
            bool success = this.GestionnaireAffaireEnCours.GestionValidationEcransPeutQuitterEcran(this.EcranValidateurType, out peutAbandonnerGestionBienEtModele, out validationSansChangementTypeEngRepOuModeleSuccess)
                            && peutAbandonnerGestionBienEtModele;

            this.ShellViewModel.GestionZoneNotificationVideAvertissements();

            if (success)
            {
                this.ShellViewModel.GestionZoneNotificationRetireErreur(this.ReferentielRepository.Erreurs.TEL_078);
            }

            return success;
        }

        /// <summary>
        /// Détermine si on peut quitter l'écran.
        /// </summary>
        /// <param name="path">Path de l'écran.</param>
        /// <returns>Si l'utilisateur peut naviguer ou non.</returns>
        bool ITelefiNavigatorViewModel.CanOpenScreen(ViewModelPath path)
        {
            // Forwards to PeutQuitterEcran, which may allow navigation without running any
            // validation.
            return this.PeutQuitterEcran(path);
        }

        /// <summary>
        /// Appelé par le gestionnaire pour forcer le rafraichissement des ViewModels.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Contient les données de l'événement.</param>
        protected void Changed(object sender, EventArgs e)
        {
            // The model is copied into a local because a property cannot be passed by ref.
            // RefreshModelAndViewModel works on that variable.
            TModel model = this.Model;
            this.RefreshModelAndViewModel(ref model);
        }

        /// <summary>
        /// Sealed: derived screens extend it through CompleteViewModelCustom, which runs first.
        /// Anything the hook sets, such as print visibility, then passes through the checks below.
        /// </summary>
        protected sealed override void CompleteViewModel(IDemande context, TModel model)
        {
            this.CompleteViewModelCustom(context, model);

            // Rafraichissement des zones.
            this.RafraichirZones(context);

            // The save button follows PeutSauvegarderTarificationEnCours. The notes button
            // requires the save button and the user's IsActif_CommentairesDetailles flag, so it is
            // never visible while save is hidden.
            this.BoutonContextuelEnregistrerEstVisible = this.GestionnaireAffaireEnCours.PeutSauvegarderTarificationEnCours();
            this.BoutonContextuelGererNotesEstVisible = this.BoutonContextuelEnregistrerEstVisible && context.Utilisateur.IsActif_CommentairesDetailles;

            // On annule la visibilité de l'impression selon la société de gestion.
            ISocieteGestion societeGestion = GestionnaireAffaireEnCours.Demande.MetaDonneesSocieteGestion.SocieteGestion;
            // This is combined with the current value, so the line can only hide the print button,
            // when EstTEP is true for the demande's société de gestion. It never shows it.
            this.EstBoutonContextuelImprimerVisible = this.EstBoutonContextuelImprimerVisible && !ReferentielRepository.SocietesGestion.EstTEP(societeGestion);

            // Any of the four conditions sends errors and warnings to the notification zone. They
            // come from the validation metadata, with the two fixed warnings appended when their
            // flags are set. Example: no validation error or warning but APrimeSupport true, so
            // the zone receives the validation lists plus the prime-support warning. When none of
            // the four holds, errors, warnings and informations are all cleared.
            if (context.MetaDonneesValidation.ContientErreur
                || context.MetaDonneesValidation.ContientAvertissement
                || context.MetaDonneesPolitiquePrestation.APolitiquePrestationPromoEnCours
                || context.MetaDonneesEngagementReprise.APrimeSupport)
            {
                var avertissements = context.MetaDonneesValidation.GetAvertissements();
                var erreurs = context.MetaDonneesValidation.GetErreurs();

                if (context.MetaDonneesPolitiquePrestation.APolitiquePrestationPromoEnCours)
                {
                    avertissements.Add("Attention: Ce dossier est susceptible d'être un dossier presta promo.  Veillez à reprendre le dossier dans T4.");
                }
                if (context.MetaDonneesEngagementReprise.APrimeSupport)
                {
                    avertissements.Add("Attention: Dossier avec PRIME SUPPORT, toute modification sauvegardée entrainera la perte de cette prime dans T3. Veillez à reprendre le dossier dans T4.");
                }

                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, avertissements);
            }
            else
            {
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            }
        }

        /// <summary>
        /// Empty hook called at the very start of CompleteViewModel, before the zones and buttons
        /// are updated.
        /// </summary>
        protected virtual void CompleteViewModelCustom(IDemande context, TModel model)
        {
        }

        /// <summary>
        /// Méthode déclenché par le gestionnaire d'affaire lorsque l'état connecté du gestionnaire change.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Contient les données de l'événement.</param>
        private void ConnectionModeChanged(object sender, ConnectionModeChangedEventArgs e)
        {
            // Connected mode is checked first: the reconnection hook runs and the disconnected
            // flag is not examined. On disconnection, the type engagement reprise check runs
            // before the GereDeconnection hook. If neither flag is set, only the two mode
            // properties are re-raised.
            if (e.EstEnModeConnecteServiceTelefi)
            {
                this.GereReconnection();
            }
            else
            if (e.EstEnModeDeconnecteServiceTelefi)
            {
                this.GereTypeEngagementRepriseInterditEnModeDeconnecte();
                this.GereDeconnection();
            }

            this.NotifyOfPropertyChange(() => this.EstEnModeConnecteAuServiceMetierTelefi);
            this.NotifyOfPropertyChange(() => this.EstEnModeDeconnecteAuServiceMetierTelefi);
        }

        protected bool DoitExclureEnModeDeconnecte(ITypeFinancement typeFinancement)
        {
            // Exclusion only applies while disconnected with an affaire loaded; in every other
            // case false is returned and nothing is excluded. The decision itself belongs to the
            // manager.
            if (this.TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi)
            {
                return false;
            }

            if (!this.MontageDossierContext.AGestionnaireAffaireEnCours)
            {
                return false;
            }

            return this.MontageDossierContext.GestionnaireAffaireEnCours.DoitExclureEnModeDeconnecte(typeFinancement);
        }

        /// <summary>
        /// Same rule as the overload above, applied to a type engagement reprise.
        /// </summary>
        protected bool DoitExclureEnModeDeconnecte(ITypeEngagementReprise typeEngagementReprise)
        {
            if (this.TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi)
            {
                return false;
            }

            if (!this.MontageDossierContext.AGestionnaireAffaireEnCours)
            {
                return false;
            }

            return this.MontageDossierContext.GestionnaireAffaireEnCours.DoitExclureEnModeDeconnecte(typeEngagementReprise);
        }

        protected sealed override void Extract(PropertyMapping propertyMapping, IDemande context, ref TModel model, bool isRequired, bool isRequiredAndFilled)
        {
            // Sealed pass-through to the base, so derived screens cannot change how a mapped
            // property is extracted.
            base.Extract(propertyMapping, context, ref model, isRequired, isRequiredAndFilled);
        }

        /// <summary>
        /// Empty hook called on disconnection, after the type engagement reprise check.
        /// </summary>
        protected virtual void GereDeconnection()
        {
        }

        /// <summary>
        /// Empty hook called when the global context reports the connected mode.
        /// </summary>
        protected virtual void GereReconnection()
        {
        }

        private void GereTypeEngagementRepriseInterditEnModeDeconnecte()
        {
            // GetContextForExtraction returns null without a business manager: there is then no
            // type to check and nothing to refresh.
            IDemande demande = GetContextForExtraction();
            if (demande == null)
            {
                return;
            }

            // A non-null demande means an affaire exists, so the manager used next is present.
            // When the current type is excluded in disconnected mode, the manager is asked to
            // change it and no refresh happens here. Otherwise the model and view model are
            // refreshed.
            if (DoitExclureEnModeDeconnecte(demande.Tarif.TypeEngagementReprise))
            {
                MontageDossierContext.GestionnaireAffaireEnCours.DoitChangerTypeEngagementRepriseEnModeDeconnecte();
                return;
            }

            TModel model = Model;
            RefreshModelAndViewModel(ref model);
        }

        object IContextAwareViewModel.GetContext()
        {
            // Supposé dans le ViewModelManager -> Renvoyer le context du module.
            return this.MontageDossierContext;
        }

        protected sealed override IDemande GetContextForExtraction()
        {
            // Without an affaire, extraction receives null as its context. With one, it reads the
            // manager's current demande.
            if (!this.MontageDossierContext.AGestionnaireAffaireEnCours)
            {
                return null;
            }
            return this.MontageDossierContext.GestionnaireAffaireEnCours.Demande;
        }

        private IEnumerable<Expression<Func<IDemande, object>>> GetDemandeExpressionProperties()
        {
            // Lazy iterator: the casts run only when the sequence is enumerated. A mapping whose
            // Property is not an Expression<Func<IDemande, object>> throws InvalidCastException at
            // that point.
            foreach (PropertyMapping propertyMapping in this.Mappings)
            {
                yield return (Expression<Func<IDemande, object>>)propertyMapping.Property;
            }
        }

        string ITelefiSupportCustomShutdown.GetDialogTitre()
        {
            return this.CustomShutdown.GetDialogTitre();
        }

        IEnumerable<PossibleAnswer> ITelefiSupportCustomShutdown.GetPossibleAnswers()
        {
            // BoutonZoneNavigationEnregistrerEstVisible tells the helper whether saving is
            // offered. It is false unless a derived class sets it.
            return this.CustomShutdown.GetPossibleAnswers(this.BoutonZoneNavigationEnregistrerEstVisible);
        }

        protected sealed override ExpressionPropertyMultiTypeContainer<PropertyMetadata> GetPropertiesMetadata()
        {
            // Without an affaire the base metadata is used. Otherwise the manager supplies
            // metadata for the mapped IDemande properties. Each entry is rewrapped as a
            // PropertyMetadata under the same expression key, carrying EstObligatoire as required
            // and EstObligatoireEtSaisie as required-and-filled.
            if (!this.MontageDossierContext.AGestionnaireAffaireEnCours)
            {
                return base.GetPropertiesMetadata();
            }

            ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IDemande>> metaDonneesProprietesEnCours = this.GestionnaireAffaireEnCours.GestionProprietesGetMetaDonnees(this.GetDemandeExpressionProperties());
            ExpressionPropertyMultiTypeContainer<PropertyMetadata> metaDonneesPropertiesToReturn = new ExpressionPropertyMultiTypeContainer<PropertyMetadata>();

            foreach (KeyValuePair<Expression<Func<IDemande, object>>, IMetaDonneesPropriete<IDemande>> pair in metaDonneesProprietesEnCours.GetEnumerator<IDemande>())
            {
                Expression<Func<IDemande, Object>> property = pair.Key;
                bool isRequired = pair.Value.EstObligatoire;
                bool isRequiredAndFilled = pair.Value.EstObligatoireEtSaisie;
                metaDonneesPropertiesToReturn.Add(pair.Key, new PropertyMetadata(property, isRequired, isRequiredAndFilled));
            }

            return metaDonneesPropertiesToReturn;
        }

        string ITelefiSupportCustomShutdown.GetQuestionText()
        {
            return this.CustomShutdown.GetQuestionText(this.BoutonZoneNavigationEnregistrerEstVisible);
        }

        Type ITelefiSupportCustomShutdown.GetSubordinateViewModelType()
        {
            // Passes the same navigation save flag as the other shutdown members, so the helper
            // can choose a different subordinate view model when saving is offered.
            return this.CustomShutdown.GetSubordinateViewModelType(this.BoutonZoneNavigationEnregistrerEstVisible);
        }

        protected PropertyMapping MapProperty(Expression<Func<TModel, object>> modelProperty, Expression<Func<IDemande, object>> contextProperty, Converter<object, object> toModelPropertyValue)
        {
            // Builds a mapping whose model-side conversion is the caller's converter and whose
            // other converter is the identity o => o, so values pass through it unchanged.
            return new PropertyMapping(modelProperty, contextProperty, toModelPropertyValue, o => o);
        }

        bool ITelefiSupportCustomShutdown.NeedToAskQuestion(ViewModelPath viewModelPathToGo)
        {
            // The same NeedToAskQuestion call that PeutQuitterEcran uses to skip validation.
            return this.CustomShutdown.NeedToAskQuestion(viewModelPathToGo);
        }

        protected sealed override void NotifyPropertyChanged(PropertyMapping propertyMapping, TModel model)
        {
            // Edits are dropped when no affaire is loaded. Otherwise the model's current value for
            // the mapping is sent to the manager under the mapping's IDemande expression, which
            // must be of that expression type for the cast to succeed.
            if (!this.MontageDossierContext.AGestionnaireAffaireEnCours)
            {
                return;
            }

            object value = propertyMapping.GetModelValue(model);
            this.MontageDossierContext.GestionnaireAffaireEnCours.NotifyPropertyChange((Expression<Func<IDemande, object>>)propertyMapping.Property, value);
        }

        private bool PeutQuitterEcran(ViewModelPath path)
        {
            // Si on quitte par bouton abandonner, on peut quitter l'ecran.
            if (this.CustomShutdown.NeedToAskQuestion(path))
            {
                // When the shutdown helper wants to ask its question for this path, navigation is
                // allowed with no validation and no change to the notification zone.
                return true;
            }

            bool peutAbandonnerGestionBienEtModele = false;
            bool validationSansChangementTypeEngRepOuModeleSuccess = false;

            // Here only the validator's own return value counts; both out values are ignored. On
            // success TEL_078 is removed; on failure nothing is added, unlike CanOpenNextScreen.
            bool success = GestionnaireAffaireEnCours.GestionValidationEcransPeutQuitterEcran(this.EcranValidateurType, out peutAbandonnerGestionBienEtModele, out validationSansChangementTypeEngRepOuModeleSuccess);

            this.ShellViewModel.GestionZoneNotificationVideAvertissements();

            if (success)
            {
                this.ShellViewModel.GestionZoneNotificationRetireErreur(this.ReferentielRepository.Erreurs.TEL_078);
            }

            return success;
        }

        private void RafraichirZoneInformations1(IDemande demande)
        {
            // Builds the first information zone as an ordered list of lines: intermediary, tarif
            // identifiers, client, co-contractant, caution and an optional DEMAT marker. The
            // finished content is handed to the shell in one call.
            ZoneInformationContenu zoneInformationContenu = new ZoneInformationContenu();

            // Intermédiaire s'il y en a un.
            if (demande.IntermediaireVente != null)
            {
                // A null name or phone becomes an empty string, so an intermediary without a phone
                // still gets a line ending in " - ".
                zoneInformationContenu.Normal("{0} - {1}", demande.IntermediaireVente.Nom ?? String.Empty, demande.IntermediaireVente.Telephone ?? String.Empty);
            }

            // Identifiants.
            if (demande.Tarif.Identifiants.AId)
            {
                // Both the short and long labels use the same formatted identifiers. The short
                // label is used only when the user is in project mode and a project id exists.
                // With no id at all, an empty line takes the identifier's place.
                string identifiantLigneFormate = demande.Tarif.Identifiants.ToString();
                if (demande.Utilisateur.IsActif_ModeProjet && demande.Tarif.Identifiants.AProjetId)
                {
                    zoneInformationContenu.Normal(InformationsTiersResource.IdentifiantTarifCourt, identifiantLigneFormate);
                }
                else
                {
                    zoneInformationContenu.Normal(InformationsTiersResource.IdentifiantTarif, identifiantLigneFormate);
                }
            }
            else
            {
                zoneInformationContenu.Normal(String.Empty);
            }

            // Si le ContractantType est d'une entreprise on affiche le Raison Sociale sinon on affiche le Libellé.
            // Client.
            if (!this.ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
            {
                // For a non-entreprise contractant, the Libelle line is added only when Libelle,
                // Nom and Prenom are all non-empty; otherwise no line at all is added, not even an
                // empty one. For an entreprise, only RaisonSociale needs to be non-empty.
                if (!String.IsNullOrEmpty(demande.Contractant.Libelle)
                    && !String.IsNullOrEmpty(demande.Contractant.Nom)
                    && !String.IsNullOrEmpty(demande.Contractant.Prenom))
                {
                    zoneInformationContenu.Normal(InformationsTiersResource.Client, demande.Contractant.Libelle);
                }
            }
            else
            if (this.ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant)
                    && !String.IsNullOrEmpty(demande.Contractant.RaisonSociale))
            {
                zoneInformationContenu.Normal(InformationsTiersResource.Client, demande.Contractant.RaisonSociale);
            }

            if (demande.CoContractant.EstActive)
            {
                // An active co-contractant missing any of Libelle, Nom or Prenom adds no line,
                // while an inactive one adds an empty line. The caution below follows the same
                // rule.
                if (!String.IsNullOrEmpty(demande.CoContractant.Libelle)
                    && !String.IsNullOrEmpty(demande.CoContractant.Nom)
                    && !String.IsNullOrEmpty(demande.CoContractant.Prenom))
                {
                    zoneInformationContenu.Normal(InformationsTiersResource.CoContractant, demande.CoContractant.Libelle);
                }
            }
            else
            {
                zoneInformationContenu.Normal(String.Empty);
            }

            if (demande.Caution.EstActive)
            {
                if (!String.IsNullOrEmpty(demande.Caution.Libelle)
                    && !String.IsNullOrEmpty(demande.Caution.Nom)
                    && !String.IsNullOrEmpty(demande.Caution.Prenom))
                {
                    zoneInformationContenu.Normal(InformationsTiersResource.Caution, demande.Caution.Libelle);
                }
            }
            else
            {
                zoneInformationContenu.Normal(String.Empty);
            }

            // Affaire démat?
            if (demande.Tarif.IsAffaireDematerialisee)
            {
                // Appended last, and only for a dematerialised affaire.
                zoneInformationContenu.Normal("DEMAT");
            }

            // Envoyer au shell.
            this.ShellViewModel.GestionZoneInformations1(zoneInformationContenu);
        }

        private void RafraichirZoneInformations2(IDemande demande)
        {
            // Builds the second zone, in order: marque, model, a price block of four lines, then
            // the counter mileage for used vehicles.
            ZoneInformationContenu zoneInformationContenu = new ZoneInformationContenu();

            if (demande.Bien.Marque != null)
            {
                zoneInformationContenu.Normal(InformationsBienResource.Marque, demande.Bien.Marque.Libelle);
            }
            else
            {
                zoneInformationContenu.Normal(String.Empty);
            }

            // The referential label is used when the bien has a referential model that
            // EstModeleNonTrouver does not flag. ModeleComplet.LibellePRIBENIA is preferred when
            // present and non-empty, else Modele.Libelle. Otherwise the typed ModeleSaisi is
            // shown, and failing that, an empty line.
            if (demande.Bien.AModeleReferentiel && !this.ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele))
            {
                string libelleModele;
                if (demande.Bien.ModeleComplet != null && !string.IsNullOrEmpty(demande.Bien.ModeleComplet.LibellePRIBENIA))
                {
                    libelleModele = demande.Bien.ModeleComplet.LibellePRIBENIA;
                }
                else
                {
                    libelleModele = demande.Bien.Modele.Libelle;
                }
                zoneInformationContenu.Normal(InformationsBienResource.Modele, libelleModele);
            }
            else if (!string.IsNullOrEmpty(demande.Bien.ModeleSaisi))
            {
                zoneInformationContenu.Normal(InformationsBienResource.Modele, demande.Bien.ModeleSaisi);
            }
            else
            {
                zoneInformationContenu.Normal(String.Empty);
            }

            // Both branches add four lines, so the block always has the same length: TTC, HT or
            // empty, frais, and KTMA or empty. Example: TTC 20000 with no HT and no referential
            // model gives TTC, empty, frais, empty. A TTC of 0 gives four empty lines.
            if (demande.Bien.MontantPrixAchatTTC > 0)
            {
                zoneInformationContenu.Normal(InformationsBienResource.MontantAchatTTC, demande.Bien.MontantPrixAchatTTC, InformationsBienResource.Device);

                if (demande.Bien.MontantPrixAchatHT > 0)
                {
                    // HT is pre-formatted with "N2", which gives two decimals in the current
                    // culture, while TTC and frais are passed as raw values. .Value is reached
                    // only after the > 0 test, which is false for a null amount.
                    zoneInformationContenu.Normal(InformationsBienResource.MontantAchatHT, demande.Bien.MontantPrixAchatHT.Value.ToString("N2"), InformationsBienResource.Device);
                }
                else
                {
                    zoneInformationContenu.Normal(String.Empty);
                }

                // GetValueOrDefault turns missing frais into 0, so this line is always present
                // within the block.
                zoneInformationContenu.Normal(InformationsBienResource.FraisNonTaxe, demande.Bien.FraisNonTaxes.GetValueOrDefault(), InformationsBienResource.Device);
                if (demande.Bien.AModeleReferentiel && !this.ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele))
                {
                    // Uses the same referential-model test as the model line above, so the KTMA
                    // line appears exactly when the referential model label does.
                    zoneInformationContenu.Normal(InformationsBienResource.KTMA, demande.Bien.Modele.KilometrageTechniqueMaximumAutorise);
                }
                else
                {
                    zoneInformationContenu.Normal(String.Empty);
                }
            }
            else
            {
                zoneInformationContenu.Normal(String.Empty);
                zoneInformationContenu.Normal(String.Empty);
                zoneInformationContenu.Normal(String.Empty);
                zoneInformationContenu.Normal(String.Empty);
            }

            // The mileage line is added only when EstOccassion is true; otherwise the zone ends
            // after the price block.
            if (this.ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                zoneInformationContenu.Normal(InformationsBienResource.Kilometrage, demande.Bien.KilometrageCompteur);
            }

            // Envoyer au shell.
            this.ShellViewModel.GestionZoneInformations2(zoneInformationContenu);
        }

        private void RafraichirZoneInformationsApporteur(IDemande demande)
        {
            this.ShellViewModel.GestionZoneInformationsApporteur(demande.Apporteur);
        }

        private void RafraichirZoneLogo(IDemande demande)
        {
            // Each early return skips GestionZoneLogoDefinit: no demande, no société de gestion,
            // or an apporteur flagged EstApporteurNonAssocieReseauMarque.
            if (demande == null)
            {
                return;
            }

            if (demande.MetaDonneesSocieteGestion == null || !demande.MetaDonneesSocieteGestion.ASocieteGestion)
            {
                return;
            }

            if (demande.MetaDonneesReseau.EstApporteurNonAssocieReseauMarque)
            {
                return;
            }

            string code = demande.MetaDonneesSocieteGestion.SocieteGestion.Code;
            // Without a réseau, the network code is passed as an empty string alongside the
            // société de gestion code.
            string codeReseau = demande.MetaDonneesReseau.Reseau != null ? demande.MetaDonneesReseau.Reseau.Code : String.Empty;

            this.ShellViewModel.GestionZoneLogoDefinit(code, codeReseau);
        }

        /// <summary>
        /// Rafraichit les zones dans le shell.
        /// </summary>
        protected void RafraichirZones()
        {
            // Entry point for derived screens: it does nothing without an affaire, and otherwise
            // refreshes the zones from the manager's current demande.
            if (!this.AGestionnaireAffaireEnCours)
            {
                return;
            }

            var demande = this.GestionnaireAffaireEnCours.Demande;
            this.RafraichirZones(demande);
        }

        /// <summary>
        /// Méthode de rafraichissement des informations des zones.
        /// </summary>
        /// <param name="demande">Le contexte.</param>
        private void RafraichirZones(IDemande demande)
        {
            // Refreshes information zone 1, zone 2, the logo and then the apporteur.
            // CompleteViewModel calls this with its context right after the custom hook.
            this.RafraichirZoneInformations1(demande);
            this.RafraichirZoneInformations2(demande);
            this.RafraichirZoneLogo(demande);

            this.RafraichirZoneInformationsApporteur(demande);
        }

        void ITelefiZoneNavigationAction.Sauvegarder()
        {
            // Routes through SauvegardeTarification, so the mode-based choice between
            // Portefeuille01 and Accueil applies here too.
            this.SauvegardeTarification();
        }

        void IContextAwareViewModel.SetContext(object context)
        {
            // Le context sera mise à jour pendant le LoadModule global dans le ViewModelManager.
        }
        #endregion
    }
}
