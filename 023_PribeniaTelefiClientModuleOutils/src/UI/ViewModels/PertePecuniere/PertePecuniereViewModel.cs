using System;
using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.PertePecuniere;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;

using Caliburn.PresentationFramework.Actions;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.PertePecuniere;

/// <summary>
/// ViewModel PertePecuniere
/// </summary>
[InversionOfControlComponent(componentServiceType: ComponentServiceType.ManagedSingleton)]
public class PertePecuniereViewModel : OutilsAideVenteViewModelDemonstrationBase<PertePecuniereModel>, IContextAwareViewModel
{
    #region Variables membres

    /// <summary>
    /// RéférentielRepository
    /// </summary>
    private readonly IReferentielRepository ReferentielRepository;

    private readonly IShellViewModel ShellViewModel;

    /// <summary>
    /// SimulateurPertePecuniere
    /// </summary>
    private readonly SimulateurPertePecuniere SimulateurPertePecuniere;

    /// <summary>
    /// Variable membre : montre les informations relatif au sinistre
    /// </summary>
    private bool _afficherInformationSinistre;

    /// <summary>
    /// EtapesActive
    /// </summary>
    private bool _etapesActive;

    /// <summary>
    /// Variable membre : montre les étapes de simulation aprés sinistre
    /// </summary>
    private bool _etapesApresSinistreActive;

    /// <summary>
    /// LibellesEtape
    /// </summary>
    private Dictionary<SimulateurPertePecuniere.SimulateurPertePecuniereEtape, string> _libellesEtape;

    private bool EstEnErreur;

    /// <summary>
    /// IsFirstLoad
    /// </summary>
    private bool IsFirstLoad;

    #endregion

    #region Construction

