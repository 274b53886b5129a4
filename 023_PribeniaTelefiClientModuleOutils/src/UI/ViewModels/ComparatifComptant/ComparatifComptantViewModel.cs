/*
 * Drives a comparison screen built on SimulateurComparatifComptant. The constructor seeds the
 * simulator, OnLoad copies its figures into the model, and Calculer re-initialises it from the
 * entered amount, rate and duration before copying the results back. MappingModelAvecSimulateur is
 * the single path from the simulator to the model and to the bound flags PlacementGagnant,
 * AEcartMensualite, PlacementEgalCredit and PossedeUneSimulation. PeutCalculer guards both the
 * button and the keyboard gesture, and Gommer zeroes the inputs so that it turns false. The static
 * provider exposes the view model under the screen name 'ComparatifComptant'.
 */
using System;
using System.Collections.Generic;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ComparatifComptant;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifComptant;

[InversionOfControlComponent]
public class ComparatifComptantViewModel : OutilsAideVenteViewModelBase<ComparatifComptantModel>
{
    private readonly IReferentielRepository ReferentielRepository;
    private readonly IShellViewModel ShellViewModel;
    private readonly SimulateurComparatifComptant SimulateurComparatifComptant;
    private bool _aEcartMensualite;
    private bool _placementEgalCredit;
    private bool _placementGagnant;
    private bool _possedeUneSimulation;


