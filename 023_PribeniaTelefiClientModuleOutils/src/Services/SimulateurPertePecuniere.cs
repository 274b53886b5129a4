/*
 * Simulates the money a buyer stands to lose if a financed good is lost partway through its loan.
 * It takes a purchase price, down payment, duration, event month and deductible, and derives the
 * monthly payment, the value after depreciation, the outstanding balance, the shortfall and a
 * replacement loan. It then builds stacked-bar chart series that appear one step at a time. The
 * constructor reads the allowed duration range and the rate from the current request and resets
 * everything. Callers then enter inputs, move Etape and call LancerSimulation, which validates,
 * runs Calcul and then the four chart builders in a fixed order.
 */
namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
    using Caliburn.PresentationFramework;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.PertePecuniere;
    using System;
    using System.Collections.Generic;

    [InversionOfControlComponent(ComponentService = ComponentServiceType.Self)]
    public class SimulateurPertePecuniere
    {
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Obtained once in the constructor; Demande is read through it at each use rather than
        /// copied, both here and in InitialisationAvecDemandeEnCours.
        /// </summary>
        private readonly IMoteurFinancierContextProvider MoteurFinancierContextProvider;

        private readonly IReferentielRepository ReferentielRepository;

        private readonly IShellViewModel ShellViewModel;

        private readonly SimulateurCommun SimulateurCommun;

        /// <summary>
        /// Holds labels for Etape1 to Etape5 only; Etape0 has no entry, which GetLibelleEtape
        /// relies on.
        /// </summary>
        private Dictionary<SimulateurPertePecuniereEtape, string> _dicoLibelleEtape;

        private SimulateurPertePecuniereEtape _Etape;

        private bool _navigationLibre;

        /// <summary>
        /// Kept as a field so it can be passed by ref to AjoutLegendAndGroupStackBarParDefaut,
        /// which may therefore replace the collection that Simulations exposes.
        /// </summary>
        private BindableCollection<LegendAndGroupStackBar> _simulations;

        private readonly ConverterServices ConverterServices;

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException before any
        /// state is set.
        /// </summary>
        public SimulateurPertePecuniere(IApplicationDateTime applicationDateTime,
         IReferentielRepository referentielRepository,
         IMontageDossierContext montageDossierContext,
         SimulateurCommun simulateurCommun,
         IShellViewModel shellViewModel,
         ConverterServices converterServices)
        {
            if (applicationDateTime == null) throw new ArgumentNullException("applicationDateTime");
            if (referentielRepository == null) throw new ArgumentNullException("referentielRepository");
            if (montageDossierContext == null) throw new ArgumentNullException("montageDossierContext");
            if (simulateurCommun == null) throw new ArgumentNullException("simulateurCommun");
            if (shellViewModel == null) throw new ArgumentNullException("shellViewModel");
            if (converterServices == null) throw new ArgumentNullException("converterServices");

            ShellViewModel = shellViewModel;

            ApplicationDateTime = applicationDateTime;

            ReferentielRepository = referentielRepository;

            // Only the provider is kept from montageDossierContext; the context itself is not
            // stored.
            MoteurFinancierContextProvider = montageDossierContext.GetMoteurFinancierContextProvider();

            SimulateurCommun = simulateurCommun;

            ConverterServices = converterServices;

            Etape = SimulateurPertePecuniereEtape.Etape0;

            // The allowed duration comes from the price policy of the current request when it
            // defines limits, and is used later by VerificationSaisieEtAfficheErreurSiNecessaire.
            if (MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable != null)
            {
                var mini = MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMini;
                var maxi = MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMaxi;

                PlageDureePolitiquePrix = new Range<int>(mini, maxi);
            }
            else
            {
                // With no policy limits, durations are checked against a default range from 0 to
                // 200.
                PlageDureePolitiquePrix = new Range<int>(0, 200);
            }

            // The rate is fixed for the lifetime of this instance, chosen by the request's market;
            // Calcul uses it for both the payment and the balance.
            Teg = SimulateurCommun.GetTegSimulation(MoteurFinancierContextProvider.Demande.Marche);

            // Called before the step dictionary exists; Initialisation does not read it.
            Initialisation();

            // initialisation du dico des étapes
            _dicoLibelleEtape = new Dictionary<SimulateurPertePecuniereEtape, string>
            {
                {SimulateurPertePecuniereEtape.Etape1, PertePecuniereResource.SituationEtape1},
                {SimulateurPertePecuniereEtape.Etape2, PertePecuniereResource.SituationEtape2},
                {SimulateurPertePecuniereEtape.Etape3, PertePecuniereResource.SituationEtape3},
                {SimulateurPertePecuniereEtape.Etape4, PertePecuniereResource.SituationEtape4},
                {SimulateurPertePecuniereEtape.Etape5, PertePecuniereResource.SituationEtape5}
            };
        }

        public enum SimulateurPertePecuniereEtape
        {
            Etape0 = 0,

            Etape1 = 1,

            Etape2 = 2,

            Etape3 = 3,

            Etape4 = 4,

            Etape5 = 5,
        }

        public int Duree { get; private set; }

        public bool EstEnErreur { get; private set; }

        public double Teg { get; private set; }

        /// <summary>
        /// Every assignment through this setter also moves EtapeDestination to the same step, so
        /// the two only differ after EtapeDestination is set directly.
        /// </summary>
        public SimulateurPertePecuniereEtape Etape
        {
            get => _Etape;

            set
            {
                _Etape = value;

                EtapeDestination = value;
            }
        }

        public SimulateurPertePecuniereEtape EtapeDestination { get; set; }

        /// <summary>
        /// Numeric form of Etape, 0 to 5, matching the enum values.
        /// </summary>
        public int EtapeIndex => (int)Etape;

        public int EvenementApresXMois { get; private set; }

        public Dictionary<SimulateurPertePecuniereEtape, string> GetAllLibelleEtape => _dicoLibelleEtape;

        public double MontantApport { get; private set; }

        public double MontantCredit { get; private set; }

        public double MontantFranchise { get; private set; }

        public double MontantMensualite { get; private set; }

        public double MontantNouveauCredit { get; private set; }

        public double MontantNouvelApport { get; private set; }

        public double MontantPertePecuniaire { get; private set; }

        public double MontantPrixAchat { get; private set; }

        public double MontantPrixVenteApresDecote { get; private set; }

        /// <summary>
        /// Read from a reference parameter in Initialisation and not reset with the other amounts.
        /// </summary>
        public double MontantRemboursementFranchiseLimite { get; private set; }

        public bool NavigationLibre
        {
            get => _navigationLibre;
            set => _navigationLibre = value;
        }

        public Range<int> PlageDureePolitiquePrix { get; private set; }

        /// <summary>
        /// Negative when the loan balance exceeds the depreciated value; Calcul passes this sign on
        /// to MontantNouvelApport.
        /// </summary>
        public double ResteRemboursement { get; private set; }

        public BindableCollection<LegendAndGroupStackBar> Simulations
        {
            get => _simulations;
            private set => _simulations = value;
        }

        public double SoldeCredit { get; private set; }

        public double TauxDecoteVehicule { get; private set; }

        public double TauxRemboursementSinistre { get; private set; }

        /// <summary>
        /// For Etape0 there is no dictionary entry, so TryGetValue sets libelle to null and the
        /// method returns null rather than an empty string.
        /// </summary>
        public string GetLibelleEtape()
        {
            var libelle = string.Empty;
            GetAllLibelleEtape.TryGetValue(Etape, out libelle);

            return libelle;
        }

        /// <summary>
        /// Returns the simulator to step 0 with an empty chart and all inputs and results at zero,
        /// and clears any error notifications shown by the shell.
        /// </summary>
        public void Initialisation()
        {
            Etape = SimulateurPertePecuniereEtape.Etape0;

            Simulations = new BindableCollection<LegendAndGroupStackBar>();

            double montant = 0.0;

            // The deductible cap is reloaded from the reference parameters on every reset.
            ReferentielRepository.ParametreContainer.PlafondFranchisePertePecuniereSimulation.Value.TryCast(out montant);
            MontantRemboursementFranchiseLimite = montant;

            Duree = 0;
            EvenementApresXMois = 0;
            MontantApport = 0;
            MontantCredit = 0;
            MontantCredit = 0;
            MontantFranchise = 0;
            MontantMensualite = 0;
            MontantNouveauCredit = 0;
            MontantNouvelApport = 0;
            MontantPertePecuniaire = 0;
            MontantPrixAchat = 0;
            MontantPrixVenteApresDecote = 0;
            ResteRemboursement = 0;
            SoldeCredit = 0;
            TauxDecoteVehicule = 0;
            TauxRemboursementSinistre = 0;
            EstEnErreur = false;
            ShellViewModel.GestionZoneNotificationVideErreurs();
        }

        /// <summary>
        /// Does nothing until both a price and a duration are positive, so partial input never
        /// clears or redraws the chart.
        /// </summary>
        public void LancerSimulation()
        {
            if (MontantPrixAchat > 0.0 && Duree > 0)
            {
                // A fresh collection is built on each run; the builders below only append to it.
                Simulations = new BindableCollection<LegendAndGroupStackBar>();

                // Validation runs again here because Duree or the price may have changed since the
                // last input; on error the chart stays empty.
                VerificationSaisieEtAfficheErreurSiNecessaire();

                if (EstEnErreur)
                {
                    return;
                }

                // Calcul must come first: it fills the amounts the builders read and moves Etape0
                // to Etape1, so the builders always see step 1 or later.
                Calcul();

                // Order matters: each builder appends its bar group after the previous one, giving
                // the chart left to right origin, event, new loan and final state.
                ExecuteSimulationEtatOriginePoints();
                ExecuteSimulationSinistePoints();
                ExecuteSimulationNouveauCreditPoints();
                ExecuteSimulationEtatFinalPoints();
            }
        }

        /// <summary>
        /// Stores the user's inputs, derives the loan amount and picks the reimbursement rate for
        /// the event month. It does not compute or draw anything; LancerSimulation does that.
        /// </summary>
        public void ModificationInformationSaisie(double montantPrixAchat, double montantApport, int duree, int evenementApresXMois, double franchise)
        {
            MontantPrixAchat = montantPrixAchat;
            MontantApport = montantApport;
            // Example: price 20000 and down payment 8000 give a loan of 12000.
            MontantCredit = MontantPrixAchat - MontantApport;
            Duree = duree;
            EvenementApresXMois = evenementApresXMois;
            MontantFranchise = franchise;

            VerificationSaisieEtAfficheErreurSiNecessaire();

            // On invalid input the chart is emptied and TauxRemboursementSinistre keeps its
            // previous value.
            if (EstEnErreur)
            {
                Simulations = new BindableCollection<LegendAndGroupStackBar>();
                return;
            }

            double tauxRemboursement = 0.0;
            // Months up to 12, including zero or negative values, use the first band, 13 to 60 the
            // second, and above 60 the third, so every month gets a band.
            if (evenementApresXMois <= 12)
            {
                ReferentielRepository.ParametreContainer.TauxRemboursementPertePecunierePremiereTrancheSimulation.Value.TryCast(out tauxRemboursement);
            }
            else if (evenementApresXMois >= 13 && evenementApresXMois <= 60)
            {
                ReferentielRepository.ParametreContainer.TauxRemboursementPertePecuniereSecondeTrancheSimulation.Value.TryCast(out tauxRemboursement);
            }
            else if (evenementApresXMois > 60)
            {
                ReferentielRepository.ParametreContainer.TauxRemboursementPertePecuniereTroisiemeTrancheSimulation.Value.TryCast(out tauxRemboursement);
            }

            TauxRemboursementSinistre = tauxRemboursement;
        }

        /// <summary>
        /// Codes 1 to 5 select the matching step; any other code, including 0, leaves Etape and
        /// EtapeDestination unchanged.
        /// </summary>
        public void SetEtapeDestination(int etapeCode)
        {
            switch (etapeCode)
            {
                case 1:
                    Etape = SimulateurPertePecuniereEtape.Etape1;
                    break;

                case 2:
                    Etape = SimulateurPertePecuniereEtape.Etape2;
                    break;

                case 3:
                    Etape = SimulateurPertePecuniereEtape.Etape3;
                    break;

                case 4:
                    Etape = SimulateurPertePecuniereEtape.Etape4;
                    break;

                case 5:
                    Etape = SimulateurPertePecuniereEtape.Etape5;
                    break;
            }
        }

        /// <summary>
        /// Derives every displayed amount from the inputs and Teg, and must run before the chart
        /// builders. Example: price 20000, down payment 8000, depreciation rate 0.6, deductible 500
        /// and balance 14000 give a value of 11500, a remainder of -2500, a new down payment of
        /// -2500 and a new loan of 22500.
        /// </summary>
        protected void Calcul()
        {
            // The monthly payment is truncated to whole units with Math.Truncate, which drops the
            // fraction toward zero.
            MontantMensualite =
              Math.Truncate(Pribenia.Tortetec.Metier.Financier.PrimitivesFinancieres.F_PRIBENIALin(0, 12, Teg, MontantCredit, Duree, 0.0));

            // The depreciation rate depends on both the market and the month of the event.
            TauxDecoteVehicule = SimulateurCommun.GetTauxDecote(MoteurFinancierContextProvider.Demande.Marche, EvenementApresXMois);

            MontantPrixVenteApresDecote = (MontantPrixAchat * TauxDecoteVehicule) - MontantFranchise;

            // Outstanding balance of the original loan at the event month, also truncated to whole
            // units.
            SoldeCredit = Math.Truncate(Pribenia.Tortetec.Metier.Financier.PrimitivesFinancieres.O_PRIBENIACreditCrd(MontantCredit, null, Teg, Duree, EvenementApresXMois));

            ResteRemboursement = MontantPrixVenteApresDecote - SoldeCredit;

            MontantNouvelApport = ResteRemboursement;

            // A negative new down payment makes the new loan larger than the price, as in the
            // 22500 of the example above.
            MontantNouveauCredit = MontantPrixAchat - MontantNouvelApport;

            var ratioPlafond = 0.0;
            // When the parameter does not parse, ratioPlafond stays 0 and the down payment counted in
            // the loss is capped at 0.
            ConverterServices.TryParse(ReferentielRepository.ParametreContainer.PlafondMaxPrixAchatSimulationPP.Value, out ratioPlafond);

            // The cap applies only when the down payment is strictly above it; a payment equal to
            // the cap is kept as is.
            var apport = MontantApport > ratioPlafond * MontantPrixAchat ? ratioPlafond * MontantPrixAchat : MontantApport;
            // The loss is the down payment, capped at ratioPlafond times the price, plus any
            // shortfall of the insured value against the loan balance. Example: cap 0.3, price
            // 20000, down payment 8000, balance 14000, insured value 11500 gives 6000 + 2500 =
            // 8500.
            MontantPertePecuniaire = apport + (SoldeCredit - MontantPrixVenteApresDecote < 0 ? 0.0 : SoldeCredit - MontantPrixVenteApresDecote);

            // Only the first calculation advances the step; later runs leave the user's chosen
            // step in place.
            if (Etape == SimulateurPertePecuniereEtape.Etape0)
            {
                Etape = SimulateurPertePecuniereEtape.Etape1;
            }
        }

        /// <summary>
        /// Adds the final-state group only at step 5, stacking the new down payment, the loss and
        /// the part of the new loan beyond the loss.
        /// </summary>
        protected void ExecuteSimulationEtatFinalPoints()
        {
            if (Etape == SimulateurPertePecuniereEtape.Etape5)
            {
                Simulations.Add(new LegendAndGroupStackBar
                {
                    LegendLabel = PertePecuniereResource.CustomItemLabelApport,
                    StackGroupName = string.Empty,
                    PosseUneAnimation = true,
                    Points = new List<ChartPoint>
                    {
                        new ChartPoint
                        {
                            Libelle = PertePecuniereResource.NomSimulation4,
                            Valeur = MontantNouvelApport,
                        },
                    },
                    CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col2),
                });
                Simulations.Add(new LegendAndGroupStackBar
                {
                    LegendLabel = PertePecuniereResource.CustomItemLabelPertePecuniaire,
                    StackGroupName = string.Empty,
                    PosseUneAnimation = true,
                    Points = new List<ChartPoint>
                    {
                        new ChartPoint
                        {
                            Libelle = PertePecuniereResource.NomSimulation4,
                            Valeur = MontantPertePecuniaire,
                        },
                    },
                    CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col4),
                });
                Simulations.Add(new LegendAndGroupStackBar
                {
                    LegendLabel = PertePecuniereResource.CustomItemLabelNouveauCredit,
                    StackGroupName = string.Empty,
                    PosseUneAnimation = true,
                    Points = new List<ChartPoint>
                    {
                        new ChartPoint
                        {
                            // Subtracting the loss here makes the three stacked values sum to the
                            // new down payment plus the new loan, which is what MaxValue below
                            // evaluates to.
                            Libelle = PertePecuniereResource.NomSimulation4,
                            Valeur = MontantNouveauCredit - MontantPertePecuniaire,
                        },
                    },
                    CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col3),
                    MaxValue = MontantNouvelApport + MontantPertePecuniaire + (MontantNouveauCredit - MontantPertePecuniaire),
                });
            }
        }

        /// <summary>
        /// Adds the original down payment and loan bars at every step, animating them only at step
        /// 1.
        /// </summary>
        protected void ExecuteSimulationEtatOriginePoints()
        {
            Simulations.Add(new LegendAndGroupStackBar
            {
                LegendLabel = PertePecuniereResource.CustomItemLabelApport,
                StackGroupName = string.Empty,
                PosseUneAnimation = Etape == SimulateurPertePecuniereEtape.Etape1,
                Points = new List<ChartPoint>
                {
                    new ChartPoint
                    {
                            Libelle = PertePecuniereResource.NomSimulation1,
                            Valeur = MontantApport,
                        },
                },
                CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col8),
            });
            Simulations.Add(new LegendAndGroupStackBar
            {
                LegendLabel = PertePecuniereResource.CustomItemLabelMontantEmprunte,
                StackGroupName = string.Empty,
                PosseUneAnimation = Etape == SimulateurPertePecuniereEtape.Etape1,
                Points = new List<ChartPoint>
                {
                    new ChartPoint
                    {
                        Libelle = PertePecuniereResource.NomSimulation1,
                        Valeur = MontantCredit,
                    },
                },
                CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col1),
                MaxValue = MontantApport + MontantCredit,
            });

            // At step 1, this is the only call to AjoutLegendAndGroupStackBarParDefaut, with 3;
            // later steps pass 2, then 1, as real groups replace them.
            if (Etape <= SimulateurPertePecuniereEtape.Etape1)
            {
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _simulations, 3);
            }
        }

        /// <summary>
        /// Adds the replacement down payment and new loan from step 4 on, animated only when step 4
        /// is first shown.
        /// </summary>
        protected void ExecuteSimulationNouveauCreditPoints()
        {
            if (Etape > SimulateurPertePecuniereEtape.Etape3)
            {
                Simulations.Add(new LegendAndGroupStackBar
                {
                    LegendLabel = PertePecuniereResource.CustomItemLabelApport,
                    StackGroupName = string.Empty,
                    PosseUneAnimation = Etape == SimulateurPertePecuniereEtape.Etape4,
                    Points = new List<ChartPoint>
                    {
                            new ChartPoint
                            {
                                Libelle = PertePecuniereResource.NomSimulation3,
                                Valeur = MontantNouvelApport,
                            },
                    },
                    CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col2),
                });
                Simulations.Add(new LegendAndGroupStackBar
                {
                    LegendLabel = PertePecuniereResource.CustomItemLabelNouveauCredit,
                    StackGroupName = string.Empty,
                    PosseUneAnimation = Etape == SimulateurPertePecuniereEtape.Etape4,
                    Points = new List<ChartPoint>
                    {
                        new ChartPoint
                        {
                            Libelle = PertePecuniereResource.NomSimulation3,
                            Valeur = MontantNouveauCredit,
                        },
                    },
                    CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col3),
                    MaxValue = MontantNouvelApport + MontantNouveauCredit,
                });
            }

            // Step 4 is the last step that calls the default helper, passing 1; step 5 calls none.
            if (Etape == SimulateurPertePecuniereEtape.Etape4)
            {
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _simulations, 1);
            }
        }

        /// <summary>
        /// Draws the event group: at step 2 a single bar of the depreciated value, and from step 3
        /// on the remainder and loan balance instead.
        /// </summary>
        protected void ExecuteSimulationSinistePoints()
        {
            // The value bar is shown only at step 2; from step 3 it is replaced, not kept.
            if (Etape == SimulateurPertePecuniereEtape.Etape2)
            {
                Simulations.Add(new LegendAndGroupStackBar
                {
                    LegendLabel = PertePecuniereResource.CustomItemLabelRemboursementAssurance,
                    StackGroupName = string.Empty,
                    PosseUneAnimation = true,
                    Points = new List<ChartPoint>
                    {
                        new ChartPoint
                        {
                            Libelle = PertePecuniereResource.NomSimulation2,
                            Valeur = MontantPrixVenteApresDecote,
                        },
                    },
                    CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col2),
                });
            }

            if (Etape > SimulateurPertePecuniereEtape.Etape2)
            {
                Simulations.Add(new LegendAndGroupStackBar
                {
                    LegendLabel = PertePecuniereResource.CustomItemLabelReste,
                    StackGroupName = string.Empty,
                    PosseUneAnimation = Etape == SimulateurPertePecuniereEtape.Etape3,
                    Points = new List<ChartPoint>
                    {
                        new ChartPoint
                        {
                            Libelle = PertePecuniereResource.NomSimulation2,
                            Valeur = ResteRemboursement,
                        },
                    },
                    CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col8),
                });
                Simulations.Add(new LegendAndGroupStackBar
                {
                    LegendLabel = PertePecuniereResource.CustomItemLabelSoldeCredit,
                    StackGroupName = string.Empty,
                    PosseUneAnimation = Etape == SimulateurPertePecuniereEtape.Etape3,
                    Points = new List<ChartPoint>
                    {
                            new ChartPoint
                            {
                                Libelle = PertePecuniereResource.NomSimulation2,
                                Valeur = SoldeCredit,
                            },
                    },
                    CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col9),
                });
            }

            // Steps 2 and 3 both pass 2 to the default helper, since the event group is drawn in
            // both.
            if (Etape == SimulateurPertePecuniereEtape.Etape2 || Etape == SimulateurPertePecuniereEtape.Etape3)
            {
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _simulations, 2);
            }
        }

        /// <summary>
        /// Clears shown errors and rechecks all three rules. Each failing rule sends its own
        /// message, so several can fire on one call and any one sets EstEnErreur.
        /// </summary>
        protected void VerificationSaisieEtAfficheErreurSiNecessaire()
        {
            ShellViewModel.GestionZoneNotificationVideErreurs();
            EstEnErreur = false;

            // The event must fall strictly before the end of the loan. Example: with a duration of
            // 48, month 48 fails and month 47 passes. The rule is skipped while the duration is 0.
            if (Duree > 0 && EvenementApresXMois >= Duree)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(
                    new List<string> { PertePecuniereResource.ErreurSaisieSinistre }, null, null);
                EstEnErreur = true;
            }

            // The down payment must be strictly below a positive price; equal amounts would mean
            // no loan.
            if (MontantPrixAchat > 0 && MontantApport >= MontantPrixAchat)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(
                    new List<string> { PertePecuniereResource.ErreurSaisieApportEtPrixAchat }, null, null);
                EstEnErreur = true;
            }

            // Checked against the policy range chosen in the constructor, and skipped while the
            // duration is 0.
            if (Duree > 0 && !PlageDureePolitiquePrix.IsInRange(Duree))
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(
                    new List<string> { PertePecuniereResource.ErreurSaisieDureeFinancement }, null, null);
                EstEnErreur = true;
            }
        }

        /// <summary>
        /// Prefills price, down payment, duration and loan amount from the current request, with
        /// missing values read as 0. The event month, deductible and rate band are left as they
        /// were, and nothing is validated or calculated here.
        /// </summary>
        public void InitialisationAvecDemandeEnCours()
        {
            MontantApport = MoteurFinancierContextProvider.Demande.Tarif.MontantApportTTC.GetValueOrDefault(0);
            MontantPrixAchat = MoteurFinancierContextProvider.Demande.Bien.MontantPrixAchatTTC.GetValueOrDefault(0);
            MontantCredit = MontantPrixAchat - MontantApport;
            Duree = MoteurFinancierContextProvider.Demande.Tarif.Duree.GetValueOrDefault(0);
        }
    }
}
