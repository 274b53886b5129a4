/*
 * Runs a step-by-step GVA simulation for the current financing request. It computes the gap
 * between the decoted resale value and the credit balance at the claim month, compares a plain new
 * credit with one reduced by the GVA amounts, and turns the results into chart series. The
 * constructor reads the market, duration bounds and rate from the request, then Initialisation
 * resets every amount. ModificationInformationSaisie stores and validates inputs and loads market
 * parameters. LancerSimulationGVA validates again, runs Calcul, then rebuilds Scenarios,
 * Simulations and SimulationFinalGarantieValeurAchat. Etape decides which bars are built, and
 * errors go to the shell notification zone and stop the calculation.
 */
using System.Collections.Generic;
using Caliburn.PresentationFramework;
using Pribenia.Tortetec.Metier.Financier;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.GarantieValeurAchat;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.GarantieValeurAchat;
using System;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
    /// <summary>
    /// Holds every input and intermediate amount of one simulation as mutable instance state.
    /// Initialisation puts it all back to zero, so the same instance serves successive simulations.
    /// Charts only reflect a new Etape after LancerSimulationGVA runs again, because only that
    /// method calls the bar generators.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Permanent, ComponentServiceType.None)]
    public class SimulateurGarantieValeurAchat
    {
        #region Enum

        /// <summary>
        /// Steps of the presentation. The bar generators compare steps with &lt;, &gt; and ==, so
        /// the numeric order of these values is part of the logic and must not be reshuffled.
        /// </summary>
        public enum SimulateurGarantieValeurAchatEtape
        {
            /// <summary>
            /// Initial step set by Initialisation. Calcul moves it to Etape1 on the first
            /// successful run. SetEtapeDestination cannot reach it, and ListLibellesEtape has no
            /// entry for it.
            /// </summary>
            Etape0 = 0,

            /// <summary>
            /// Charts show the apport and credit bars and row 1 with the original term Duree, all
            /// animated at this step.
            /// </summary>
            Etape1 = 1,

            /// <summary>
            /// Adds row 2 with the months paid up to SinistreApresXMois and the bar of the price
            /// after decote.
            /// </summary>
            Etape2 = 2,

            /// <summary>
            /// Splits the credit bar into the part already repaid and SoldeCredit, next to the
            /// decoted price bar.
            /// </summary>
            Etape3 = 3,

            /// <summary>
            /// Splits the decoted price bar into SoldeCredit and the part left over once it is
            /// subtracted.
            /// </summary>
            Etape4 = 4,

            /// <summary>
            /// Replaces the decoted price bar with ResteRemboursement, which is also inserted into
            /// this step's label text.
            /// </summary>
            Etape5 = 5,

            /// <summary>
            /// Adds the new apport and new credit bars, and row 2 gains the new credit duration
            /// after the paid months.
            /// </summary>
            Etape6 = 6,

            /// <summary>
            /// Adds the four-part GVA bar and row 3 with the hidden paid months followed by
            /// DureeGva.
            /// </summary>
            Etape7 = 7,

            /// <summary>
            /// Last step. Only here does row 3 also get the gain bar, DureeNouveauCredit minus
            /// DureeGva.
            /// </summary>
            Etape8 = 8
        }

        #endregion

        #region fields

        private readonly IApplicationDateTime ApplicationDateTime;

        private readonly IMoteurFinancierContextProvider MoteurFinancierContextProvider;

        private readonly IReferentielRepository ReferentielRepository;

        private readonly IShellViewModel ShellViewModel;

        private readonly SimulateurCommun SimulateurCommun;

        /// <summary>
        /// Rate fetched once in the constructor from SimulateurCommun.GetTegSimulation for the
        /// request's market. Every PrimitivesFinancieres call in Calcul uses it, so a change of
        /// market needs a new instance.
        /// </summary>
        private readonly double Teg;

        /// <summary>
        /// Always MontantPrixVente minus MontantCredit. It is recomputed each time inputs are
        /// stored and drawn as the apport bar.
        /// </summary>
        private double MontantApport;

        /// <summary>
        /// Share of the price lost to decote, times TauxRemboursementSinistre as a percentage;
        /// filled by Calcul.
        /// </summary>
        private double MontantAssuranceAntiDecote;

        /// <summary>
        /// MontantFranchise capped at MontantRemboursementFranchiseLimite.
        /// </summary>
        private double MontantFranchiseFinal;

        /// <summary>
        /// Truncated result of PrimitivesFinancieres.F_PRIBENIALin. It is reused as the payment for
        /// both new-credit durations, so they compare at equal instalments.
        /// </summary>
        private double MontantMensualite;

        private double MontantNouveauCredit;

        /// <summary>
        /// New credit after removing the capped franchise and the anti-decote amount.
        /// </summary>
        private double MontantNouveauCreditAvecAssurance;

        private double MontantNouvelApport;

        /// <summary>
        /// Price times TauxDecoteVehicule, minus the franchise entered.
        /// </summary>
        private double MontantPrixVenteApresDecote;

        /// <summary>
        /// Market-specific franchise cap read from the referential in
        /// ModificationInformationSaisie. It stays 0 for a market matching none of the three
        /// branches.
        /// </summary>
        private double MontantRemboursementFranchiseLimite;

        /// <summary>
        /// Decoted price minus SoldeCredit. It is negative when the balance exceeds the decoted
        /// price, and it then becomes MontantNouvelApport.
        /// </summary>
        private double ResteRemboursement;

        /// <summary>
        /// Value of PrimitivesFinancieres.O_PRIBENIACreditCrd at month SinistreApresXMois,
        /// truncated to whole units.
        /// </summary>
        private double SoldeCredit;

        /// <summary>
        /// Used as a direct multiplier of the price, not divided by 100, unlike
        /// TauxRemboursementSinistre.
        /// </summary>
        private double TauxDecoteVehicule;

        /// <summary>
        /// Percentage; Calcul divides it by 100. It stays 0 when no market branch or moto month
        /// tranche matches.
        /// </summary>
        private double TauxRemboursementSinistre;

        #endregion

        #region Constructors

        /// <summary>
        /// Crée une nouvelle instance de <see cref="SimulateurGarantieValeurAchat"/>.
        /// </summary>
        /// <exception cref="ArgumentNullException">montageDossierContext </exception>
        public SimulateurGarantieValeurAchat(IApplicationDateTime applicationDateTime, IReferentielRepository referentielRepository, IMontageDossierContext montageDossierContext, SimulateurCommun simulateurCommun, IShellViewModel shellViewModel)
        {
            // Each dependency is checked before any is used, because the lines below immediately
            // dereference the repository, the dossier context and the shell.
            if (applicationDateTime == null) throw new ArgumentNullException("applicationDateTime");
            if (referentielRepository == null) throw new ArgumentNullException("referentielRepository");
            if (montageDossierContext == null) throw new ArgumentNullException("montageDossierContext");
            if (simulateurCommun == null) throw new ArgumentNullException("simulateurCommun");
            if (shellViewModel == null) throw new ArgumentNullException("shellViewModel");

            ShellViewModel = shellViewModel;
            ApplicationDateTime = applicationDateTime;
            ReferentielRepository = referentielRepository;
            // The provider is captured once, but Demande is read again at each use.
            // InitialisationAvecDemandeEnCours therefore picks up the request values current at
            // that call.
            MoteurFinancierContextProvider = montageDossierContext.GetMoteurFinancierContextProvider();
            // Both market flags must be set before Initialisation runs, since Initialisation reads
            // EstMarcheMoto to choose the default GvaXAnnee.
            EstMarcheMoto = ReferentielRepository.Marches.EstMoto(MoteurFinancierContextProvider.Demande.Marche);
            EstMarcheLoisir = ReferentielRepository.Marches.EstLoisirs(MoteurFinancierContextProvider.Demande.Marche);
            SimulateurCommun = simulateurCommun;

            // Without applicable limit conditions, the duration check falls back to a wide 0 to
            // 200 range, so almost any positive Duree passes validation.
            if (MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable != null)
            {
                PlageDureePolitiquePrix = new Range<int>(MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMini, MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMaxi);
            }
            else
            {
                PlageDureePolitiquePrix = new Range<int>(0, 200);
            }

            // Teg depends only on the market here, so it is fixed for the life of the instance.
            Teg = SimulateurCommun.GetTegSimulation(MoteurFinancierContextProvider.Demande.Marche);

            // Two choices, 3 and 4. In the moto branch of ModificationInformationSaisie only the
            // value 3 is tested, so 4 takes the else tranches.
            TypesGva = new BindableCollection<TypeGVA>
            {
                new TypeGVA {Libelle = String.Format(GarantieValeurAchatResource.DurreAnneeGVAFormat, 3), Duree = 3},
                new TypeGVA {Libelle = String.Format(GarantieValeurAchatResource.DurreAnneeGVAFormat, 4), Duree = 4}
            };

            // Resets every amount to zero and the step to Etape0. It also clears the notification
            // zone, which is why ShellViewModel has to be assigned first.
            Initialisation();
            CreationPostIt();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Prime parameter divided by 100, or 0 when the parameter is not positive. For example, a
        /// prime of 2 gives 0.02.
        /// </summary>
        public double CoutGVA { get; private set; }

        /// <summary>
        /// Financing term in the same unit as SinistreApresXMois, since validation requires the
        /// claim month to be below it.
        /// </summary>
        public int Duree { get; private set; }

        /// <summary>
        /// Term returned by PrimitivesFinancieres.O_PRIBENIADuree for
        /// MontantNouveauCreditAvecAssurance, plus one. A missing result gives 1.
        /// </summary>
        public int DureeGva { get; private set; }

        /// <summary>
        /// Same computation as DureeGva but for MontantNouveauCredit, so the difference of the two
        /// is the gain shown at Etape8.
        /// </summary>
        public int DureeNouveauCredit { get; private set; }

        /// <summary>
        /// Set only by VerificationSaisieEtAfficheErreurSiNecessaire. Both public entry points stop
        /// early when it is true.
        /// </summary>
        public bool EstEnErreur { get; private set; }

        public bool EstMarcheMoto { get; private set; }

        public bool EstMarcheLoisir { get; private set; }

        /// <summary>
        /// Gets or sets l'étape en cours de simulation.
        /// </summary>
        public SimulateurGarantieValeurAchatEtape Etape { get; set; }

        public SimulateurGarantieValeurAchatEtape EtapeDestination { get; private set; }

        /// <summary>
        /// Numeric form of Etape, 0 to 8.
        /// </summary>
        public int EtapeIndex { get { return (int)Etape; } }

        /// <summary>
        /// Defaults to 3 on the moto market and 0 elsewhere. Only the moto branch of
        /// ModificationInformationSaisie reads it.
        /// </summary>
        public int GvaXAnnee { get; private set; }

        /// <summary>
        /// Rebuilt as a new dictionary by CreationPostIt. The Etape5 text embeds
        /// ResteRemboursement, so it must be rebuilt after each Calcul to stay current.
        /// </summary>
        public Dictionary<SimulateurGarantieValeurAchatEtape, string> ListLibellesEtape { get; private set; }

        public double MontantCredit { get; private set; }

        public double MontantFranchise { get; private set; }

        public double MontantPrixVente { get; private set; }

        public double MontantRemboursementGVA { get; private set; }

        public bool NavigationLibre { get; set; }

        /// <summary>
        /// Bounds used by the duration check. They come from the request's price policy or the 0 to
        /// 200 fallback.
        /// </summary>
        public Range<int> PlageDureePolitiquePrix { get; private set; }

        /// <summary>
        /// Explicit backing fields exist because
        /// SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut takes the collection by ref, and
        /// C# cannot pass a property by ref.
        /// </summary>
        private BindableCollection<LegendAndGroupStackBar> _scenarios;
        public BindableCollection<LegendAndGroupStackBar> Scenarios
        {
            get { return _scenarios; }
            private set { _scenarios = value; }
        }

        private BindableCollection<LegendAndGroupStackBar> _simulationFinalGarantieValeurAchat;
        public BindableCollection<LegendAndGroupStackBar> SimulationFinalGarantieValeurAchat
        {
            get { return _simulationFinalGarantieValeurAchat; }
            private set { _simulationFinalGarantieValeurAchat = value; }
        }

        private BindableCollection<LegendAndGroupStackBar> _simulations;
        public BindableCollection<LegendAndGroupStackBar> Simulations
        {
            get { return _simulations; }
            private set { _simulations = value; }
        }

        /// <summary>
        /// Claim month used for the decote rate, the credit balance and the moto rate tranches.
        /// Initialisation and InitialisationAvecDemandeEnCours both set it to 18.
        /// </summary>
        public int SinistreApresXMois { get; private set; }

        public BindableCollection<TypeGVA> TypesGva { get; private set; }

        #endregion

        #region Methods

        public void Initialisation()
        {
            // Fresh collection instances replace the old ones rather than clearing them.
            Scenarios = new BindableCollection<LegendAndGroupStackBar>();
            Simulations = new BindableCollection<LegendAndGroupStackBar>();
            SimulationFinalGarantieValeurAchat = new BindableCollection<LegendAndGroupStackBar>();
            Etape = SimulateurGarantieValeurAchatEtape.Etape0;
            CoutGVA = 0;
            Duree = 0;
            DureeGva = 0;
            DureeNouveauCredit = 0;
            // Moto starts on the 3-year option; other markets start at 0.
            GvaXAnnee = EstMarcheMoto ? 3 : 0;
            MontantApport = 0;
            MontantAssuranceAntiDecote = 0;
            MontantCredit = 0;
            MontantFranchise = 0;
            MontantFranchiseFinal = 0;
            MontantMensualite = 0;
            MontantNouveauCredit = 0;
            MontantNouveauCreditAvecAssurance = 0;
            MontantNouvelApport = 0;
            MontantPrixVente = 0;
            MontantPrixVenteApresDecote = 0;
            MontantRemboursementFranchiseLimite = 0;
            ResteRemboursement = 0;
            SinistreApresXMois = 18;
            SoldeCredit = 0;
            TauxDecoteVehicule = 0;
            TauxRemboursementSinistre = 0;
            MontantRemboursementGVA = 0;
            EstEnErreur = false;
            // Clears any error left by the previous simulation, matching the EstEnErreur reset
            // just above.
            ShellViewModel.GestionZoneNotificationVideErreurs();
            // Rebuilds the labels so the Etape5 text shows the reset ResteRemboursement of 0.
            CreationPostIt();
        }

        /// <summary>
        /// Methode appelée lorsque l'on choisit que la banque finance le bien.
        /// </summary>
        public void InitialisationAvecDemandeEnCours()
        {
            // Missing price or duration become 0, which later makes LancerSimulationGVA do
            // nothing, because it requires all three amounts to be positive.
            MontantPrixVente = MoteurFinancierContextProvider.Demande.Bien.MontantPrixAchatTTC.GetValueOrDefault();
            MontantCredit = MoteurFinancierContextProvider.Demande.Tarif.MontantValeurPreteeTTC;
            Duree = MoteurFinancierContextProvider.Demande.Tarif.Duree.GetValueOrDefault();

            MontantApport = MontantPrixVente - MontantCredit;
            // Forces the claim month back to 18 but keeps the current franchise and GvaXAnnee.
            // This also validates the inputs and loads the market parameters.
            ModificationInformationSaisie(MontantPrixVente, MontantCredit, Duree, 18, MontantFranchise, GvaXAnnee);
        }

        public void LancerSimulationGVA()
        {
            // Any non-positive amount makes this a silent no-op. The previous charts and step are
            // then left untouched.
            if (MontantCredit > 0 && Duree > 0 && MontantPrixVente > 0)
            {
                // Collections are emptied before validation, so a failed check leaves empty charts
                // rather than stale ones.
                Scenarios = new BindableCollection<LegendAndGroupStackBar>();
                Simulations = new BindableCollection<LegendAndGroupStackBar>();
                SimulationFinalGarantieValeurAchat = new BindableCollection<LegendAndGroupStackBar>();

                // Validates again because Duree, MontantCredit and the other inputs may have
                // changed since they were stored.
                VerificationSaisieEtAfficheErreurSiNecessaire();
                if (EstEnErreur)
                {
                    return;
                }

                // Calcul must come first: the generators read the amounts it computes and the
                // Etape it may advance from Etape0 to Etape1.
                Calcul();
                // The call order sets the order of series in Scenarios and Simulations, including
                // where the default entries fall.
                CreationsDesBarresHorizontales();
                CreationsDesBarresVerticales();
            }
        }

        /// <summary>
        /// Stores the raw inputs, then validates them. On error it returns before reloading
        /// parameters, so CoutGVA, the rate and the cap keep their previous values.
        /// </summary>
        public void ModificationInformationSaisie(double montantPrixVente, double montantCredit, int duree, int sinistreApresXMois, double montantFranchise, int gvaXAnnee)
        {
            MontantPrixVente = montantPrixVente;
            MontantCredit = montantCredit;
            Duree = duree;
            SinistreApresXMois = sinistreApresXMois;
            MontantFranchise = montantFranchise;
            GvaXAnnee = gvaXAnnee;
            MontantApport = MontantPrixVente - MontantCredit;

            VerificationSaisieEtAfficheErreurSiNecessaire();
            if (EstEnErreur)
            {
                return;
            }

            // Locals start at 0, so a market matching none of the three branches ends with
            // CoutGVA, TauxRemboursementSinistre and the franchise cap all at 0.
            var prixCoutGva = 0d;
            var tauxRemboursementSinistre = 0d;
            var montantReboursementFranchiseLimite = 0d;

            if (ReferentielRepository.Marches.EstAutomobile(MoteurFinancierContextProvider.Demande.Marche))
            {
                ReferentielRepository.ParametreContainer.MontantPrimeGvaAutoSimulation.Value.TryCast(out prixCoutGva);
                ReferentielRepository.ParametreContainer.TauxRemboursementGvaAutoSimulation.Value.TryCast(out tauxRemboursementSinistre);

                double montantDeterminant = 0;
                ReferentielRepository.ParametreContainer.PlafondMontantDeterminantFranchiseGvaAutoSimulation.Value.TryCast(out montantDeterminant);

                // The price picks the franchise cap. A price below the threshold uses the lower
                // cap; a price equal to or above it uses the upper one.
                if (montantPrixVente < montantDeterminant)
                {
                    ReferentielRepository.ParametreContainer.PlafondFranchiseInferieurGvaAutoSimulation.Value.TryCast(out montantReboursementFranchiseLimite);
                }
                else
                {
                    ReferentielRepository.ParametreContainer.PlafondFranchiseSuperieurGvaAutoSimulation.Value.TryCast(out montantReboursementFranchiseLimite);
                }
            }
            else if (ReferentielRepository.Marches.EstMoto(MoteurFinancierContextProvider.Demande.Marche))
            {
                ReferentielRepository.ParametreContainer.MontantPrimeGvaMotoSimulation.Value.TryCast(out prixCoutGva);
                ReferentielRepository.ParametreContainer.PlafondFranchiseGvaMotoSimulation.Value.TryCast(out montantReboursementFranchiseLimite);

                // Three-year moto tranches: up to 36 months uses the maximum rate, 37 to 48 the
                // first tranche, 49 to 60 the second, above 60 the third. With a claim at 40
                // months this gives the first-tranche rate.
                if (gvaXAnnee == 3)
                {
                    if (sinistreApresXMois <= 36)
                    {
                        ReferentielRepository.ParametreContainer.TauxRemboursementGvaMotoMaximumContratSimulation.Value.TryCast(out tauxRemboursementSinistre);
                    }
                    else if (sinistreApresXMois >= 37 && sinistreApresXMois <= 48)
                    {
                        ReferentielRepository.ParametreContainer.TauxRemboursementGvaMotoPremiereTrancheSimulation.Value.TryCast(out tauxRemboursementSinistre);
                    }
                    else if (sinistreApresXMois >= 49 && sinistreApresXMois <= 60)
                    {
                        ReferentielRepository.ParametreContainer.TauxRemboursementGvaMotoSecondeTrancheSimulation.Value.TryCast(out tauxRemboursementSinistre);
                    }
                    else if (sinistreApresXMois > 60)
                    {
                        ReferentielRepository.ParametreContainer.TauxRemboursementGvaMotoTroisiemeTrancheSimulation.Value.TryCast(out tauxRemboursementSinistre);
                    }
                }
                else
                {
                    // Any other GvaXAnnee has no first tranche: up to 48 months uses the maximum
                    // rate. A claim at 40 months therefore gets the maximum rate here, not the
                    // first-tranche one.
                    if (sinistreApresXMois <= 48)
                    {
                        ReferentielRepository.ParametreContainer.TauxRemboursementGvaMotoMaximumContratSimulation.Value.TryCast(out tauxRemboursementSinistre);
                    }
                    else if (sinistreApresXMois >= 49 && sinistreApresXMois <= 60)
                    {
                        ReferentielRepository.ParametreContainer.TauxRemboursementGvaMotoSecondeTrancheSimulation.Value.TryCast(out tauxRemboursementSinistre);
                    }
                    else if (sinistreApresXMois > 60)
                    {
                        ReferentielRepository.ParametreContainer.TauxRemboursementGvaMotoTroisiemeTrancheSimulation.Value.TryCast(out tauxRemboursementSinistre);
                    }
                }
            }
            else if (ReferentielRepository.Marches.EstLoisirs(MoteurFinancierContextProvider.Demande.Marche))
            {
                ReferentielRepository.ParametreContainer.MontantPrimeGvaLoisirSimulation.Value.TryCast(out prixCoutGva);
                ReferentielRepository.ParametreContainer.TauxRemboursementGvaLoisirSimulation.Value.TryCast(out tauxRemboursementSinistre);
                ReferentielRepository.ParametreContainer.PlafondFranchiseGvaLoisirSimulation.Value.TryCast(out montantReboursementFranchiseLimite);
            }

            // Only positive primes are kept, scaled down by 100; anything else gives a CoutGVA of
            // 0.
            CoutGVA = prixCoutGva > 0 ? (prixCoutGva / 100) : 0;
            TauxRemboursementSinistre = tauxRemboursementSinistre;
            MontantRemboursementFranchiseLimite = montantReboursementFranchiseLimite;
        }

        /// <summary>
        /// Permet de définir l'étape en cours à partir de son code
        /// </summary>
        /// <param name="etapeCode">Code de l'étape de destination</param>
        public void SetEtapeDestination(int etapeCode)
        {
            // Only codes 1 to 8 change Etape. Any other code, 0 included, leaves it as it was. The
            // charts are not rebuilt until LancerSimulationGVA is called.
            switch (etapeCode)
            {
                case 1:
                    Etape = SimulateurGarantieValeurAchatEtape.Etape1;
                    break;
                case 2:
                    Etape = SimulateurGarantieValeurAchatEtape.Etape2;
                    break;
                case 3:
                    Etape = SimulateurGarantieValeurAchatEtape.Etape3;
                    break;
                case 4:
                    Etape = SimulateurGarantieValeurAchatEtape.Etape4;
                    break;
                case 5:
                    Etape = SimulateurGarantieValeurAchatEtape.Etape5;
                    break;
                case 6:
                    Etape = SimulateurGarantieValeurAchatEtape.Etape6;
                    break;
                case 7:
                    Etape = SimulateurGarantieValeurAchatEtape.Etape7;
                    break;
                case 8:
                    Etape = SimulateurGarantieValeurAchatEtape.Etape8;
                    break;
            }
        }

        private void Calcul()
        {
            // Arguments are 0, 12, Teg, MontantCredit, Duree and 0. Truncate drops the fractional
            // part toward zero.
            MontantMensualite = System.Math.Truncate(PrimitivesFinancieres.F_PRIBENIALin(0, 12, Teg, MontantCredit, Duree, 0));
            // Decote rate for the market at the claim month; it depends on SinistreApresXMois, not
            // on Duree.
            TauxDecoteVehicule = SimulateurCommun.GetTauxDecote(MoteurFinancierContextProvider.Demande.Marche, SinistreApresXMois);
            // Example: a price of 20000 with a rate of 0.6 and a franchise of 500 gives 12000 -
            // 500 = 11500.
            MontantPrixVenteApresDecote = (MontantPrixVente * TauxDecoteVehicule) - MontantFranchise;
            // Balance at month SinistreApresXMois, truncated like the monthly payment.
            SoldeCredit = System.Math.Truncate(PrimitivesFinancieres.O_PRIBENIACreditCrd(MontantCredit, null, Teg, Duree, SinistreApresXMois));
            // Continuing the example with a balance of 9000: 11500 - 9000 = 2500. A larger balance
            // would make this negative.
            ResteRemboursement = MontantPrixVenteApresDecote - SoldeCredit;
            // The decote lost is price times (1 - rate), times the refund percentage. With 20000,
            // 0.6 and 50: 8000 × 0.5 = 4000.
            MontantAssuranceAntiDecote = (MontantPrixVente - (MontantPrixVente * TauxDecoteVehicule)) * (TauxRemboursementSinistre / 100);
            MontantNouvelApport = ResteRemboursement;
            // Based on the full price, not the decoted one: 20000 - 2500 = 17500. New apport plus
            // new credit therefore always equals MontantPrixVente.
            MontantNouveauCredit = MontantPrixVente - MontantNouvelApport;
            // Term needed to repay MontantNouveauCredit at the same MontantMensualite, plus one. A
            // null duration becomes 0 + 1 = 1.
            DureeNouveauCredit = PrimitivesFinancieres.O_PRIBENIADuree(MontantNouveauCredit, Teg, MontantMensualite).GetValueOrDefault() + 1;
            // Caps the franchise: 500 against a cap of 300 gives 300. With a cap of 0, from an
            // unmatched market, the result is 0.
            MontantFranchiseFinal =
                MontantFranchise > MontantRemboursementFranchiseLimite ?
                MontantRemboursementFranchiseLimite :
                MontantFranchise;
            // Example: 17500 - 300 - 4000 = 13200. Adding back the franchise and anti-decote
            // amounts restores MontantNouveauCredit.
            MontantNouveauCreditAvecAssurance = MontantNouveauCredit - MontantFranchiseFinal - MontantAssuranceAntiDecote;
            // Uses the same payment as DureeNouveauCredit, so a smaller financed amount gives an
            // equal or shorter term and a non-negative gain at Etape8.
            DureeGva = PrimitivesFinancieres.O_PRIBENIADuree(MontantNouveauCreditAvecAssurance, Teg, MontantMensualite).GetValueOrDefault() + 1;

            // Updated only when CoutGVA is positive; otherwise the previous value stays until
            // Initialisation. Example: 0.02 × 20000 × 48 / 2 = 9600.
            if (CoutGVA > 0)
            {
                MontantRemboursementGVA = CoutGVA * MontantPrixVente * Duree / 2;
            }

            // Only the first calculation advances the step. Later runs keep the step chosen
            // through Etape or SetEtapeDestination.
            if (Etape == SimulateurGarantieValeurAchatEtape.Etape0)
            {
                Etape = SimulateurGarantieValeurAchatEtape.Etape1;
            }

            // Regenerates the labels so the Etape5 text carries the ResteRemboursement just
            // computed.
            CreationPostIt();
        }

        private void CreationPostIt()
        {
            // A new dictionary each time, keyed Etape1 to Etape8 with no Etape0 key. Math.Round
            // with two decimals uses the default midpoint rounding to even.
            ListLibellesEtape = new Dictionary<SimulateurGarantieValeurAchatEtape, string>
                                    {
                                        {
                                            SimulateurGarantieValeurAchatEtape.Etape1,
                                            GarantieValeurAchatResource.SituationEtape1
                                        },
                                        {
                                            SimulateurGarantieValeurAchatEtape.Etape2,
                                            GarantieValeurAchatResource.SituationEtape2
                                        },
                                        {
                                            SimulateurGarantieValeurAchatEtape.Etape3,
                                            GarantieValeurAchatResource.SituationEtape3
                                        },
                                        {
                                            SimulateurGarantieValeurAchatEtape.Etape4,
                                            GarantieValeurAchatResource.SituationEtape4
                                        },
                                        {
                                            SimulateurGarantieValeurAchatEtape.Etape5,
                                            String.Format(
                                                GarantieValeurAchatResource.SituationEtape5,
                                                Math.Round(ResteRemboursement, 2))
                                        },
                                        {
                                            SimulateurGarantieValeurAchatEtape.Etape6,
                                            GarantieValeurAchatResource.SituationEtape6
                                        },
                                        {
                                            SimulateurGarantieValeurAchatEtape.Etape7,
                                            GarantieValeurAchatResource.SituationEtape7
                                        },
                                        {
                                            SimulateurGarantieValeurAchatEtape.Etape8,
                                            GarantieValeurAchatResource.SituationEtape8
                                        }
                                    };
        }

        /// <summary>
        /// Rows are added in the order 3, 2, 1, so from Etape7 on the row 3 series come first in
        /// Scenarios.
        /// </summary>
        private void CreationsDesBarresHorizontales()
        {
            GenerationBarreHorizontale3();
            GenerationBarreHorizontale2();
            GenerationBarreHorizontale1();
        }

        /// <summary>
        /// Columns 1 to 4 are added in order. Columns 1 to 3 go into Simulations and column 4 into
        /// SimulationFinalGarantieValeurAchat.
        /// </summary>
        private void CreationsDesBarresVerticales()
        {
            GenerationBarreVerticale1();
            GenerationBarreVerticale2();
            GenerationBarreVerticale3();
            GenerationBarreVerticale4();
        }

        /// <summary>
        /// Row 1 always holds one series with the original term Duree. Before Etape2 it is preceded
        /// by a call to AjoutLegendAndGroupStackBarParDefaut with count 2.
        /// </summary>
        protected void GenerationBarreHorizontale1()
        {
            if (Etape < SimulateurGarantieValeurAchatEtape.Etape2)
            {
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _scenarios, 2);
            }

            Scenarios.Add(
                new LegendAndGroupStackBar
                    {
                        LegendLabel = GarantieValeurAchatResource.CustomItemLabelScenarioCredit,
                        StackGroupName = string.Empty,
                        PosseUneAnimation = Etape == SimulateurGarantieValeurAchatEtape.Etape1,
                        Points =
                            new List<ChartPoint>
                                {
                                    new ChartPoint
                                        {
                                            // Every point of this row uses Libelle "1"; rows 2 and
                                            // 3 use "2" and "3".
                                            Libelle = "1",
                                            Valeur = Duree
                                        }
                                },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col1),
                        MaxValue = SinistreApresXMois + DureeNouveauCredit
                    });
        }

        /// <summary>
        /// Etape1 gets only one call to AjoutLegendAndGroupStackBarParDefaut. Etape2 to Etape5 get
        /// two calls plus the paid-months bar. Etape6 gets one call plus both bars. Etape7 and
        /// Etape8 get both bars with no default entries.
        /// </summary>
        protected void GenerationBarreHorizontale2()
        {
            if (Etape < SimulateurGarantieValeurAchatEtape.Etape7)
            {
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _scenarios, 1);
            }

            if (Etape > SimulateurGarantieValeurAchatEtape.Etape1 && Etape < SimulateurGarantieValeurAchatEtape.Etape6)
            {
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _scenarios, 1);

                // Paid months are drawn as SinistreApresXMois, for example 18, and animate only
                // when first shown at Etape2.
                Scenarios.Add(
                new LegendAndGroupStackBar
                    {
                        LegendLabel = GarantieValeurAchatResource.CustomItemLabelScenarioMensualitePayees,
                        StackGroupName = string.Empty,
                        PosseUneAnimation = Etape == SimulateurGarantieValeurAchatEtape.Etape2,
                        Points =
                            new List<ChartPoint>
                                {
                                    new ChartPoint
                                        {
                                            Libelle = "2",
                                            Valeur = SinistreApresXMois
                                        }
                                },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col1)
                    });
            }
            else if (Etape > SimulateurGarantieValeurAchatEtape.Etape5)
            {
                Scenarios.Add(
                new LegendAndGroupStackBar
                    {
                        LegendLabel = GarantieValeurAchatResource.CustomItemLabelScenarioMensualitePayees,
                        StackGroupName = string.Empty,
                        PosseUneAnimation = Etape == SimulateurGarantieValeurAchatEtape.Etape6,
                        Points =
                            new List<ChartPoint>
                                {
                                    new ChartPoint
                                        {
                                            Libelle = "2",
                                            Valeur = SinistreApresXMois
                                        }
                                },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col1)
                    });

                // New credit duration follows the paid months. MaxValue is SinistreApresXMois +
                // DureeNouveauCredit, for example 18 + 40 = 58, the same axis maximum as rows 1
                // and 3.
                Scenarios.Add(
                new LegendAndGroupStackBar
                    {
                        LegendLabel = GarantieValeurAchatResource.CustomItemLabelScenarioNouveauCredit,
                        StackGroupName = string.Empty,
                        PosseUneAnimation = Etape == SimulateurGarantieValeurAchatEtape.Etape6,
                        Points =
                            new List<ChartPoint>
                                {
                                    new ChartPoint
                                        {
                                            Libelle = "2",
                                            Valeur = DureeNouveauCredit
                                        }
                                },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col3),
                        MaxValue = SinistreApresXMois + DureeNouveauCredit
                    });
            }
        }

        /// <summary>
        /// Row 3 exists only from Etape7. Its first series covers the paid months with value and
        /// label hidden, followed by the GVA term.
        /// </summary>
        protected void GenerationBarreHorizontale3()
        {
            if (Etape > SimulateurGarantieValeurAchatEtape.Etape6)
            {
                Scenarios.Add(
                new LegendAndGroupStackBar
                    {
                        LegendLabel = string.Empty,
                        StackGroupName = string.Empty,
                        PosseUneAnimation = true,
                        HideValueAndLibelle = true,
                        Points =
                            new List<ChartPoint>
                                {
                                    new ChartPoint
                                        {
                                            Libelle = "3",
                                            Valeur = SinistreApresXMois
                                        }
                                },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col1)
                    });
            }

            if (Etape > SimulateurGarantieValeurAchatEtape.Etape6)
            {
                Scenarios.Add(
                new LegendAndGroupStackBar
                    {
                        LegendLabel = GarantieValeurAchatResource.CustomItemLabelScenarioGva,
                        StackGroupName = string.Empty,
                        PosseUneAnimation = true,
                        Points =
                            new List<ChartPoint>
                                {
                                    new ChartPoint
                                        {
                                            Libelle = "3",
                                            Valeur = DureeGva
                                        }
                                },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col3)
                    });
            }

            // The gain row appears only at the last step.
            if (Etape == SimulateurGarantieValeurAchatEtape.Etape8)
            {
                Scenarios.Add(
                new LegendAndGroupStackBar
                    {
                        LegendLabel = GarantieValeurAchatResource.CustomItemLabelScenarioGain,
                        StackGroupName = string.Empty,
                        PosseUneAnimation = true,
                        Points =
                            new List<ChartPoint>
                                {
                                    new ChartPoint
                                        {
                                            // Example: 40 - 30 = 10. It is negative only if
                                            // DureeGva exceeds DureeNouveauCredit.
                                            Libelle = "3",
                                            Valeur = DureeNouveauCredit - DureeGva
                                        }
                                },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col11),
                        MaxValue = SinistreApresXMois + DureeNouveauCredit
                    });
            }
        }

        /// <summary>
        /// Column 1 always shows apport and credit; at Etape3 the credit is split into the repaid
        /// part and SoldeCredit.
        /// </summary>
        protected void GenerationBarreVerticale1()
        {
            Simulations.Add(
                new LegendAndGroupStackBar
                    {
                        LegendLabel = GarantieValeurAchatResource.CustomItemLabelApport,
                        StackGroupName = string.Empty,
                        PosseUneAnimation =
                            Etape == SimulateurGarantieValeurAchatEtape.Etape1 ||
                            Etape == SimulateurGarantieValeurAchatEtape.Etape3,
                        Points =
                            new List<ChartPoint>
                                {
                                    new ChartPoint
                                        {
                                            Libelle = GarantieValeurAchatResource.NomSimulation1,
                                            Valeur = MontantApport
                                        }
                                },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col8)
                    });

            Simulations.Add(
                new LegendAndGroupStackBar
                    {
                        LegendLabel = GarantieValeurAchatResource.CustomItemLabelCredit,
                        StackGroupName = string.Empty,
                        PosseUneAnimation =
                            Etape == SimulateurGarantieValeurAchatEtape.Etape1 ||
                            Etape == SimulateurGarantieValeurAchatEtape.Etape3,
                        HideValueAndLibelle = Etape == SimulateurGarantieValeurAchatEtape.Etape3,
                        Points =
                            new List<ChartPoint>
                                {
                                    new ChartPoint
                                        {
                                            // At Etape3 only the repaid part is drawn, for example
                                            // 15000 - 9000 = 6000, with its value hidden and
                                            // MaxValue 0. The SoldeCredit series below carries the
                                            // axis maximum instead.
                                            Libelle = GarantieValeurAchatResource.NomSimulation1,
                                            Valeur = Etape == SimulateurGarantieValeurAchatEtape.Etape3 ?
                                                MontantCredit - SoldeCredit : MontantCredit
                                        }
                                },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col1),
                        MaxValue =
                            Etape == SimulateurGarantieValeurAchatEtape.Etape3 ?
                            0 : MontantApport + MontantCredit
                    });

            if (Etape == SimulateurGarantieValeurAchatEtape.Etape3)
            {
                // With the repaid part above, apport + (credit - balance) + balance adds up to
                // apport + credit, the MaxValue used here.
                Simulations.Add(
                    new LegendAndGroupStackBar
                        {
                            LegendLabel = GarantieValeurAchatResource.CustomItemLabelSoldeCredit,
                            StackGroupName = string.Empty,
                            PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape3,
                            Points =
                                new List<ChartPoint>
                                    {
                                        new ChartPoint
                                            {
                                                Libelle =
                                                    GarantieValeurAchatResource.NomSimulation1,
                                                Valeur = SoldeCredit
                                            }
                                    },
                            CouleurSerie =
                                SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col9),
                            MaxValue = MontantApport + MontantCredit
                        });
            }

            // Before Etape2 this is the last bar work on the vertical charts, so the default
            // entries follow the real ones in both collections.
            if (Etape < SimulateurGarantieValeurAchatEtape.Etape2)
            {
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _simulations, 2);
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _simulationFinalGarantieValeurAchat, 1);
            }
        }

        /// <summary>
        /// Column 2 shows the decoted price at Etape2 and Etape3. At Etape4 it shows that price
        /// split into the leftover and SoldeCredit. From Etape5 on it shows ResteRemboursement
        /// alone.
        /// </summary>
        protected void GenerationBarreVerticale2()
        {
            if (Etape == SimulateurGarantieValeurAchatEtape.Etape2 ||
                Etape == SimulateurGarantieValeurAchatEtape.Etape3)
            {
                Simulations.Add(
                    new LegendAndGroupStackBar
                        {
                            LegendLabel = GarantieValeurAchatResource.CustomItemLabelRemboursement,
                            StackGroupName = string.Empty,
                            PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape2 ||
                                Etape == SimulateurGarantieValeurAchatEtape.Etape3,
                            Points =
                                new List<ChartPoint>
                                    {
                                        new ChartPoint
                                            {
                                                Libelle =
                                                    GarantieValeurAchatResource.NomSimulation2,
                                                Valeur = MontantPrixVenteApresDecote
                                            }
                                    },
                            CouleurSerie =
                                SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col2),
                            MaxValue = MontantApport + MontantCredit
                        });

                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _simulations, 1);
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _simulationFinalGarantieValeurAchat, 1);
            }
            else if (Etape == SimulateurGarantieValeurAchatEtape.Etape4)
            {
                Simulations.Add(
                    new LegendAndGroupStackBar
                        {
                            LegendLabel =
                                GarantieValeurAchatResource.CustomItemLabelRemboursement,
                            StackGroupName = string.Empty,
                            HideValueAndLibelle = true,
                            PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape4,
                            Points =
                                new List<ChartPoint>
                                    {
                                        new ChartPoint
                                            {
                                                // Leftover plus SoldeCredit rebuilds
                                                // MontantPrixVenteApresDecote. For example, 2500 +
                                                // 9000 gives 11500.
                                                Libelle =
                                                    GarantieValeurAchatResource.NomSimulation2,
                                                Valeur =
                                                    MontantPrixVenteApresDecote - SoldeCredit
                                            }
                                    },
                            CouleurSerie =
                                SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col2)
                        });

                Simulations.Add(
                    new LegendAndGroupStackBar
                        {
                            LegendLabel = GarantieValeurAchatResource.CustomItemLabelSoldeCredit,
                            StackGroupName = string.Empty,
                            PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape4,
                            Points =
                                new List<ChartPoint>
                                    {
                                        new ChartPoint
                                            {
                                                Libelle =
                                                    GarantieValeurAchatResource.NomSimulation2,
                                                Valeur = SoldeCredit
                                            }
                                    },
                            CouleurSerie =
                                SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col9),
                            MaxValue = MontantApport + MontantCredit
                        });
            }
            else if (Etape > SimulateurGarantieValeurAchatEtape.Etape4)
            {
                Simulations.Add(
                    new LegendAndGroupStackBar
                        {
                            LegendLabel = GarantieValeurAchatResource.CustomItemLabelReste,
                            StackGroupName = string.Empty,
                            PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape4,
                            Points =
                                new List<ChartPoint>
                                    {
                                        new ChartPoint
                                            {
                                                Libelle =
                                                    GarantieValeurAchatResource.NomSimulation2,
                                                Valeur = ResteRemboursement
                                            }
                                    },
                            CouleurSerie =
                                SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col2)
                        });
            }

            // Default entries are added to both vertical collections at Etape4 and Etape5 only.
            if (Etape > SimulateurGarantieValeurAchatEtape.Etape3 && Etape < SimulateurGarantieValeurAchatEtape.Etape6)
            {
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _simulations, 1);
                SimulateurCommun.AjoutLegendAndGroupStackBarParDefaut(ref _simulationFinalGarantieValeurAchat, 1);
            }
        }

        /// <summary>
        /// Column 3 appears from Etape6. New apport plus new credit always equals MontantPrixVente,
        /// for example 2500 + 17500 = 20000.
        /// </summary>
        protected void GenerationBarreVerticale3()
        {
            if (Etape > SimulateurGarantieValeurAchatEtape.Etape5)
            {
                Simulations.Add(
                    new LegendAndGroupStackBar
                        {
                            LegendLabel = GarantieValeurAchatResource.CustomItemLabelNouvelApport,
                            StackGroupName = string.Empty,
                            PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape5,
                            Points =
                                new List<ChartPoint>
                                    {
                                        new ChartPoint
                                            {
                                                Libelle =
                                                    GarantieValeurAchatResource.NomSimulation3,
                                                Valeur = MontantNouvelApport
                                            }
                                    },
                            CouleurSerie =
                                SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col2)
                        });

                Simulations.Add(
                    new LegendAndGroupStackBar
                        {
                            LegendLabel = GarantieValeurAchatResource.CustomItemLabelNouveauCredit,
                            StackGroupName = string.Empty,
                            PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape6,
                            Points =
                                new List<ChartPoint>
                                    {
                                        new ChartPoint
                                            {
                                                Libelle =
                                                    GarantieValeurAchatResource.NomSimulation3,
                                                Valeur = MontantNouveauCredit
                                            }
                                    },
                            CouleurSerie =
                                SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col3),
                            MaxValue = MontantNouvelApport + MontantNouveauCredit
                        });
            }
        }

        /// <summary>
        /// Column 4 appears from Etape7 in its own collection. The four parts sum to
        /// MontantPrixVente, for example 2500 + 4000 + 300 + 13200 = 20000. The last series'
        /// MaxValue is exactly that sum.
        /// </summary>
        protected void GenerationBarreVerticale4()
        {
            if (Etape > SimulateurGarantieValeurAchatEtape.Etape6)
            {
                SimulationFinalGarantieValeurAchat.Add(
                    new LegendAndGroupStackBar
                    {
                        LegendLabel = GarantieValeurAchatResource.CustomItemLabelNouvelApport,
                        StackGroupName = string.Empty,
                        PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape7,
                        Points =
                            new List<ChartPoint>
                                    {
                                        new ChartPoint
                                            {
                                                Libelle =
                                                    GarantieValeurAchatResource.NomSimulation4,
                                                Valeur = MontantNouvelApport
                                            }
                                    },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col2)
                    });

                SimulationFinalGarantieValeurAchat.Add(
                    new LegendAndGroupStackBar
                    {
                        LegendLabel = GarantieValeurAchatResource.CustomItemLabelDecote,
                        StackGroupName = string.Empty,
                        PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape7,
                        Points =
                            new List<ChartPoint>
                            {
                                new ChartPoint
                                    {
                                        Libelle = GarantieValeurAchatResource.NomSimulation4,
                                        Valeur = MontantAssuranceAntiDecote
                                    }
                            },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col4)
                    });

                SimulationFinalGarantieValeurAchat.Add(
                    new LegendAndGroupStackBar
                    {
                        LegendLabel =
                            GarantieValeurAchatResource.CustomItemLabelReboursementFranchise,
                        StackGroupName = string.Empty,
                        PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape7,
                        Points =
                            new List<ChartPoint>
                                    {
                                        new ChartPoint
                                            {
                                                Libelle =
                                                    GarantieValeurAchatResource.NomSimulation4,
                                                Valeur = MontantFranchiseFinal
                                            }
                                    },
                        CouleurSerie =
                            SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col6)
                    });

                SimulationFinalGarantieValeurAchat.Add(
                    new LegendAndGroupStackBar
                        {
                            LegendLabel =
                                GarantieValeurAchatResource.CustomItemLabelNouveauCredit,
                            StackGroupName = string.Empty,
                            PosseUneAnimation =
                                Etape == SimulateurGarantieValeurAchatEtape.Etape7,
                            Points =
                                new List<ChartPoint>
                                    {
                                        new ChartPoint
                                            {
                                                Libelle =
                                                    GarantieValeurAchatResource.NomSimulation4,
                                                Valeur = MontantNouveauCreditAvecAssurance
                                            }
                                    },
                            CouleurSerie =
                                SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col3),
                            MaxValue = MontantNouveauCreditAvecAssurance + MontantFranchiseFinal + MontantAssuranceAntiDecote + MontantNouvelApport
                        });
            }
        }

        /// <summary>
        /// Starts from a cleared notification zone and EstEnErreur false. Each check is
        /// independent, so several failures each make their own notification call in the order
        /// below.
        /// </summary>
        private void VerificationSaisieEtAfficheErreurSiNecessaire()
        {
            ShellViewModel.GestionZoneNotificationVideErreurs();
            EstEnErreur = false;

            // The claim month must fall before the term: a Duree of 48 with a claim at 48 is
            // rejected. The check is skipped while Duree is 0.
            if (Duree > 0 && SinistreApresXMois >= Duree)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(
                    new List<string> { GarantieValeurAchatResource.ErreurSaisieSinistre }, null, null);
                EstEnErreur = true;
            }

            // The credit may equal the price but not exceed it. The check is skipped while the
            // price is 0.
            if (MontantPrixVente > 0 && MontantCredit > MontantPrixVente)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(
                    new List<string> { GarantieValeurAchatResource.ErreurSaisiePrixVenteEtCredit }, null, null);
                EstEnErreur = true;
            }

            // Duree must lie within PlageDureePolitiquePrix as judged by Range.IsInRange. A Duree
            // of 0 is not checked here.
            if (Duree > 0 && !PlageDureePolitiquePrix.IsInRange(Duree))
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(
                    new List<string> { GarantieValeurAchatResource.ErreurSaisieDureeFinancement }, null, null);
                EstEnErreur = true;
            }
        }

        #endregion
    }
}
