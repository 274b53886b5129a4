using System;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.RecherchePrixAchat;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.RecherchePrixAchat;

/// <summary>
/// ViewModel RecherchePrixAchat
/// </summary>
[InversionOfControlComponent(componentServiceType: ComponentServiceType.ManagedSingleton)]
public class RecherchePrixAchatViewModel : OutilsAideVenteViewModelBase<RecherchePrixAchatModel>
{
    #region Variables membres

    /// <summary>
    /// RéférentielRepository
    /// </summary>
    private readonly IReferentielRepository ReferentielRepository;

    /// <summary>
    /// Used to start and stop the waiting screen around the calculation.
    /// </summary>
    private readonly IShellViewModel ShellViewModel;

    private readonly SimulateurRecherchePrixAchat SimulateurRecherchePrixAchat;

    /// <summary>
    /// Variable membre : Permet d'identifier si nous possédons une simulation
    /// </summary>
    private bool _possedeUneSimulation;

    /// <summary>
    /// ListChoixIsCool
    /// </summary>
    private BindableCollection<Pair<bool, string>> _ListChoixIsCool;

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
    /// <param name="simulateurRecherchePrixAchat">simulateurRecherchePrixAchat</param>
    public RecherchePrixAchatViewModel(IServiceLocator serviceLocator,
                                       ITelefiGeneralRescueProvider generalRescueProvider,
                                       IMontageDossierContext montageDossierContext,
                                       IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
                                       IShellViewModel shellViewModel,
                                       IReferentielRepository referentielRepository,
                                       SimulateurRecherchePrixAchat simulateurRecherchePrixAchat)
        : base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown)
    {
        // Null dependencies are rejected at construction, so later calls can use these fields
        // without checks.
        if (referentielRepository is null)
        {
            throw new ArgumentNullException(nameof(referentielRepository));
        }

        if (shellViewModel is null)
        {
            throw new ArgumentNullException(nameof(shellViewModel));
        }

        if (simulateurRecherchePrixAchat is null)
        {
            throw new ArgumentNullException(nameof(simulateurRecherchePrixAchat));
        }

        this.ShellViewModel = shellViewModel;
        this.ReferentielRepository = referentielRepository;
        this.SimulateurRecherchePrixAchat = simulateurRecherchePrixAchat;
        this.BoutonContextuelCalculerEstVisible = true;
        this.BoutonContextuelGommerEstVisible = true;
    }

    #endregion

    #region OnModelPropertyPropertyChanged

    /// <summary>
    /// They have changed
    /// </summary>
    protected override void OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Every model change can alter the desired monthly payment, so PeutCalculer is
        // re-announced to keep the calculate action enabled or disabled in step with the input.
        this.NotifyOfPropertyChange(() => this.PeutCalculer);
    }

    #endregion

    #region Propriétés liées à des champs

    /// <summary>
    /// Permet de savoir si on peut calculer
    /// </summary>
    public bool PeutCalculer => this.Model is not null && this.Model.MensualiteSouhaitee > 0;

    /// <summary>
    /// Liste des choix IsCool proposés à la saisie
    /// </summary>
    public BindableCollection<Pair<bool, string>> ListChoixIsCool
    {
        get => this._ListChoixIsCool;
        set
        {
            this._ListChoixIsCool = value;
            this.NotifyOfPropertyChange(() => this.ListChoixIsCool);
        }
    }

    /// <summary>
    /// Permet de connaitre si les informations recueillit possedeent une simulation
    /// </summary>
    public bool PossedeUneSimulation
    {
        get => this._possedeUneSimulation;
        set
        {
            this._possedeUneSimulation = value;
            this.NotifyOfPropertyChange(() => this.PossedeUneSimulation);
        }
    }

    #endregion

    #region Actions

    /// <summary>
    /// Prend les informations, met à jour les informations des statistiques, effectue les calculs et met à jour les informations de tarification.
    /// </summary>
    [AsyncAction(BlockInteraction = true)]
    public void Calculer()
    {
        if (this.PeutCalculer)
        {
            try
            {
                // The waiting screen is stopped in the finally block, so it is taken down even
                // when the simulation throws.
                this.ShellViewModel.EcranAttenteDemarrer();

                // The simulator receives the inputs and builds the points before the result flag
                // is set, so the screen never shows a simulation that has no inputs behind it.
                this.TryGetPrixAchatPoints();
                this.PossedeUneSimulation = true;

                // Re-raises change notifications for the entered amounts after the points are
                // replaced, so fields bound to them refresh with the new result.
                this.ForceRafraichissementEcran();
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }
    }

    /// <inheritdoc cref="OutilsAideVenteViewModelBase{TModel}.GestureKeyCalculer"/>
    public override void GestureKeyCalculer()
    {
        // The keyboard shortcut goes through the same guard as the button, so a zero or negative
        // monthly payment never reaches the simulator.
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
        // Setting the monthly payment to zero makes PeutCalculer false until a new positive amount
        // is typed.
        this.Model.MensualiteSouhaitee = 0;
        // The point list is replaced with an empty one rather than null, so views bound to it
        // still have a collection to show.
        this.Model.PrixAchatPoints = new();
        this.Model.Apport = 0;
        this.PossedeUneSimulation = false;
    }

    /// <summary>
    /// Récupère la list de point de la simulation de prix d'achat et l'assigne au model
    /// </summary>
    public void TryGetPrixAchatPoints()
    {
        if (this.PeutCalculer)
        {
            // Initialisation must run before GetPrixAchatPoints, because the simulator keeps the
            // down payment, monthly payment and IsCool choice between the two calls.
            this.SimulateurRecherchePrixAchat.Initialisation(this.Model.Apport, this.Model.MensualiteSouhaitee, this.Model.IsCool);
            this.Model.PrixAchatPoints = this.SimulateurRecherchePrixAchat.GetPrixAchatPoints();

            // A null or empty point list counts as no simulation.
            this.PossedeUneSimulation = this.Model.PrixAchatPoints is not null && this.Model.PrixAchatPoints.Count > 0;
        }
        else
        {
            // When calculation is not allowed, earlier points are cleared so stale results are not
            // shown against new inputs.
            this.Model.PrixAchatPoints = new();
            this.PossedeUneSimulation = false;
        }
    }

    /// <summary>
    /// Permet de forcer le rafraichissement de l'ecran
    /// </summary>
    private void ForceRafraichissementEcran()
    {
        // Relance les notifications de changement des montants saisis
        this.Model.Apport = this.Model.Apport;
        this.Model.MensualiteSouhaitee = this.Model.MensualiteSouhaitee;
    }

    #endregion

    #region GetInitialModel

    /// <summary>
    /// Function mère pour la récupération de la 'Model' à affecter à la view.
    /// </summary>
    /// <returns>Model/ViewModel à affecter à la view.</returns>
    protected override RecherchePrixAchatModel GetInitialModel()
    {
        // The Yes/No list is rebuilt each time an initial model is requested, with true mapped to
        // Oui and false to Non, in that order.
        this.ListChoixIsCool = new();
        this.ListChoixIsCool.Add(new Pair<bool, string>(true, GlobalResources.Oui));
        this.ListChoixIsCool.Add(new Pair<bool, string>(false, GlobalResources.Non));
        return new();
    }
    #endregion
}
