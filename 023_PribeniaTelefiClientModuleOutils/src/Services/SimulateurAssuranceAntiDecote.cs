/*
 * Builds the bar-chart series for a step-by-step presentation of anti-depreciation insurance: a
 * purchase-price bar, yearly depreciated values, the loss between the two and the gain recovered
 * with insurance. The current step in Etape decides which series LancerSimulation adds to the two
 * collections, one without insurance and one with insurance, and which of them animates.
 * LancerSimulation rebuilds both collections from scratch and then calls the four Execute methods
 * in a fixed order. That order matters because the argus step fills ValeursEcartAvecArgusPoints,
 * which the loss and final steps reuse. Guarantee duration, depreciation rates and colours come
 * from SimulateurCommun, and the market comes from the request held by the context provider.
 */
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.AssuranceAntiDecote;
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
  [InversionOfControlComponent]
  public class SimulateurAssuranceAntiDecote
  {
    private readonly IApplicationDateTime ApplicationDateTime;

    private readonly IMoteurFinancierContextProvider MoteurFinancierContextProvider;

    private readonly IReferentielRepository ReferentielRepository;

    private readonly SimulateurCommun SimulateurCommun;

    /// <summary>
    /// Backing field of Etape; assign through the property so that EtapeDestination is updated with
    /// it.
    /// </summary>
    private SimulateurAssuranceAntiDecoteEtape _Etape;

    private BindableCollection<LegendAndGroupStackBar> _simulationAvecAssurancePoints;

    private BindableCollection<LegendAndGroupStackBar> _simulationSansAssurancePoints;

    /// <summary>
    /// Holds the yearly gap between the purchase price and the depreciated value. Only the Execute
    /// methods read it, and LancerSimulation runs the argus step before the steps that reuse it.
    /// </summary>
    private List<ChartPoint> ValeursEcartAvecArgusPoints;

    public SimulateurAssuranceAntiDecote(IApplicationDateTime applicationDateTime, IReferentielRepository referentielRepository, IMontageDossierContext montageDossierContext, SimulateurCommun simulateurCommun)
    {
      if (applicationDateTime == null)
      {
        throw new ArgumentNullException("applicationDateTime");
      }
      if (referentielRepository == null)
      {
        throw new ArgumentNullException("referentielRepository");
      }
      if (montageDossierContext == null)
      {
        throw new ArgumentNullException("montageDossierContext");
      }
      if (simulateurCommun == null)
      {
        throw new ArgumentNullException("simulateurCommun");
      }
      ApplicationDateTime = applicationDateTime;
      ReferentielRepository = referentielRepository;
      // Only the context provider is kept; its Demande later supplies the market and the purchase
      // price.
      MoteurFinancierContextProvider = montageDossierContext.GetMoteurFinancierContextProvider();
      SimulateurCommun = simulateurCommun;
      Etape = SimulateurAssuranceAntiDecoteEtape.Etape0;
      // Initialisation sets Etape0 again, clears the amount and the flags and builds the step
      // labels, so the object is usable before any simulation runs.
      Initialisation();
    }

    /// <summary>
    /// Takes the purchase price from the current request, or 0 when it has none; call it after
    /// Initialisation, which clears the price.
    /// </summary>
    public void InitialisationAvecDemandeEnCours()
    {
      MontantPrixAchat = MoteurFinancierContextProvider.Demande.Bien.MontantPrixAchatTTC.GetValueOrDefault();
    }

    public bool AfficherLegendAvecAssurance { get; private set; }

    public bool AfficherLegendSansAssurance { get; private set; }

    public bool AfficherTitreAvecAssurance { get; private set; }

    public SimulateurAssuranceAntiDecoteEtape Etape
    {
      get
      {
        return _Etape;
      }
      set
      {
        _Etape = value;
        // EtapeDestination is written only here, so it always equals Etape.
        EtapeDestination = value;
      }
    }

    public SimulateurAssuranceAntiDecoteEtape EtapeDestination { get; private set; }

    /// <summary>
    /// Etape0 gives 0 and Etape6 gives 6, following the enum's declaration order.
    /// </summary>
    public int EtapeIndex
    {
      get
      {
        return (int)Etape;
      }
    }

    public Dictionary<SimulateurAssuranceAntiDecoteEtape, string> ListLibellesEtape { get; private set; }

    public double MontantPrixAchat { get; set; }

    public bool NavigationLibre { get; set; }

    public BindableCollection<LegendAndGroupStackBar> SimulationAvecAssurancePoints
    {
      get
      {
        return _simulationAvecAssurancePoints;
      }
      private set
      {
        _simulationAvecAssurancePoints = value;
      }
    }

    public BindableCollection<LegendAndGroupStackBar> SimulationSansAssurancePoints
    {
      get
      {
        return _simulationSansAssurancePoints;
      }
      private set
      {
        _simulationSansAssurancePoints = value;
      }
    }

    /// <summary>
    /// New collection instances are created here, so anything bound to the old ones must read the
    /// properties again.
    /// </summary>
    public void Initialisation()
    {
      Etape = SimulateurAssuranceAntiDecoteEtape.Etape0;
      SimulationSansAssurancePoints = new BindableCollection<LegendAndGroupStackBar>();
      SimulationAvecAssurancePoints = new BindableCollection<LegendAndGroupStackBar>();
      MontantPrixAchat = 0;
      AfficherLegendAvecAssurance = false;
      AfficherLegendSansAssurance = false;
      AfficherTitreAvecAssurance = false;
      CreationPostIt();
    }

    /// <summary>
    /// Both collections are rebuilt from nothing on each call, so series never pile up across
    /// steps.
    /// </summary>
    public void LancerSimulation()
    {
      SimulationSansAssurancePoints = new BindableCollection<LegendAndGroupStackBar>();
      SimulationAvecAssurancePoints = new BindableCollection<LegendAndGroupStackBar>();
      // The argus step must run before the loss and final steps, because they take their points
      // from ValeursEcartAvecArgusPoints.
      ExecuteSimulationEtatOriginePoints();
      ExecuteSimulationEtatArgus();
      ExecuteSimulationPerteSeche();
      ExecuteSimulationEtatFinal();
      // The without-insurance legend shows from Etape3 on, the with-insurance legend from Etape5
      // on, and the title only at Etape6.
      AfficherLegendSansAssurance = (int)Etape > (int)SimulateurAssuranceAntiDecoteEtape.Etape2;
      AfficherLegendAvecAssurance = (int)Etape > (int)SimulateurAssuranceAntiDecoteEtape.Etape4;
      AfficherTitreAvecAssurance = Etape == SimulateurAssuranceAntiDecoteEtape.Etape6;
      // The first run is drawn at Etape0. It shows the price bar without animation plus the
      // default bars, then moves to Etape1 so that the next run starts there.
      if ((int)Etape == (int)SimulateurAssuranceAntiDecoteEtape.Etape0)
      {
        Etape = SimulateurAssuranceAntiDecoteEtape.Etape1;
      }
    }

    /// <summary>
    /// Codes 1 to 6 map to the matching step, and any other code, 0 included, leaves Etape
    /// unchanged; the chart is not rebuilt, so LancerSimulation must follow.
    /// </summary>
    public void SetEtapeDestination(int etapeCode)
    {
      switch (etapeCode)
      {
        case 1:
          Etape = SimulateurAssuranceAntiDecoteEtape.Etape1;
          break;

        case 2:
          Etape = SimulateurAssuranceAntiDecoteEtape.Etape2;
          break;

        case 3:
          Etape = SimulateurAssuranceAntiDecoteEtape.Etape3;
          break;

        case 4:
          Etape = SimulateurAssuranceAntiDecoteEtape.Etape4;
          break;

        case 5:
          Etape = SimulateurAssuranceAntiDecoteEtape.Etape5;
          break;

        case 6:
          Etape = SimulateurAssuranceAntiDecoteEtape.Etape6;
          break;
      }
    }

    /// <summary>
    /// Adds one point per guarantee year: the depreciated value goes to the depreciation series and
    /// the gap to the purchase price goes to ValeursEcartAvecArgusPoints.
    /// </summary>
    protected void ExecuteSimulationEtatArgus()
    {
      List<ChartPoint> Data = new List<ChartPoint>();
      // The list is recreated on every call, even when the step is too early to fill it, so later
      // steps never see the gaps from an earlier run.
      ValeursEcartAvecArgusPoints = new List<ChartPoint>();
      // Graphique qui met en exergue l'écart entre la valeur origine et
      // la valeur argus pour chaque année

      if ((int)Etape > (int)SimulateurAssuranceAntiDecoteEtape.Etape2)
      {
        int dureeGarantie = SimulateurCommun.GetDureeGarantie(MoteurFinancierContextProvider.Demande.Marche);

        // Years run from 1 to the guarantee duration inclusive, so a duration of 0 gives no
        // points.
        for (int index = 1; index < dureeGarantie + 1; index++)
        {
          var taux = SimulateurCommun.GetTauxDecote(MoteurFinancierContextProvider.Demande.Marche, index * DateTimeConstantes.MoisParAnne);
          // Example: a price of 20000 and a rate of 0.8 give a depreciated value of 16000 and a
          // gap of 4000, and the label is the current year plus index.
          var valeurDecote = taux * MontantPrixAchat;
          var valeurEcart = MontantPrixAchat - valeurDecote;

          Data.Add(new ChartPoint
          {
            Libelle = ApplicationDateTime.Now.AddYears(index).ToString("yyyy"),
            Valeur = valeurDecote
          });

          ValeursEcartAvecArgusPoints.Add(new ChartPoint
          {
            Libelle = ApplicationDateTime.Now.AddYears(index).ToString("yyyy"),
            Valeur = valeurEcart
          });
        }

        // Représente le stack bar de l'argus numéro 2 avec l'écart avec la valeur origine
        SimulationSansAssurancePoints.Add(new LegendAndGroupStackBar()
        {
          LegendLabel = AssuranceAntiDecoteResource.CustomItemLabelDecote,
          Points = Data,
          CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col2),
          PosseUneAnimation = Etape == SimulateurAssuranceAntiDecoteEtape.Etape3
        });
      }

      // From Etape5 the same Data list also feeds the with-insurance chart, animated only at
      // Etape5, so both series share one list object.
      if ((int)Etape > (int)SimulateurAssuranceAntiDecoteEtape.Etape4)
      {
        SimulationAvecAssurancePoints.Add(new LegendAndGroupStackBar()
        {
          LegendLabel = AssuranceAntiDecoteResource.CustomItemLabelDecote,
          Points = Data,
          CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col2),
          PosseUneAnimation = Etape == SimulateurAssuranceAntiDecoteEtape.Etape5
        });
      }
    }

    /// <summary>
    /// Only at Etape6 are the gaps added to the with-insurance chart; for each year the depreciated
    /// value plus the gap equals the purchase price.
    /// </summary>
    protected void ExecuteSimulationEtatFinal()
    {
      if (Etape == SimulateurAssuranceAntiDecoteEtape.Etape6)
      {
        // On représente le gain auquel le client peut prétendre s'il assure son véhicule grâce au stack bar de la côte argus 2
        // Mais auquel il faut déduire la cotisation de l'assurance garantie anti-décote
        SimulationAvecAssurancePoints.Add(new LegendAndGroupStackBar()
        {
          LegendLabel = AssuranceAntiDecoteResource.CustomItemLabelAssurance,
          Points = ValeursEcartAvecArgusPoints,
          CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col4),
          PosseUneAnimation = true
        });
      }
    }

    /// <summary>
    /// A single point carries the current year and the purchase price, and the price also becomes
    /// MaxValue of its series.
    /// </summary>
    protected void ExecuteSimulationEtatOriginePoints()
    {
      List<ChartPoint> data = new List<ChartPoint>();
      data.Add(new ChartPoint
      {
        Libelle = ApplicationDateTime.Now.Year.ToString(),
        Valeur = MontantPrixAchat
      });

      // Représente le prix d'achat du produit
      SimulationSansAssurancePoints.Add(new LegendAndGroupStackBar()
      {
        LegendLabel = AssuranceAntiDecoteResource.CustomItemLabelPrixAchat,
        PosseUneAnimation = Etape == SimulateurAssuranceAntiDecoteEtape.Etape1,
        StackGroupName = string.Empty,
        Points = data,
        CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col1),
        MaxValue = MontantPrixAchat
      });

      // Up to Etape2 no yearly values exist yet, so SimulateurCommun adds default series for the
      // guarantee duration; the field is passed by ref so the helper can act on it directly.
      if ((int)Etape < (int)SimulateurAssuranceAntiDecoteEtape.Etape3)
      {
        SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _simulationSansAssurancePoints, SimulateurCommun.GetDureeGarantie(MoteurFinancierContextProvider.Demande.Marche));
      }

      // From Etape5 the same price point list is repeated on the with-insurance chart, animated
      // only at Etape5.
      if ((int)Etape > (int)SimulateurAssuranceAntiDecoteEtape.Etape4)
      {
        SimulationAvecAssurancePoints.Add(new LegendAndGroupStackBar()
        {
          LegendLabel = AssuranceAntiDecoteResource.CustomItemLabelPrixAchat,
          PosseUneAnimation = Etape == SimulateurAssuranceAntiDecoteEtape.Etape5,
          StackGroupName = string.Empty,
          Points = data,
          CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col1),
          MaxValue = MontantPrixAchat
        });
      }
    }

    /// <summary>
    /// The loss series reuses the gap points on the without-insurance chart for the steps IsBetween
    /// accepts from Etape4 to Etape5, and it animates at Etape4.
    /// </summary>
    protected void ExecuteSimulationPerteSeche()
    {
      // On représente la perte sèche, zone grise du graphique, qui se créée entre la côte argus et la valeur origine
      if (Etape.IsBetween(SimulateurAssuranceAntiDecoteEtape.Etape4, SimulateurAssuranceAntiDecoteEtape.Etape5))
      {
        // Affichage de la perte sèche
        SimulationSansAssurancePoints.Add(new LegendAndGroupStackBar()
        {
          // La perte sèche se trouve sur le stack bar de la côte argus 2
          LegendLabel = AssuranceAntiDecoteResource.CustomItemLabelPerteSeche,
          Points = ValeursEcartAvecArgusPoints,
          CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col7),
          PosseUneAnimation = Etape == SimulateurAssuranceAntiDecoteEtape.Etape4
        });
      }
    }

    /// <summary>
    /// Only steps 1 to 6 get a label, so Etape0 has no entry in the dictionary.
    /// </summary>
    private void CreationPostIt()
    {
      ListLibellesEtape = new Dictionary<SimulateurAssuranceAntiDecoteEtape, string>
            {
                      { SimulateurAssuranceAntiDecoteEtape.Etape1, AssuranceAntiDecoteResource.SituationEtape1 },
                      { SimulateurAssuranceAntiDecoteEtape.Etape2, AssuranceAntiDecoteResource.SituationEtape2 },
                      { SimulateurAssuranceAntiDecoteEtape.Etape3, AssuranceAntiDecoteResource.SituationEtape3 },
                      { SimulateurAssuranceAntiDecoteEtape.Etape4, AssuranceAntiDecoteResource.SituationEtape4 },
                      { SimulateurAssuranceAntiDecoteEtape.Etape5, AssuranceAntiDecoteResource.SituationEtape5 },
                      { SimulateurAssuranceAntiDecoteEtape.Etape6, AssuranceAntiDecoteResource.SituationEtape6 }
            };
    }

    /// <summary>
    /// The values start at 0 in declaration order, which the int casts and comparisons rely on;
    /// EtapeFinal is an alias with the same value as Etape6.
    /// </summary>
    public enum SimulateurAssuranceAntiDecoteEtape
    {
      Etape0,
      Etape1,
      Etape2,
      Etape3,
      Etape4,
      Etape5,
      Etape6,
      EtapeFinal = Etape6
    }
  }
}
