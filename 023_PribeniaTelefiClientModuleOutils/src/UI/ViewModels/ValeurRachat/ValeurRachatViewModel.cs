/*
 * Shows a simulator's rachat values as a month-by-column grid, a chart of up to three series and a
 * schedule of simulation events, and lets the user pick a due date, a modification type and an
 * amount to rerun the simulation. GetInitialModel loads the simulation data, then
 * TryGetValeurRachatModel builds the grid and reselects the cell whose number matches
 * _indexCourant through ChoixEcheance, which also sets the amount limits on the model. Calculer
 * hands the shared SimulationValeurRachatData by ref to the simulator and rebuilds grid, schedule
 * and chart from the result, while Gommer rebuilds them from freshly loaded data. Grid and chart
 * both read ValeursRachat, so it is refreshed before either builder runs.
 */
using System;
using System.ComponentModel;
using System.Linq;

using Caliburn.PresentationFramework.Actions;

using Pribenia.Telefi.Client.Infrastructure.UI;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ValeurRachat
{
  using System.Collections.Generic;

  using Caliburn.PresentationFramework;

  using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
  using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
  using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
  using Pribenia.Telefi.Client.Interfaces.Infrastructure;
  using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
  using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
  using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
  using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.ValeurRachat;
  using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;
  using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ValeurRachat;


  [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Singleton)]
  public class ValeurRachatViewModel : OutilsAideVenteViewModelBase<ValeurRachatModel>
  {
    #region Fields

    private readonly IApplicationDateTime ApplicationDateTime;

    private readonly IReferentielRepository ReferentielRepository;

    private readonly IShellViewModel ShellViewModel;

    private readonly SimulateurValeurRachat SimulateurValeurRachat;

    private bool _afficherCourbeSimulation;

    private BindableCollection<ValeurRachatEcheancierModel> _Echeancier;

    private bool _gainAgios;

    private bool _gainAgiosAvecDuree;

    private bool _gainDuree;

    /// <summary>
    /// Echeance number of the current selection: ChoixEcheance records it and
    /// TryGetValeurRachatModel uses it to reselect the same cell after a rebuild, while
    /// GetInitialModel first seeds it from a position in the value list.
    /// </summary>
    private int _indexCourant;

    private bool _TaleauModificationAfficher;

    private BindableCollection<Mois> _ValeursRachatArray;

    private BindableCollection<LegendAndGroupStackBar> _valeursRachatPoint;

    /// <summary>
    /// Kept as a field rather than a property because Calculer passes it by ref to the simulator,
    /// which can update or replace it.
    /// </summary>
    private SimulationValeurRachatData SimulationValeurRachatData;

    private bool _peutLancerSimulation;

    #endregion

    #region Constructors and Destructors

    public ValeurRachatViewModel(
      IServiceLocator serviceLocator,
      ITelefiGeneralRescueProvider generalRescueProvider,
      IMontageDossierContext montageDossierContext,
      IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
      IApplicationDateTime applicationDateTime,
      IReferentielRepository referentielRepository,
      IShellViewModel shellViewModel,
      SimulateurValeurRachat simulateurValeurRachat)
      : base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown)
    {
      if (applicationDateTime == null)
      {
        throw new ArgumentNullException(nameof(applicationDateTime));
      }

      if (referentielRepository == null)
      {
        throw new ArgumentNullException(nameof(referentielRepository));
      }

      if (shellViewModel == null)
      {
        throw new ArgumentNullException(nameof(shellViewModel));
      }

      if (simulateurValeurRachat == null)
      {
        throw new ArgumentNullException(nameof(simulateurValeurRachat));
      }

      this.ApplicationDateTime = applicationDateTime;
      this.ReferentielRepository = referentielRepository;
      this.ShellViewModel = shellViewModel;
      this.SimulateurValeurRachat = simulateurValeurRachat;

      // The Calculer and Gommer buttons start visible only when the simulator allows a simulation;
      // GetInitialModel later sets them from the loaded data's PeutModifierSimulation instead.
      this.PeutLancerSimulation = simulateurValeurRachat.PeutLancerSimulation;

      this.BoutonContextuelCalculerEstVisible = this.PeutLancerSimulation;
      this.BoutonContextuelGommerEstVisible = this.PeutLancerSimulation;
      this.BoutonContextuelComparatifComptantEstVisible = false;

      this.TaleauModificationAfficher = true;
    }

    #endregion

    #region Properties

    public bool AfficherCourbeSimulation
    {
      get
      {
        return this._afficherCourbeSimulation;
      }

      set
      {
        this._afficherCourbeSimulation = value; this.NotifyOfPropertyChange(() => this.AfficherCourbeSimulation);
      }
    }

    public bool PeutLancerSimulation
    {
      get
      {
        return this._peutLancerSimulation;
      }

      set
      {
        this._peutLancerSimulation = value; this.NotifyOfPropertyChange(() => this.PeutLancerSimulation);
      }
    }

    private Echeance EcheanceChoisie
    {
      get; set;
    }

    public BindableCollection<ValeurRachatEcheancierModel> Echeancier
    {
      get
      {
        return this._Echeancier;
      }

      set
      {
        this._Echeancier = value; this.NotifyOfPropertyChange(() => this.Echeancier);
      }
    }

    public bool GainAgios
    {
      get
      {
        return this._gainAgios;
      }

      set
      {
        this._gainAgios = value; this.NotifyOfPropertyChange(() => this.GainAgios);
      }
    }

    public bool GainAgiosAvecDuree
    {
      get
      {
        return this._gainAgiosAvecDuree;
      }

      set
      {
        this._gainAgiosAvecDuree = value; this.NotifyOfPropertyChange(() => this.GainAgiosAvecDuree);
      }
    }

    public bool GainDuree
    {
      get
      {
        return this._gainDuree;
      }

      set
      {
        this._gainDuree = value; this.NotifyOfPropertyChange(() => this.GainDuree);
      }
    }

    /// <summary>
    /// False while no simulation data is loaded, otherwise read from that data on each access.
    /// </summary>
    public bool PeutModifierSimulation
    {
      get
      {
        return this.SimulationValeurRachatData != null && this.SimulationValeurRachatData.PeutModifierSimulation;
      }
    }

    public bool TaleauModificationAfficher
    {
      get
      {
        return this._TaleauModificationAfficher;
      }

      set
      {
        this._TaleauModificationAfficher = value;
        this.NotifyOfPropertyChange(() => this.TaleauModificationAfficher);
      }
    }

    public ITypeEvementSimulationValeurRachat TypeSimulation
    {
      get;
      set;
    }

    /// <summary>
    /// Raw grid from the simulator, one array per month row with one entry per column; entries may
    /// be null where a column has no value.
    /// </summary>
    public List<ValeurRachat[]> ValeursRachat
    {
      get;
      set;
    }

    public BindableCollection<Mois> ValeursRachatArray
    {
      get
      {
        return this._ValeursRachatArray;
      }

      set
      {
        this._ValeursRachatArray = value;
        this.NotifyOfPropertyChange(() => this.ValeursRachatArray);
      }
    }

    public BindableCollection<LegendAndGroupStackBar> ValeursRachatPoint
    {
      get
      {
        return this._valeursRachatPoint;
      }

      set
      {
        this._valeursRachatPoint = value; this.NotifyOfPropertyChange(() => this.ValeursRachatPoint);
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Only hides the modification table; the selection, the type and the model amounts stay as
    /// they are.
    /// </summary>
    public void AnnulationModification()
    {
      this.TaleauModificationAfficher = false;
    }

    /// <summary>
    /// Calcul les valeurs de rachat en fonction des données initiales et de la sélection de date de l'utilisateur
    /// </summary>
    [AsyncAction(BlockInteraction = true)]
    public void Calculer()
    {
      // With no selected cell there is nothing to simulate, so the call returns before the wait
      // screen starts.
      if (this.EcheanceChoisie == null)
      {
        return;
      }

      try
      {
        this.ShellViewModel.EcranAttenteDemarrer();

        // Hidden during the run; ChoixEcheance, reached from TryGetValeurRachatModel when the
        // previous echeance number is found again, shows it once more.
        this.TaleauModificationAfficher = false;
        // The simulator gets the data by ref with the selected echeance number, the entered amount
        // and the modification type, and updates it in place.
        this.SimulateurValeurRachat.DetermineValeursRachatSimulation(
          ref this.SimulationValeurRachatData,
          this.EcheanceChoisie.Valeur.NumeroEcheance,
          this.Model.Montant,
          this.TypeSimulation);

        this.ValeursRachat = this.SimulateurValeurRachat.GetValeurRachat(this.SimulationValeurRachatData);
        this.TryGetValeurRachatModel(this.Model);

        // Runs before Montant is reset below, so every schedule row's MontantModification still
        // carries the amount just simulated.
        this.TryGetEcheancierModel(this.Model, this.SimulationValeurRachatData);
        this.TryGetValeurRachatChartPointModel();

        // Le montant est la dose <=> info d'entree uniquement
        this.Model.Montant = 0;
        this.Model.TegEquivalent = this.SimulateurValeurRachat.TegEquivalent;
      }
      finally
      {
        // Stopped in finally so a failing simulation does not leave the wait screen shown.
        this.ShellViewModel.EcranAttenteArreter();
      }
    }

    public bool CanChoixEcheance(Echeance echeance)
    {
      // A cell is selectable only when its date is at least five months after now, as set in
      // TryGetValeurRachatModel.
      return echeance.EstSelectionnable;
    }

    /// <summary>
    /// Selectionne l'échéance choisie par l'utilisateur dasn le tableau
    /// </summary>
    /// <param name="echeance">
    /// The echeance.
    /// </param>
    public void SelectionEcheance(Echeance echeance)
    {
      this.ChoixEcheance(echeance, this.Model);
    }

    /// <summary>
    /// Marks every grid cell whose date equals the chosen one as selected and all others as
    /// unselected, copies that date to the model and sets MontantMinimum and MontantMaximum from
    /// the limits list of the current type, looked up by the cell's echeance number. A null
    /// argument only clears EcheanceChoisie and leaves the grid and model untouched.
    /// </summary>
    public void ChoixEcheance(Echeance echeance, ValeurRachatModel model)
    {
      if (echeance == null)
      {
        this.EcheanceChoisie = null;
        return;
      }

      if (this.TypeSimulation == null)
      {
        // Defaults to the Echeance type, so a first selection reads
        // LimitesMontantEcheanceValeurRachat.
        this.TypeSimulation = this.ReferentielRepository.TypesEvementSimulationValeurRachat.Echeance;
      }

      for (int i = 0; i < this.ValeursRachatArray.Count; i++)
      {
        for (int j = 0; j < this.ValeursRachatArray[i].Echeances.Count; j++)
        {
          if (this.ValeursRachatArray[i].Echeances[j].Valeur == null)
          {
            // Cells without a value are neither selected nor cleared.
            continue;
          }

          this._indexCourant = echeance.NumeroEcheance;

          // Matching on date rather than on the object lets a rebuilt grid with new Echeance
          // instances find the same cell.
          if (this.ValeursRachatArray[i].Echeances[j].Valeur.DateEchance == echeance.Valeur.DateEchance)
          {
            this.ValeursRachatArray[i].Echeances[j].Valeur.EstSelectionnee = true;
            model.DateEcheance = this.ValeursRachatArray[i].Echeances[j].Valeur.DateEchance;
            this.EcheanceChoisie = this.ValeursRachatArray[i].Echeances[j];
            // Stays empty when the type is none of the three below, and then the model limits are
            // left unchanged.
            List<double> valeur = new List<double>();

            if (this.ReferentielRepository.TypesEvementSimulationValeurRachat.EstEcheance(this.TypeSimulation))
            {
              valeur = this.SimulationValeurRachatData.LimitesMontantEcheanceValeurRachat[this.ValeursRachatArray[i].Echeances[j].Valeur.NumeroEcheance];
            }
            else if (this.ReferentielRepository.TypesEvementSimulationValeurRachat.EstDuree(this.TypeSimulation))
            {
              valeur = this.SimulationValeurRachatData.LimitesMontantParDureeValeurRachat[this.ValeursRachatArray[i].Echeances[j].Valeur.NumeroEcheance];
            }
            else if (this.ReferentielRepository.TypesEvementSimulationValeurRachat.EstMensualite(this.TypeSimulation))
            {
              valeur = this.SimulationValeurRachatData.LimitesMontantParMensualiteValeurRachat[this.ValeursRachatArray[i].Echeances[j].Valeur.NumeroEcheance];
            }

            // Limits apply only when the list holds exactly a minimum and a maximum, e.g. [1000,
            // 5000] gives minimum 1000 and maximum 5000; any other size keeps the previous limits.
            if (valeur.Count == 2)
            {
              model.MontantMinimum = valeur[0];
              model.MontantMaximum = valeur[1];
            }
          }
          else
          {
            this.ValeursRachatArray[i].Echeances[j].Valeur.EstSelectionnee = false;
          }
        }
      }

      // The selection flags were changed inside the existing collection without replacing it, so
      // the property is announced again for bindings on the grid.
      this.NotifyOfPropertyChange(() => this.ValeursRachatArray);

      this.TaleauModificationAfficher = true;
    }

    public void ChoixTypeModification(int typeSimulation)
    {
      // Changing type reapplies the current selection so the limits come from the list for the new
      // type; with no selection ChoixEcheance only clears it, though the new type is still kept.
      this.TypeSimulation = this.ReferentielRepository.TypesEvementSimulationValeurRachat.Get(typeSimulation);

      this.ChoixEcheance(this.EcheanceChoisie, this.Model);
    }

    [AsyncAction(BlockInteraction = true)]
    public override void GestureKeyCalculer()
    {
      // The shortcut calculates only for a positive amount; the zero left after each calculation
      // does nothing.
      if (this.Model.Montant > 0)
      {
        this.Calculer();
      }
    }

    /// <summary>
    /// Gomme tous les elements du tableau qui ne doivent pas apparaitre sur support électronique
    /// </summary>
    [AsyncAction(BlockInteraction = true)]
    public void Gommer()
    {
      try
      {
        this.ShellViewModel.EcranAttenteDemarrer();
        // Reloads the data from the simulator instead of reusing the field, dropping changes made
        // by Calculer; Model.Montant is not reset, so schedule rows take the amount currently
        // entered.
        this.SimulationValeurRachatData = this.SimulateurValeurRachat.GetSimulationValeurRachatData();
        this.ValeursRachat = this.SimulateurValeurRachat.GetValeurRachat(this.SimulationValeurRachatData);
        this.TryGetValeurRachatModel(this.Model);
        this.TryGetValeurRachatChartPointModel();
        this.TryGetEcheancierModel(this.Model, this.SimulationValeurRachatData);
      }
      finally
      {
        this.ShellViewModel.EcranAttenteArreter();
      }
    }

    /// <summary>
    /// Emits points column by column and, inside each column, row by row, taking the column count
    /// from the first row; null cells are skipped in all three series alike, so the series stay the
    /// same length.
    /// </summary>
    public void TryGetValeurRachatChartPointModel()
    {
      if (this.ValeursRachat == null)
      {
        return;
      }

      LegendAndGroupStackBar value = new LegendAndGroupStackBar();
      LegendAndGroupStackBar argus = new LegendAndGroupStackBar();
      LegendAndGroupStackBar valeurRachatModifie = new LegendAndGroupStackBar();

      value.LegendLabel = ValeurRachatResource.LegendeVR;
      value.Points = new List<ChartPoint>();
      value.StackGroupName = string.Empty;

      argus.LegendLabel = ValeurRachatResource.LegendeArgus;
      argus.Points = new List<ChartPoint>();
      argus.StackGroupName = string.Empty;

      valeurRachatModifie.LegendLabel = ValeurRachatResource.LegendeVRModifie;
      valeurRachatModifie.Points = new List<ChartPoint>();
      valeurRachatModifie.StackGroupName = string.Empty;

      // Reset before the scan so the modified series appears only when some cell's
      // MontantResultatSimulation differs from its MontantRachat in this run.
      this.AfficherCourbeSimulation = false;

      var moisCourant = this.ValeursRachat[0].Length;
      for (int i = 0; i < moisCourant; i++)
      {
        for (int j = 0; j < this.ValeursRachat.Count; j++)
        {
          if (this.ValeursRachat[j][i] != null)
          {
            value.Points.Add(new ChartPoint() { Valeur = this.ValeursRachat[j][i].MontantRachat, Libelle = this.ValeursRachat[j][i].Date.ToString("MM/yyyy") });
            argus.Points.Add(new ChartPoint() { Valeur = this.ValeursRachat[j][i].MontantArgus, Libelle = this.ValeursRachat[j][i].Date.ToString("MM/yyyy") });
            valeurRachatModifie.Points.Add(new ChartPoint() { Valeur = this.ValeursRachat[j][i].MontantResultatSimulation, Libelle = this.ValeursRachat[j][i].Date.ToString("MM/yyyy") });

            if (this.ValeursRachat[j][i].MontantResultatSimulation != this.ValeursRachat[j][i].MontantRachat)
            {
              this.AfficherCourbeSimulation = true;
            }
          }
        }
      }

      var list = new BindableCollection<LegendAndGroupStackBar>() { value, argus };

      // On affiche courbe VRmodifie si applicable
      if (this.AfficherCourbeSimulation)
      {
        list.Add(valeurRachatModifie);
      }

      this.ValeursRachatPoint = list;
    }
    #endregion

    #region Methods

    protected override ValeurRachatModel GetInitialModel()
    {
      ValeurRachatModel model = new ValeurRachatModel();
      this.SimulationValeurRachatData = this.SimulateurValeurRachat.GetSimulationValeurRachatData();
      this.ValeursRachat = this.SimulateurValeurRachat.GetValeurRachat(this.SimulationValeurRachatData);

      // When the new model's date is still the default, the date of the middle entry of the value
      // list is used, e.g. 24 entries gives position 12; that position also goes into
      // _indexCourant, which TryGetValeurRachatModel then matches against echeance numbers to
      // preselect a cell.
      if (model.DateEcheance == new DateTime())
      {
        this._indexCourant = 0;
        if (this.SimulationValeurRachatData.ValeursRachat != null && this.SimulationValeurRachatData.ValeursRachat.Count > 0)
        {
          this._indexCourant = this.SimulationValeurRachatData.ValeursRachat.Count / 2;
        }
        
        model.DateEcheance = this.SimulationValeurRachatData.ValeursRachat[this._indexCourant].Date;
      }

      this.TryGetValeurRachatModel(model);
      this.TryGetEcheancierModel(model, this.SimulationValeurRachatData);

      // Button visibility now follows the loaded data rather than the simulator flag used in the
      // constructor.
      this.BoutonContextuelCalculerEstVisible = this.SimulationValeurRachatData.PeutModifierSimulation;
      this.BoutonContextuelGommerEstVisible = this.SimulationValeurRachatData.PeutModifierSimulation;

      return model;
    }

    /// <summary>
    /// Rebuilds the schedule as one row per simulation event, then copies the agios and duration
    /// gaps to the model and sets at most one of the three gain flags; nothing changes when the
    /// data has no events.
    /// </summary>
    protected void TryGetEcheancierModel(ValeurRachatModel model, SimulationValeurRachatData simulationValeurRachatData)
    {
      if (simulationValeurRachatData.SimulationValeurRachat == null)
      {
        return;
      }

      this.Echeancier = new BindableCollection<ValeurRachatEcheancierModel>();

      DateTime dateEcheance;

      var nbMois = 1;
      for (var index = 0; index < simulationValeurRachatData.SimulationValeurRachat.Count; index++)
      {
        EvenementSimulationValeurRachat evenement = simulationValeurRachatData.SimulationValeurRachat[index];

        dateEcheance = this.ApplicationDateTime.Now;

        // The first event is dated now; later events get now plus nbMois plus a per-periodicity
        // offset. nbMois starts at 1 and grows by each event's Duree after its date is set:
        // durations 12 then 6, monthly, give now, now plus 13 months, now plus 19 months. An
        // unmatched periodicity keeps now.
        if (index != 0)
        {
          if (this.ReferentielRepository.Periodicites.EstMensuel(simulationValeurRachatData.Periodicite))
          {
            dateEcheance = this.ApplicationDateTime.Now.AddMonths(nbMois);
          }
          else if (this.ReferentielRepository.Periodicites.EstBimestriel(simulationValeurRachatData.Periodicite))
          {
            dateEcheance = this.ApplicationDateTime.Now.AddMonths(nbMois + 2);
          }
          else if (this.ReferentielRepository.Periodicites.EstTrimestriel(simulationValeurRachatData.Periodicite))
          {
            dateEcheance = this.ApplicationDateTime.Now.AddMonths(nbMois + 3);
          }
          else if (this.ReferentielRepository.Periodicites.EstSemestriel(simulationValeurRachatData.Periodicite))
          {
            dateEcheance = this.ApplicationDateTime.Now.AddMonths(nbMois + 6);
          }
          else if (this.ReferentielRepository.Periodicites.EstAnnuel(simulationValeurRachatData.Periodicite))
          {
            dateEcheance = this.ApplicationDateTime.Now.AddMonths(nbMois + DateTimeConstantes.MoisParAnne);
          }
        }

        nbMois += evenement.Duree;

        var value = new ValeurRachatEcheancierModel { DateEchance = dateEcheance, EvenementSimulation = evenement.TypeEvenement != null ? evenement.TypeEvenement.Libelle : string.Empty, MontantModification = model.Montant };

        // Only the first two paliers are read: the first gives the current amount and count, the
        // second the remaining ones; later paliers are ignored.
        var paliers = simulationValeurRachatData.SimulationValeurRachat[index].Paliers;
        for (var paliersCourant = 0; paliersCourant < paliers.Count; paliersCourant++)
        {
          var palier = paliers[paliersCourant];
          if (paliersCourant == 0)
          {
            value.MontantEcheance = palier.Montant;
            value.NombreEcheance = palier.NbPeriode;
          }
          else if (paliersCourant == 1)
          {
            value.MontantEcheanceRestant = palier.Montant;
            value.NombreEcheanceRestant = palier.NbPeriode;
            break;
          }
        }

        this.Echeancier.Add(value);
      }

      // Only strictly positive gaps count; zero or negative gaps are stored on the model as 0.
      var ecartAgiosChiffre = simulationValeurRachatData.EcartAgiosSimulationValeurRachat > 0;
      var ecartDureeChiffre = simulationValeurRachatData.EcartDureeSimulationValeurRachat > 0;

      if (ecartAgiosChiffre)
      {
        model.EcartAgios = simulationValeurRachatData.EcartAgiosSimulationValeurRachat;
      }
      else
      {
        model.EcartAgios = 0;
      }

      if (ecartDureeChiffre)
      {
        model.EcartDuree = Math.Abs(simulationValeurRachatData.EcartDureeSimulationValeurRachat);
      }
      else
      {
        model.EcartDuree = 0;
      }

      // Both gaps positive selects GainAgiosAvecDuree; otherwise the one positive gap picks its
      // own flag, and with none positive all three are cleared.
      if (ecartAgiosChiffre && ecartDureeChiffre)
      {
        this.GainAgiosAvecDuree = true;
        this.GainAgios = this.GainDuree = false;
      }
      else if (ecartAgiosChiffre)
      {
        this.GainAgios = true;
        this.GainAgiosAvecDuree = this.GainDuree = false;
      }
      else if (ecartDureeChiffre)
      {
        this.GainDuree = true;
        this.GainAgios = this.GainAgiosAvecDuree = false;
      }
      else
      {
        this.GainDuree = this.GainAgios = this.GainAgiosAvecDuree = false;
      }
    }

    /// <summary>
    /// Calcule un tableau en deux dimmensions  à partir tableau dimmensioné obtenu en sortie de EcheancierService <br/>
    /// A chaque ligne correspond un  mois, ce tableau est est hexagonal, les lignes d'un meme mois ont le meme nombre d'éléments non null (les premières et derniéres semaines ne suivent pas ce principe) <br/>
    /// A chaque éléménr de la colonne, on associe une Echeance qui contient le n-ieme semaine/mois/trimestre/année, en fonction de la périodicité associée à la simulation<br/>
    /// </summary>
    protected void TryGetValeurRachatModel(ValeurRachatModel model)
    {
      // With no values the previous grid and selection are kept.
      if (this.ValeursRachat == null)
      {
        return;
      }

      this.ValeursRachatArray = new BindableCollection<Mois>();

      for (var nMois = 0; nMois < this.ValeursRachat.Count; nMois++)
      {
        // Row labels are month names of the current year in the current culture, so row 0 is
        // January.
        var nMonth = new DateTime(this.ApplicationDateTime.Now.Year, nMois + 1, 1);
        var mois = new Mois { Valeur = nMonth.ToString("MMMM"), IsFirstRows = nMois == 0, Echeances = new List<Echeance>() };

        // Each column stands for a year offset from now; null cells become hidden items whose
        // unset date fails the five-month test and so cannot be selected.
        for (var i = 0; i < this.ValeursRachat[nMois].Length; i++)
        {
          ValeurRachatItemModel value = null;
          if (this.ValeursRachat[nMois][i] != null)
          {
            // Cells with an echeancier number of 0 or less are kept in the grid but hidden.
            value = new ValeurRachatItemModel { DateEchance = this.ValeursRachat[nMois][i].Date, MontantRachat = this.ValeursRachat[nMois][i].MontantRachat, MontantArgus = this.ValeursRachat[nMois][i].MontantArgus, NumeroEcheance = this.ValeursRachat[nMois][i].NumeroEcheancier, MontantResultatSimulation = this.ValeursRachat[nMois][i].MontantResultatSimulation, EstVisible = this.ValeursRachat[nMois][i].NumeroEcheancier > 0 };
          }
          else
          {
            value = new ValeurRachatItemModel { EstVisible = false };
          }

          var echeance = new Echeance { Years = this.ApplicationDateTime.Now.AddYears(i).Year, Valeur = value, 

            EstSelectionnable = value.DateEchance >= this.ApplicationDateTime.Now.AddMonths(5), NumeroEcheance = value.NumeroEcheance };
          mois.Echeances.Add(echeance);
        }

        this.ValeursRachatArray.Add(mois);
      }

      // Selects the first cell, scanning month by month, whose number equals _indexCourant; if
      // none matches, nothing is reselected and EcheanceChoisie keeps its old value.
      Echeance firstMonth = null;
      foreach (var mois in this.ValeursRachatArray)
      {
        firstMonth = mois.Echeances.Where(c => c.NumeroEcheance == this._indexCourant).FirstOrDefault();
        if (firstMonth != null)
        {
          this.ChoixEcheance(firstMonth, model);
          return;
        }
      }
    }

    #endregion

    /// <summary>
    /// Model property changes trigger no reaction in this view model.
    /// </summary>
    protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
    }
  }
}