    /// <summary>
    /// Construis la classe avec les informations en paramètres
    /// </summary>
    /// <param name="serviceLocator">Localisateur de services</param>
    /// <param name="generalRescueProvider"></param>
    /// <param name="montageDossierContext">montageDossierContext</param>
    /// <param name="montageDossierViewModelCustomShutdown"></param>
    /// <param name="shellViewModel">shellViewModel</param>
    /// <param name="referentielRepository"></param>
    /// <param name="simulateurPertePecuniere">simulateurPertePecuniere</param>
    public PertePecuniereViewModel(IServiceLocator serviceLocator,
                                   ITelefiGeneralRescueProvider generalRescueProvider,
                                   IMontageDossierContext montageDossierContext,
                                   IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
                                   IShellViewModel shellViewModel,
                                   IReferentielRepository referentielRepository,
                                   SimulateurPertePecuniere simulateurPertePecuniere)
        : base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown, false)
    {
        if (referentielRepository is null)
        {
            throw new ArgumentNullException(nameof(referentielRepository));
        }

        if (shellViewModel is null)
        {
            throw new ArgumentNullException(nameof(shellViewModel));
        }

        if (simulateurPertePecuniere is null)
        {
            throw new ArgumentNullException(nameof(simulateurPertePecuniere));
        }

        this.ShellViewModel = shellViewModel;
        this.ReferentielRepository = referentielRepository;
        this.SimulateurPertePecuniere = simulateurPertePecuniere;
        // The simulator is loaded from the request in progress at construction, before any model
        // exists, and free navigation is off so steps follow in order.
        this.SimulateurPertePecuniere.InitialisationAvecDemandeEnCours();
        this.SimulateurPertePecuniere.NavigationLibre = false;
        this.BoutonContextuelGommerEstVisible = true;
        this.BoutonContextuelCalculerEstVisible = true;
        // Step labels are taken once from the simulator and are not refreshed afterwards.
        this.LibellesEtape = this.SimulateurPertePecuniere.GetAllLibelleEtape;
    }

    #endregion

    #region OnModelPropertyPropertyChanged

    /// <summary>
    /// They have changed
    /// </summary>
    protected override void OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
    {
        // A la premiere chargement pendant le backfill,, si l'on fait une navigation trop rapide l'IHM crash
        if (this.IsFirstLoad)
        {
            return;
        }

        // Only these five inputs are pushed to the simulator; any other property change just
        // refreshes PeutCalculer.
        if (e.PropertyName.Equals("MontantPrixAchat") ||
            e.PropertyName.Equals("MontantApport") ||
            e.PropertyName.Equals("Duree") ||
            e.PropertyName.Equals("EvenementApresXMois") ||
            e.PropertyName.Equals("MontantFranchise"))
        {
            this.SimulateurPertePecuniere.ModificationInformationSaisie(this.Model.MontantPrixAchat,
                                                                        this.Model.MontantApport,
                                                                        this.Model.Duree,
                                                                        this.Model.EvenementApresXMois,
                                                                        this.Model.MontantFranchise);

            // The error state is copied from the simulator right after the inputs change, so
            // PeutCalculer and GestionErreurs see the current validity.
            this.EstEnErreur = this.SimulateurPertePecuniere.EstEnErreur;

            // Dans le cas où la saisie de devient plus valide, on masque les prorietés suivantes :
            // - EtapesActive
            // - Etape
            this.GestionErreurs();
        }

        this.NotifyOfPropertyChange(() => this.PeutCalculer);
    }

    #endregion

    #region OnLoad

    /// <summary>
    /// Permet de lancer la simulation depuis le calcul du prêt
    /// </summary>
    public void OnLoad()
    {
        if (this.Model is not null)
        {
            // IsFirstLoad is set before Calculer and cleared only after the mapping, so the model
            // changes made in between are skipped by OnModelPropertyChanged.
            this.IsFirstLoad = true;
            this.Calculer();
            this.MappingModelAvecSimulateur();
            this.IsFirstLoad = false;
        }
    }

    #endregion

    #region Propriétés liées à des champs

    /// <summary>
    /// AfficherInformationSinistre
    /// </summary>
    public bool AfficherInformationSinistre
    {
        get => this._afficherInformationSinistre;
        set
        {
            this._afficherInformationSinistre = value;
            this.NotifyOfPropertyChange(() => this.AfficherInformationSinistre);
        }
    }

    /// <summary>
    /// Etapes Active
    /// </summary>
    public bool EtapesActive
    {
        get => this._etapesActive;
        set
        {
            this._etapesActive = value;
            this.NotifyOfPropertyChange(() => this.EtapesActive);
        }
    }

    /// <summary>
    /// Etapes Apres Sinistre Active
    /// </summary>
    public bool EtapesApresSinistreActive
    {
        get => this._etapesApresSinistreActive;
        set
        {
            this._etapesApresSinistreActive = value;
            this.NotifyOfPropertyChange(() => this.EtapesApresSinistreActive);
        }
    }

    /// <summary>
    /// LibellesEtape
    /// </summary>
    public Dictionary<SimulateurPertePecuniere.SimulateurPertePecuniereEtape, string> LibellesEtape
    {
        get => this._libellesEtape;
        set
        {
            this._libellesEtape = value;
            this.NotifyOfPropertyChange(() => this.LibellesEtape);
        }
    }

    /// <summary>
    /// Needs a positive purchase price and duration and no error reported by the simulator; the
    /// down payment and deductible may be zero.
    /// </summary>
    public bool PeutCalculer =>
        this.Model is not null &&
        this.Model.MontantPrixAchat > 0 &&
        this.Model.Duree > 0 &&
        !this.EstEnErreur;

    #endregion

    #region Actions

    /// <summary>
    /// Lance la simulation de perte pécuniaire
    /// </summary>
    [AsyncAction(BlockInteraction = true)]
    public void Calculer()
    {
        this.SimulateurPertePecuniere.LancerSimulation();

        // After every simulation the model is refreshed from the simulator, which holds the inputs
        // and results.
        this.MappingModelAvecSimulateur();
    }

    /// <summary>
    /// Choix d'une étape via la liste d'étape
    /// </summary>
    /// <param name="numeroEtape">numeroEtape</param>
    public void ChoixEtape(int numeroEtape)
    {
        // Picking the current step does nothing; any other step turns on free navigation and
        // reruns the simulation toward that step.
        if (numeroEtape != (int)this.SimulateurPertePecuniere.Etape)
        {
            this.SimulateurPertePecuniere.SetEtapeDestination(numeroEtape);
            this.SimulateurPertePecuniere.NavigationLibre = true;
            this.Calculer();
        }
    }

    /// <summary>
    /// Permet de lancer les calculs via les gestures clavier
    /// </summary>
    public override void GestureKeyCalculer()
    {
        if (this.PeutCalculer)
        {
            this.Calculer();
        }
    }

    /// <summary>
    /// Permet de remettre à zero l'ensemble des zones de saisie et de réinitialiser les informations
    /// </summary>
    [AsyncAction(BlockInteraction = true)]
    public void Gommer()
    {
        // Initialisation also runs inside ReinitialisationSimulateur; the shell is then told to
        // clear its error notifications and recheck navigation, since the step is back at Etape0.
        this.SimulateurPertePecuniere.Initialisation();
        this.ReinitialisationSimulateur();

        this.ShellViewModel.GestionZoneNotificationVideErreurs();
        this.ShellViewModel.NotifyNavigationPossibilityChange();
    }

    #endregion

    #region Private Methode

    /// <summary>
    /// Permet de gérer la masquage des étapes de simulation
    /// </summary>
    private void GestionErreurs()
    {
        if (this.EstEnErreur)
        {
            // On invalid input the steps are hidden and the results emptied, so no figures are
            // shown for inputs the simulator rejects.
            this.EtapesActive = false;
            this.Model.EtapeIndex = 0;
            this.Model.Simulations = new();
        }
    }

    #endregion

    #region GetInitialModel

    /// <summary>
    /// Function mère pour la récupération de la 'Model' à affecter à la view.
    /// </summary>
    /// <returns>Model/ViewModel à affecter à la view.</returns>
    protected override PertePecuniereModel GetInitialModel()
    {
        return new PertePecuniereModel();
    }

    #endregion

    #region IContextAwareViewModel interface

    /// <summary>
    /// GetContext
    /// </summary>
    /// <returns>retourne le simulateur servant de context</returns>
    object IContextAwareViewModel.GetContext()
    {
        // The simulator itself serves as this screen's context.
        return this.SimulateurPertePecuniere;
    }

    /// <summary>
    /// SetContext
    /// </summary>
    /// <param name="context">context</param>
    void IContextAwareViewModel.SetContext(object context)
    {
        // Rien à faire.
    }

    #endregion IContextAwareViewModel interface

    /// <summary>
    /// Reporte les informations du simulateur sur le model
    /// </summary>
    private void MappingModelAvecSimulateur()
    {
        // Affectation de l'etape du simulateur sur le model pour la validation des etpaes wizard
        this.Model.Etape = this.SimulateurPertePecuniere.Etape;

        // Map les resultat du simulateur directement avec le model
        this.Model.Simulations = this.SimulateurPertePecuniere.Simulations;

        // Affectation des variables saisies vers le model pour affichage
        this.Model.MontantApport = this.SimulateurPertePecuniere.MontantApport;
        this.Model.MontantFranchise = this.SimulateurPertePecuniere.MontantFranchise;
        this.Model.MontantPrixAchat = this.SimulateurPertePecuniere.MontantPrixAchat;
        this.Model.Duree = this.SimulateurPertePecuniere.Duree;
        // A simulator value of zero months is shown as 18, the same default that
        // ReinitialisationSimulateur uses.
        this.Model.EvenementApresXMois = this.SimulateurPertePecuniere.EvenementApresXMois == 0 ? 18 : this.SimulateurPertePecuniere.EvenementApresXMois;
        // The displayed index is twice the simulator's step index; for example, simulator index 2
        // gives 4. ReinitialisationSimulateur uses the same doubling.
        this.Model.EtapeIndex = this.SimulateurPertePecuniere.EtapeIndex * 2;
        this.Model.PlageDureePolitiquePrix = this.SimulateurPertePecuniere.PlageDureePolitiquePrix;
        this.Model.Simulations = this.SimulateurPertePecuniere.Simulations;
        // The error state is read after the inputs are copied back, because those assignments may
        // trigger OnModelPropertyChanged outside the first load.
        this.EstEnErreur = this.SimulateurPertePecuniere.EstEnErreur;

        // Gestion de l'etape d'affichage
        this.EtapesActive = this.PeutCalculer && !this.EstEnErreur;

        this.AfficherInformationSinistre = true;

        // The after-claim steps are shown for any month value of zero or more; with the 18 default
        // they are shown.
        this.EtapesApresSinistreActive = this.Model.EvenementApresXMois >= 0;
    }

    /// <summary>
    /// Indique si on peut aller à l'écran précédent
    /// </summary>
    /// <returns>true si on peut aller à l'écran précédent</returns>
    protected override bool PeutAllerAEcranPrecedent()
    {
        // Going back is allowed only after Etape1 and only while the simulator reports no error.
        return this.SimulateurPertePecuniere.Etape > SimulateurPertePecuniere.SimulateurPertePecuniereEtape.Etape1 && !this.SimulateurPertePecuniere.EstEnErreur;
    }

    /// <summary>
    /// Indique si on peut aller à l'écran suivant
    /// </summary>
    /// <returns>true si on peut aller à l'écran suivant</returns>
    protected override bool PeutAllerAEcranSuivant()
    {
        // Going forward stops at Etape5 and is blocked while the simulator reports an error.
        return this.SimulateurPertePecuniere.Etape < SimulateurPertePecuniere.SimulateurPertePecuniereEtape.Etape5 && !this.SimulateurPertePecuniere.EstEnErreur;
    }

    /// <summary>
    /// Réinitialisation du simulateur puis des Model dans le ViewModel
    /// </summary>
    protected override void ReinitialisationSimulateur()
    {
        this.SimulateurPertePecuniere.Initialisation();

        // Messing des Modèles liant la Vue
        this.Model.Etape = SimulateurPertePecuniere.SimulateurPertePecuniereEtape.Etape0;
        this.Model.Simulations = this.SimulateurPertePecuniere.Simulations;

        // Affectation des variables saisies vers le model pour affichage
        this.Model.MontantApport = 0;
        this.Model.MontantFranchise = 0;
        this.Model.MontantPrixAchat = 0;
        this.Model.Duree = 0;
        this.Model.EvenementApresXMois = 18;
        // Etape0 gives an index of 0 under the same doubling used when mapping.
        this.Model.EtapeIndex = (int)this.Model.Etape * 2;

        this.Model.Simulations = this.SimulateurPertePecuniere.Simulations;

        // Variables d'affichage
        this.EstEnErreur = this.SimulateurPertePecuniere.EstEnErreur;
        // With the price and duration reset to zero, PeutCalculer is false, so the steps are
        // hidden after a reset.
        this.EtapesActive = this.PeutCalculer && !this.EstEnErreur;
    }
}