    /// <summary>
    /// All three extra dependencies are required, and a null one throws ArgumentNullException
    /// before the simulator is touched.
    /// </summary>
    public ComparatifComptantViewModel(
        IServiceLocator serviceLocator,
        ITelefiGeneralRescueProvider generalRescueProvider,
        IMontageDossierContext montageDossierContext,
        IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
        IShellViewModel shellViewModel,
        IReferentielRepository referentielRepository,
        SimulateurComparatifComptant simulateurComparatifComptant)
        : base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown)
    {
        if (referentielRepository == null)
        {
            throw new ArgumentNullException(nameof(referentielRepository));
        }
        if (shellViewModel == null)
        {
            throw new ArgumentNullException(nameof(shellViewModel));
        }
        if (simulateurComparatifComptant == null)
        {
            throw new ArgumentNullException(nameof(simulateurComparatifComptant));
        }
        ShellViewModel = shellViewModel;
        ReferentielRepository = referentielRepository;
        SimulateurComparatifComptant = simulateurComparatifComptant;
        
        // Seeded here so the simulator already holds values when OnLoad maps them into the model;
        // GetInitialModel returns an empty model and relies on that mapping.
        SimulateurComparatifComptant.InitialisationAvecDemandeEnCours();

        BoutonContextuelCalculerEstVisible = true;
        BoutonContextuelGommerEstVisible = true;
    }

    /// <summary>
    /// Every model property change re-raises PeutCalculer, so the enabled state of the calculate
    /// action follows the inputs as they are typed.
    /// </summary>
    protected override void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        NotifyOfPropertyChange(() => PeutCalculer);
    }

    /// <summary>
    /// Maps only when a model exists. The mapping overwrites MontantEmprunte and Duree with the
    /// simulator's values but leaves Taux as it is.
    /// </summary>
    public void OnLoad()
    {
        if (Model != null)
        {
            MappingModelAvecSimulateur();
        }
    }

    #region Properties

    public bool AEcartMensualite
    {
        get => _aEcartMensualite;
        set
        {
            _aEcartMensualite = value;
            NotifyOfPropertyChange(() => AEcartMensualite);
        }
    }

    /// <summary>
    /// All limits are strict. A MontantEmprunte of exactly 1000, or a zero Duree or Taux, disables
    /// calculation; for example, 1500 over 12 with a rate of 3 passes.
    /// </summary>
    public bool PeutCalculer => Model != null && Model.MontantEmprunte > 1000 && Model.Duree > 0 && Model.Taux > 0;

    public bool PlacementEgalCredit
    {
        get => _placementEgalCredit;
        set
        {
            _placementEgalCredit = value;
            NotifyOfPropertyChange(() => PlacementEgalCredit);
        }
    }

    public bool PlacementGagnant
    {
        get => _placementGagnant;
        set
        {
            _placementGagnant = value;
            NotifyOfPropertyChange(() => PlacementGagnant);
        }
    }

    public bool PossedeUneSimulation
    {
        get => _possedeUneSimulation;
        set
        {
            _possedeUneSimulation = value;
            NotifyOfPropertyChange(() => PossedeUneSimulation);
        }
    }

    #endregion

    #region Actions

    [AsyncAction(BlockInteraction = true)]
    public void Calculer()
    {
        // Results are hidden first, so they stay hidden when the guard fails or the simulator
        // throws; the mapping shows them again only on success.
        PossedeUneSimulation = false;
        NotifyOfPropertyChange(() => PossedeUneSimulation);
        if (PeutCalculer)
        {
            try
            {
                // Started inside the try so that the finally stops the wait screen whatever
                // happens during initialisation or mapping.
                ShellViewModel.EcranAttenteDemarrer();

                // Rebuilds the simulator from the three entered values. The rate is passed in but
                // never read back by the mapping.
                SimulateurComparatifComptant.Initialisation(Model.MontantEmprunte, Model.Taux, Model.Duree);

                MappingModelAvecSimulateur();
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }
    }

    /// <summary>
    /// Keyboard path to Calculer, with the same guard checked before the call.
    /// </summary>
    public override void GestureKeyCalculer()
    {
        if (PeutCalculer)
        {
            Calculer();
        }
    }

    [AsyncAction(BlockInteraction = true)]
    public void Gommer()
    {
        // Zeroing the inputs makes PeutCalculer false, so calculation stays disabled until new
        // values are entered.
        Model.SimulationComptant = null;
        Model.SimulationPlacement = null;
        Model.MontantEmprunte = 0;
        Model.Taux = 0;
        Model.Duree = 0;
        PlacementGagnant = false;
        AEcartMensualite = false;
        PossedeUneSimulation = false;
    }

    #endregion

    /// <summary>
    /// Starts empty; its values come from MappingModelAvecSimulateur in OnLoad.
    /// </summary>
    protected override ComparatifComptantModel GetInitialModel()
    {
        return new ComparatifComptantModel();
    }

    /// <summary>
    /// Mise à jour du model à partir du data du simulateur
    /// </summary>
    /// <remarks>Même mapping qu'au départ du simulateur à la construction du model</remarks>
    private void MappingModelAvecSimulateur()
    {
        Model.MontantEmprunte = SimulateurComparatifComptant.MontantEmprunte;
        Model.Duree = SimulateurComparatifComptant.DureeEnMois;
        Model.SimulationComptant = SimulateurComparatifComptant.SimulationComptant;
        Model.SimulationPlacement = SimulateurComparatifComptant.SimulationPlacement;
        Model.TotalMontantPlacement = SimulateurComparatifComptant.TotalMontantPlacement;
        Model.TotalInteretPlacement = SimulateurComparatifComptant.TotalInteretPlacement;
        Model.TotalMontantComptant = SimulateurComparatifComptant.TotalMontantComptant;
        Model.TotalInteretComptant = SimulateurComparatifComptant.TotalInteretComptant;
        PlacementGagnant = SimulateurComparatifComptant.EstPlacementGagnant;
        AEcartMensualite = SimulateurComparatifComptant.AUnEcartMensualite;
        PlacementEgalCredit = SimulateurComparatifComptant.EstPlacementEgalCredit;
        Model.EcartMensualite = SimulateurComparatifComptant.MontantMontantEcartMensualite;
        // A simulation counts as present only when SimulationComptant is non-null with at least
        // one entry, so an empty result keeps the result area hidden.
        PossedeUneSimulation = Model.SimulationComptant != null && Model.SimulationComptant.Count > 0;
    }
}

[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Multi, typeof(IViewModelProvider))]
public class ComparatifComptantViewModelProviderStatic : ViewModelProviderStaticBase
{
    /// <summary>
    /// Registers this view model under 'ComparatifComptant', the name that the listing item's open
    /// command targets.
    /// </summary>
    public ComparatifComptantViewModelProviderStatic(IServiceLocator serviceLocator)
        : base(serviceLocator, "ComparatifComptant")
    {
    }

    protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
    {
        yield return WithAlwaysOpenChecker<ComparatifComptantViewModel>();
    }
}
