/*
 * Drives a comparison screen built on SimulateurComparatifEconomieImpot. The initial model is
 * built from the simulator's current values. Calculer pushes the user's durations, rates and Co2
 * into the simulator through ModifierSaisies and then copies every result back, and OnLoad runs
 * that sequence once when a model exists. MappingModelAvecSimulateur and GetInitialModel fill the
 * same model fields from the same simulator properties, so the two must change together. Gommer
 * resets the inputs and replaces the result table with labelled empty rows, and the static
 * provider exposes the view model under 'ComparatifEconomieImpot'.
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
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.ComparatifEconomieImpot;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ComparatifEconomieImpot;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifEconomieImpot;

[InversionOfControlComponent]
public class ComparatifEconomieImpotViewModel : OutilsAideVenteViewModelBase<ComparatifEconomieImpotModel>
{
    private readonly IReferentielRepository ReferentielRepository;
    private readonly IShellViewModel ShellViewModel;
    private readonly SimulateurComparatifEconomieImpot SimulateurComparatifEconomieImpot;
    /// <summary>
    /// Bound flag, set once in the constructor from the asset nature of the request in progress.
    /// </summary>
    private bool _estMontantExprimeEnHT;

    /// <summary>
    /// Every extra dependency is required, and a null one throws ArgumentNullException.
    /// </summary>
    public ComparatifEconomieImpotViewModel(IServiceLocator serviceLocator,
        ITelefiGeneralRescueProvider generalRescueProvider,
        IMontageDossierContext montageDossierContext,
        IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown, IShellViewModel shellViewModel,
        IReferentielRepository referentielRepository, SimulateurComparatifEconomieImpot simulateurComparatifEconomieImpot)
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
        if (simulateurComparatifEconomieImpot == null)
        {
            throw new ArgumentNullException(nameof(simulateurComparatifEconomieImpot));
        }
        ShellViewModel = shellViewModel;
        ReferentielRepository = referentielRepository;
        SimulateurComparatifEconomieImpot = simulateurComparatifEconomieImpot;
        BoutonContextuelCalculerEstVisible = true;
        BoutonContextuelGommerEstVisible = true;

        // Reads the request from the dossier context at construction time, so a request with an
        // asset must already be available. The flag is true when the asset nature passes
        // EstVehiculeUtilitaireLeger.
        EstMontantExprimeEnHT = referentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(montageDossierContext
            .GetMoteurFinancierContextProvider().Demande.Bien.Nature);
    }

    /// <summary>
    /// Left empty, so editing the model raises no extra notification here; PeutCalculer is
    /// evaluated each time it is read.
    /// </summary>
    protected override void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
    }

    #region Properties

    public bool EstMontantExprimeEnHT
    {
        get => _estMontantExprimeEnHT;
        set
        {
            _estMontantExprimeEnHT = value;
            NotifyOfPropertyChange(() => EstMontantExprimeEnHT);
        }
    }

    /// <summary>
    /// Co2 is not checked. The four other inputs must all be strictly positive, so a zero duration
    /// of use alone blocks calculation.
    /// </summary>
    public bool PeutCalculer => Model != null
                                && Model.TauxCredit > 0
                                && Model.TauxImposition > 0
                                && Model.DureeAmortissement > 0
                                && Model.DureeUtilisationBien > 0;

    #endregion

    #region Actions

    [AsyncAction(BlockInteraction = true)]
    public void Calculer()
    {
        // No wait screen is shown here, unlike ComparatifComptantViewModel; when the guard fails,
        // nothing is sent to the simulator.
        if (PeutCalculer)
        {
            // Passes the inputs in this order: duration of use, depreciation duration, tax rate,
            // credit rate, then Co2.
            SimulateurComparatifEconomieImpot.ModifierSaisies(Model.DureeUtilisationBien, Model.DureeAmortissement,
                Model.TauxImposition, Model.TauxCredit, Model.Co2);

            // The mapping writes Co2 and TauxCredit back from the simulator, so the model shows
            // whatever the simulator kept of the entered values.
            MappingModelAvecSimulateur();
        }
    }


    /// <summary>
    /// Calculer already maps on success, so this second mapping changes something only when the
    /// guard failed; in that case the model still receives the simulator's current figures.
    /// </summary>
    public void OnLoad()
    {
        if (Model != null)
        {
            Calculer();
            MappingModelAvecSimulateur();
        }
    }

    /// <summary>
    /// Mise à jour du model à partir du data du simulateur
    /// </summary>
    /// <remarks>Même mapping qu'au départ du simulateur à la construction du model</remarks>
    private void MappingModelAvecSimulateur()
    {
        // Unlike Gommer, this tolerates a missing model and then does nothing.
        if (Model != null)
        {
            Model.EconomieImpotItems = SimulateurComparatifEconomieImpot.TableauResutat;
            Model.Co2 = SimulateurComparatifEconomieImpot.Co2;
            // The credit and lease durations share DureeFinancement, and MontantPrixVente below
            // takes MontantPrixAchat.
            Model.DureeCredit = Model.DureeLOA = SimulateurComparatifEconomieImpot.DureeFinancement;
            Model.MontantDepotLOA = SimulateurComparatifEconomieImpot.MontantDepot;
            Model.MontantCredit = SimulateurComparatifEconomieImpot.MontantFinancement;
            Model.MontantApport = SimulateurComparatifEconomieImpot.MontantApport;
            Model.MontantLoyers = SimulateurComparatifEconomieImpot.MontantLoyers;
            Model.MontantPlafondAmortissement = SimulateurComparatifEconomieImpot.MontantPlafondAmortissement;
            Model.MontantPremierLoyer = SimulateurComparatifEconomieImpot.MontantPremierLoyer;
            Model.MontantPrixVente = SimulateurComparatifEconomieImpot.MontantPrixAchat;
            Model.MontantOptionAchat = SimulateurComparatifEconomieImpot.MontantOptionAchat;
            Model.NatureBien = SimulateurComparatifEconomieImpot.NatureBien;
            Model.MontantMensualiteCredit = SimulateurComparatifEconomieImpot.MontantMensualite;
            // TauxCredit is overwritten last, which replaces the user's rate with the simulator's
            // value.
            Model.TauxCredit = SimulateurComparatifEconomieImpot.TauxCredit;
        }
    }

    /// <summary>
    /// Keyboard path to Calculer, which repeats the same PeutCalculer check.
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
        // Zeroing the two durations and the tax rate makes PeutCalculer false after a reset.
        Model.DureeUtilisationBien = 0;
        Model.DureeAmortissement = 0;
        Model.TauxImposition = 0;
        // 0.1 * 100 evaluates to 10, which still passes the TauxCredit > 0 test, so after a reset
        // the credit rate is the one input that does not block calculation.
        Model.TauxCredit = 0.1 * 100;
        Model.MontantApport = 0;
        Model.MontantMensualiteCredit = 0;
        // A fresh placeholder table replaces the results. The simulator itself is not reset, so
        // the next Calculer recomputes from the new inputs.
        Model.EconomieImpotItems = EconomieImpotItemsParDefaut();
    }

    /// <summary>
    /// Builds a new collection on each call, so each reset gets its own rows. Seven rows carry only
    /// a description, in display order, and only the last one sets EstDernierLigne.
    /// </summary>
    protected BindableCollection<ComparatifEconomieImpotItemModel> EconomieImpotItemsParDefaut()
    {
        return new BindableCollection<ComparatifEconomieImpotItemModel>
        {
            new ComparatifEconomieImpotItemModel
            {
                Description = ComparatifEconomieImpotResource.SortieTresorerie
            },
            new ComparatifEconomieImpotItemModel
            {
                Description = ComparatifEconomieImpotResource.Amortissement
            },
            new ComparatifEconomieImpotItemModel
            {
                Description = ComparatifEconomieImpotResource.Reintegration
            },
            new ComparatifEconomieImpotItemModel
            {
                Description = ComparatifEconomieImpotResource.AmortissementTolere
            },
            new ComparatifEconomieImpotItemModel
            {
                Description = ComparatifEconomieImpotResource.FraisFinancier
            },
            new ComparatifEconomieImpotItemModel
            {
                Description = ComparatifEconomieImpotResource.ChargesFiscaleDeductible
            },
            new ComparatifEconomieImpotItemModel
            {
                Description = ComparatifEconomieImpotResource.EconomieImpot,
                EstDernierLigne = true
            }
        };
    }

    #endregion

    /// <summary>
    /// Uses the same field-to-property pairs as MappingModelAvecSimulateur, so the first display
    /// matches what a later mapping would produce.
    /// </summary>
    protected override ComparatifEconomieImpotModel GetInitialModel()
    {
        return new ComparatifEconomieImpotModel
        {
            Co2 = SimulateurComparatifEconomieImpot.Co2,
            DureeLOA = SimulateurComparatifEconomieImpot.DureeFinancement,
            DureeCredit = SimulateurComparatifEconomieImpot.DureeFinancement,
            MontantDepotLOA = SimulateurComparatifEconomieImpot.MontantDepot,
            MontantCredit = SimulateurComparatifEconomieImpot.MontantFinancement,
            MontantApport = SimulateurComparatifEconomieImpot.MontantApport,
            MontantLoyers = SimulateurComparatifEconomieImpot.MontantLoyers,
            MontantPlafondAmortissement = SimulateurComparatifEconomieImpot.MontantPlafondAmortissement,
            MontantPremierLoyer = SimulateurComparatifEconomieImpot.MontantPremierLoyer,
            MontantPrixVente = SimulateurComparatifEconomieImpot.MontantPrixAchat,
            MontantOptionAchat = SimulateurComparatifEconomieImpot.MontantOptionAchat,
            NatureBien = SimulateurComparatifEconomieImpot.NatureBien,
            MontantMensualiteCredit = SimulateurComparatifEconomieImpot.MontantMensualite,
            TauxCredit = SimulateurComparatifEconomieImpot.TauxCredit,
            EconomieImpotItems = SimulateurComparatifEconomieImpot.TableauResutat
        };
    }
}

[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Multi, typeof(IViewModelProvider))]
public class ComparatifEconomieImpotViewModelProviderStatic : ViewModelProviderStaticBase
{
    /// <summary>
    /// Registers this view model under the screen name 'ComparatifEconomieImpot'.
    /// </summary>
    public ComparatifEconomieImpotViewModelProviderStatic(IServiceLocator serviceLocator)
        : base(serviceLocator, "ComparatifEconomieImpot")
    {
    }

    protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
    {
        yield return WithAlwaysOpenChecker<ComparatifEconomieImpotViewModel>();
    }
}
