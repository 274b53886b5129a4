namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.GarantieValeurAchat
{
    #region NameSpace

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Actions;

    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.GarantieValeurAchat;

    using static Pribenia.Telefi.Client.Module.OutilsAideVente.Services.SimulateurGarantieValeurAchat;

    #endregion NameSpace

    /// <summary>
    /// ViewModel de la vue GarantieValeurAchatView.
    /// </summary>
    [InversionOfControlComponent]
    public class GarantieValeurAchatViewModel :
        OutilsAideVenteViewModelDemonstrationBase<GarantieValeurAchatModel>,
        IContextAwareViewModel
    {
        /// <summary>
        /// Supplies nothing to this class beyond the null check; the constructor stores it and no
        /// shown member reads it.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Told after every mapping that the previous/next possibilities may have changed.
        /// </summary>
        private readonly IShellViewModel ShellViewModel;

        /// <summary>
        /// Holds the state of the simulation; the model is only a copy refreshed from it by
        /// MappingModelAvecSimulateur.
        /// </summary>
        private readonly SimulateurGarantieValeurAchat SimulateurGarantieValeurAchat;

        /// <summary>
        /// valeur du champ metier.
        /// </summary>
        private bool _afficherAssuranceAntiDecote;

        /// <summary>
        /// valeur du champ metier.
        /// </summary>
        private bool _afficherInformationSinistre;

        /// <summary>
        /// valeur du champ metier.
        /// </summary>
        private bool _afficherRemboursementGva;

        /// <summary>
        /// valeur du champ metier.
        /// </summary>
        private bool _estMarcheMoto;

        /// <summary>
        /// valeur du champ metier.
        /// </summary>
        private bool _estMarcheLoisir;

        /// <summary>
        /// valeur du champ metier.
        /// </summary>
        private bool _etapesActive;

        /// <summary>
        /// Set true only when the month of the event is greater than zero, so steps after the loss
        /// stay disabled until it is entered.
        /// </summary>
        private bool _etapesApresSinistreActive;

        /// <summary>
        /// valeur du champ metier.
        /// </summary>
        private Dictionary<SimulateurGarantieValeurAchatEtape, string> _libellesEtape;

        /// <summary>
        /// Valeur du champ.
        /// </summary>
        private Range<int> _plageDureePolitiquePrix;
        /// <summary>
        /// Indique qu'une erreur bloquante s'est produite durant le process
        /// </summary>
        private bool EstEnErreur;
        /// <summary>
        /// boolean indiquant si c'est le chargement de la page en cours
        /// </summary>
        private bool IsFirstLoad;

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="GarantieValeurAchatViewModel"/>.
        /// </summary>
        /// <param name="serviceLocator"> Service locator. </param>
        /// <param name="generalRescueProvider"> Fournisseur général de secours. </param>
        /// <param name="montageDossierContext"> Le montage dossier context. </param>
        /// <param name="montageDossierViewModelCustomShutdown"> Le montage dossier view model custom shutdown. </param>
        /// <param name="shellViewModel"> Le shell view model. </param>
        /// <param name="referentielRepository"> Référenciel. </param>
        /// <param name="simulateurGarantieValeurAchat"> Simulateur GVA.</param>
        public GarantieValeurAchatViewModel(IServiceLocator serviceLocator, ITelefiGeneralRescueProvider generalRescueProvider, IMontageDossierContext montageDossierContext, IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown, IShellViewModel shellViewModel, IReferentielRepository referentielRepository, SimulateurGarantieValeurAchat simulateurGarantieValeurAchat)
            : base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown, false)
        {
            // The three dependencies this class adds are checked before any is used, since the
            // constructor calls the simulator at once.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (shellViewModel == null)
            {
                throw new ArgumentNullException("shellViewModel");
            }

            if (simulateurGarantieValeurAchat == null)
            {
                throw new ArgumentNullException("simulateurGarantieValeurAchat");
            }

            this.ShellViewModel = shellViewModel;
            this.ReferentielRepository = referentielRepository;
            this.SimulateurGarantieValeurAchat = simulateurGarantieValeurAchat;
            // Loads the simulator from the current request before its market flags, duration range
            // and step labels are copied just below.
            this.SimulateurGarantieValeurAchat.InitialisationAvecDemandeEnCours();
            // Starts in guided mode; ChoixEtape switches it to free navigation once the user picks
            // a step directly.
            this.SimulateurGarantieValeurAchat.NavigationLibre = false;
            this.BoutonContextuelCalculerEstVisible = true;
            this.BoutonContextuelGommerEstVisible = true;
            // These values are read once here; only LibellesEtape is refreshed again on each
            // mapping.
            this.EstMarcheMoto = this.SimulateurGarantieValeurAchat.EstMarcheMoto;
            this.EstMarcheLoisir = this.SimulateurGarantieValeurAchat.EstMarcheLoisir;
            this.PlageDureePolitiquePrix = this.SimulateurGarantieValeurAchat.PlageDureePolitiquePrix;
            this.LibellesEtape = this.SimulateurGarantieValeurAchat.ListLibellesEtape;
        }
        /// <summary>
        /// Does nothing without a model. IsFirstLoad keeps the model writes done by Calculer and
        /// the mapping from looping back through OnModelPropertyChanged into the simulator.
        /// </summary>
        public void OnLoad()
        {
            if (this.Model != null)
            {
                this.IsFirstLoad = true;
                this.Calculer();
                // Maps a second time so the model reflects the simulator even when PeutCalculer is
                // false and Calculer only mapped once before deciding.
                this.MappingModelAvecSimulateur();
                this.IsFirstLoad = false;
            }
        }
        /// <summary>
        /// Déclenche quand une propriété du model a changé.
        /// </summary>
        /// <param name="sender"> L'expéditeur. </param>
        /// <param name="e"> Nom de la propriété qui changée. </param>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Model writes made while the simulator is being copied in, during loading or erasing,
            // must not be fed back as user input.
            if (IsFirstLoad)
            {
                return;
            }
            // Only these seven input fields reach the simulator; changes to results, labels or
            // flags are ignored here.
            if (e.PropertyName.Equals(PropertyExtractor.ExtractPropertyName<GarantieValeurAchatModel>(m => m.Etape)) // Etape selection
                || e.PropertyName.Equals(PropertyExtractor.ExtractPropertyName<GarantieValeurAchatModel>(m => m.Duree))   // Duree prix revente
                || e.PropertyName.Equals(PropertyExtractor.ExtractPropertyName<GarantieValeurAchatModel>(m => m.EvementApresXMois)) // mois evenement sinistre ou panne
                || e.PropertyName.Equals(PropertyExtractor.ExtractPropertyName<GarantieValeurAchatModel>(m => m.MontantPrixAchat)) // Prix achat par l'assuré
                || e.PropertyName.Equals(PropertyExtractor.ExtractPropertyName<GarantieValeurAchatModel>(m => m.MontantFranchiseAssureur))
                || e.PropertyName.Equals(PropertyExtractor.ExtractPropertyName<GarantieValeurAchatModel>(m => m.MontantCredit))
                || e.PropertyName.Equals(PropertyExtractor.ExtractPropertyName<GarantieValeurAchatModel>(m => m.DureeGvaSelectionne)))
            {
                // Passes all inputs at once, so the simulator always sees a consistent set even
                // though only one field changed.
                this.SimulateurGarantieValeurAchat.ModificationInformationSaisie(this.Model.MontantPrixAchat, this.Model.MontantCredit, this.Model.Duree, this.Model.EvementApresXMois, this.Model.MontantFranchiseAssureur, this.Model.DureeGvaSelectionne);
                // The error flag is copied before GestionErreurs, which reads it to clear the
                // charts.
                this.EstEnErreur = this.SimulateurGarantieValeurAchat.EstEnErreur;
                this.GestionErreurs();
            }
        }

        /// <summary>
        /// Propriété metier: AfficherAssuranceAntiDecote.
        /// </summary>
        public bool AfficherAssuranceAntiDecote
        {
            get
            {
                return _afficherAssuranceAntiDecote;
            }
            set
            {
                _afficherAssuranceAntiDecote = value;
                NotifyOfPropertyChange(() => AfficherAssuranceAntiDecote);
            }
        }

        /// <summary>
        /// Propriété metier: Affichage des items d'information de la demande après sinistre.
        /// </summary>
        public bool AfficherInformationSinistre
        {
            get
            {
                return _afficherInformationSinistre;
            }
            set
            {
                this._afficherInformationSinistre = value;
                this.NotifyOfPropertyChange(() => this.AfficherInformationSinistre);
            }
        }

        /// <summary>
        /// Propriété metier: Remboursement GVA ?.
        /// </summary>
        public bool AfficherRemboursementGva
        {
            get
            {
                return _afficherRemboursementGva;
            }
            set
            {
                this._afficherRemboursementGva = value;
                this.NotifyOfPropertyChange(() => this.AfficherRemboursementGva);
            }
        }

        /// <summary>
        /// Propriété metier: Est un dossier Moto.
        /// </summary>
        public bool EstMarcheMoto
        {
            get
            {
                return _estMarcheMoto;
            }
            set
            {
                this._estMarcheMoto = value;
                this.NotifyOfPropertyChange(() => this.EstMarcheMoto);
            }
        }

        /// <summary>
        /// Propriété metier : Est un dossier Loisir.
        /// </summary>
        public bool EstMarcheLoisir
        {
            get
            {
                return this._estMarcheLoisir;
            }
            set
            {
                this._estMarcheLoisir = value;
                this.NotifyOfPropertyChange(() => this.EstMarcheLoisir);
            }
        }

        /// <summary>
        /// Propriété qui dit si on active les boutons suivant et Simuler
        /// </summary>
        public bool EtapesActive
        {
            get
            {
                return this._etapesActive;
            }
            set
            {
                this._etapesActive = value;
                this.NotifyOfPropertyChange(()=> this.EtapesActive);
            }
        }

        /// <summary>
        /// Flag qui indique que le mois de l'evenement est renseigné
        /// </summary>
        public bool EtapesApresSinistreActive
        {
            get => this._etapesApresSinistreActive;
            set
            {
                this._etapesApresSinistreActive = value;
                this.NotifyOfPropertyChange(() => EtapesApresSinistreActive);
            }
        }

        /// <summary>
        /// Propriété metier: libelles etape graphique.
        /// </summary>
        public Dictionary<SimulateurGarantieValeurAchatEtape, string> LibellesEtape
        {
            get
            {
                return this._libellesEtape;
            }
            set
            {
                this._libellesEtape = value;
                this.NotifyOfPropertyChange(() => this.LibellesEtape);
            }
        }

        /// <summary>
        /// E_ON_2017_0117_046
        /// Le simulateur peut calculer seulement si prix achat > 0, montant > 0 et duree > 0
        /// </summary>
        public bool PeutCalculer
        {
            get
            {
                // All three must be strictly positive; zero or a negative value on any of them
                // blocks the calculation, the steps and the keyboard shortcut.
                return this.Model != null && this.Model.MontantPrixAchat > 0 && this.Model.MontantCredit > 0 && this.Model.Duree > 0;
            }
        }

        /// <summary>
        /// Propriété metier: Range of Politique Prix.
        /// </summary>
        public Range<int> PlageDureePolitiquePrix
        {
            get
            {
                return this._plageDureePolitiquePrix;
            }
            set
            {
                this._plageDureePolitiquePrix = value;
                this.NotifyOfPropertyChange(() => this.PlageDureePolitiquePrix);
            }
        }

        /// <summary>
        /// Blocks user interaction while it runs, so a second click cannot start a calculation
        /// before the first ends.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void Calculer()
        {
            // Maps first so the PeutCalculer test below reads the simulator's current values and
            // not stale model values.
            this.MappingModelAvecSimulateur();
            if (this.PeutCalculer)
            {
                this.SimulateurGarantieValeurAchat.LancerSimulationGVA();
                // A new calculation hides the payout panel; ShowRemboursement reopens it only at
                // Etape8.
                this.AfficherRemboursementGva = false;
                this.MappingModelAvecSimulateur();
            }
        }

        /// <summary>
        /// Navigue seulement si l'etape n'est pas en cours et que les informations sont bien remplis.
        /// </summary>
        /// <param name="numeroEtape"> Numéro de l'étape. </param>
        public void ChoixEtape(int numeroEtape)
        {
            // Clicking the step already shown does nothing, so no recalculation happens.
            if (numeroEtape != (int)this.SimulateurGarantieValeurAchat.Etape)
            {
                this.SimulateurGarantieValeurAchat.SetEtapeDestination(numeroEtape);
                // Leaves guided mode for the rest of the session; only the constructor sets it
                // back to false here.
                this.SimulateurGarantieValeurAchat.NavigationLibre = true;
                this.Calculer();
            }
        }

        /// <summary>
        ///  Gestion du raccourci clavier de calcul
        /// </summary>
        public override void GestureKeyCalculer()
        {
            // Same test as the button, so the shortcut never starts a calculation the screen would
            // refuse.
            if (this.PeutCalculer)
            {
                this.Calculer();
            }
        }

        /// <summary>
        /// Reset of the screen: the simulator is reinitialised, then copied into the model with
        /// IsFirstLoad set so those writes are not sent back as input.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void Gommer()
        {
            this.IsFirstLoad = true;
            this.AfficherRemboursementGva = false; //ON cache le rboursement GVA
            this.SimulateurGarantieValeurAchat.Initialisation();
            this.MappingModelAvecSimulateur();
            this.IsFirstLoad = false;
        }

        /// <summary>
        /// Les clients souhaitent accèder directement au remboursement de la GVA sans refaire le process. 
        /// On le permet juste après avoir terminer le process.
        /// </summary>
        public void ShowRemboursement()
        {
            // Toggles the panel at Etape8; at any other step it is always forced to hidden.
            this.AfficherRemboursementGva = this.Model.Etape == SimulateurGarantieValeurAchatEtape.Etape8 && !AfficherRemboursementGva;
        }

        /// <summary>
        /// Gestion du message d'erreur et la footbar
        /// </summary>
        private void GestionErreurs()
        {
            // On error the charts are emptied and the step index reset to 0; nothing is cleared
            // when there is no error.
            if (this.EstEnErreur)
            {
                EtapesActive = false;
                this.Model.EtapeIndex = 0;
                // New empty collections are assigned rather than cleared, so collections shared
                // with the simulator are left intact.
                this.Model.Simulations = new BindableCollection<LegendAndGroupStackBar>();
                this.Model.SimulationFinalGarantieValeurAchat = new BindableCollection<LegendAndGroupStackBar>();
                this.Model.Scenarios = new BindableCollection<LegendAndGroupStackBar>();
                this.Model.ShowRemboursementActive = false;
            }
        }
        #region Implementation GarantieValeurAchatViewModel
        /// <summary>
        /// Récupère la Valeur initiale du Model
        /// </summary>
        /// <returns> Un modèle de donnees recant tout les elements pret pour affichage. </returns>
        protected override GarantieValeurAchatModel GetInitialModel()
        {
            return new GarantieValeurAchatModel();
        }
        #endregion

        /// <summary>
        /// The simulator itself is the context handed out; SetContext ignores what it receives.
        /// </summary>
        object IContextAwareViewModel.GetContext()
        {
            return SimulateurGarantieValeurAchat;
        }

        void IContextAwareViewModel.SetContext(object context)
        {
        }

        /// <summary>
        /// Mapping avec le simulateur
        /// </summary>
        private void MappingModelAvecSimulateur()
        {
            // The model's purchase price is filled from the simulator's MontantPrixVente.
            this.Model.MontantPrixAchat = this.SimulateurGarantieValeurAchat.MontantPrixVente;
            this.Model.MontantCredit = this.SimulateurGarantieValeurAchat.MontantCredit;
            this.Model.Duree = this.SimulateurGarantieValeurAchat.Duree;
            this.Model.EvementApresXMois = this.SimulateurGarantieValeurAchat.SinistreApresXMois;
            this.Model.MontantFranchiseAssureur = this.SimulateurGarantieValeurAchat.MontantFranchise;

            // Collections are assigned by reference, so the model shows the simulator's own
            // instances.
            this.Model.Simulations = this.SimulateurGarantieValeurAchat.Simulations;
            this.Model.SimulationFinalGarantieValeurAchat = this.SimulateurGarantieValeurAchat.SimulationFinalGarantieValeurAchat;
            this.Model.Scenarios = this.SimulateurGarantieValeurAchat.Scenarios;
            this.Model.Etape = this.SimulateurGarantieValeurAchat.Etape;
            this.AfficherInformationSinistre = true;
            // The insurance panel is shown only for the motorcycle market and only past Etape4.
            this.AfficherAssuranceAntiDecote = this.AfficherInformationSinistre && this.SimulateurGarantieValeurAchat.EstMarcheMoto && this.SimulateurGarantieValeurAchat.Etape > SimulateurGarantieValeurAchatEtape.Etape4;

            this.Model.Etape = SimulateurGarantieValeurAchat.Etape;
            // Doubled because the view's index counts positions twice as fine as the simulator's
            // steps, e.g. step index 3 gives 6.
            this.Model.EtapeIndex = SimulateurGarantieValeurAchat.EtapeIndex * 2;
            this.EtapesActive = PeutCalculer;
            this.EtapesApresSinistreActive = this.Model.EvementApresXMois > 0;
            this.Model.TypesGva = SimulateurGarantieValeurAchat.TypesGva;

            this.Model.DureeGvaSelectionne = SimulateurGarantieValeurAchat.GvaXAnnee;
            this.Model.MontantRemboursementGva = SimulateurGarantieValeurAchat.MontantRemboursementGVA;
            // The payout button is offered only at the last step and only if the last input check
            // raised no error.
            this.Model.ShowRemboursementActive = this.Model.Etape == SimulateurGarantieValeurAchatEtape.Etape8 && !EstEnErreur;
            LibellesEtape = SimulateurGarantieValeurAchat.ListLibellesEtape;
            // Called last so the shell evaluates previous/next against the step just mapped.
            ShellViewModel.NotifyNavigationPossibilityChange();
        }

        /// <summary>
        /// Back is possible from every step but the first, forward from every step but Etape8.
        /// </summary>
        protected override bool PeutAllerAEcranPrecedent() =>
            SimulateurGarantieValeurAchat.Etape > SimulateurGarantieValeurAchatEtape.Etape1;

        protected override bool PeutAllerAEcranSuivant() =>
            SimulateurGarantieValeurAchat.Etape < SimulateurGarantieValeurAchatEtape.Etape8;

        protected override void ReinitialisationSimulateur()
        {
            this.SimulateurGarantieValeurAchat.Initialisation();
        }
    }
}
