/*
 * Turns a down payment and a desired monthly payment into the purchase price they can finance, for
 * a series of loan durations, and packs the results as one bar-chart series. Initialisation must
 * run first: it stores the inputs, reads the duration range for the request's market from the
 * parameter container and takes the rate from SimulateurCommun. GetPrixAchatPoints then walks that
 * range and asks PrimitivesFinancieres for the capital at each duration, using a depreciation rate
 * from TL3 when the product is Cool. The financial-engine context provider is taken once in the
 * constructor, so both calls read the same provider.
 */
namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
    using System;
    using System.Collections.Generic;
    using Caliburn.PresentationFramework;
    using JetBrains.Annotations;
    using Pribenia.Tortetec.Tarification.Bo;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Tortetec.Metier.Financier;
    using TL3 = Pribenia.Tortetec.Tarification.TL3Echeancier;

    /// <summary>
    /// Simulateur prix achat
    /// </summary>
    [InversionOfControlComponent]
    [UsedImplicitly]
    public class SimulateurRecherchePrixAchat
    {
        /// <summary>
        /// A pour rôle de gérer les dates
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Provider des données du moteur financier.
        /// </summary>
        private readonly IMoteurFinancierContextProvider MoteurFinancierContextProvider;

        /// <summary>
        /// Référentiel.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Simulateur commun.
        /// </summary>
        private readonly SimulateurCommun SimulateurCommun;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulateurRecherchePrixAchat"/> class.
        /// </summary>
        /// <param name="applicationDateTime">L'instance <see cref="IApplicationDateTime"/> injectée.</param>
        /// <param name="referentielRepository">L'instance de <see cref="IReferentielRepository"/> injectée.</param>
        /// <param name="montageDossierContext">L'instance de <see cref="IMontageDossierContext"/> injectée.</param>
        /// <param name="simulateurCommun">L'instance <see cref="SimulateurCommun"/> injectée.</param>
        public SimulateurRecherchePrixAchat(IApplicationDateTime applicationDateTime, IReferentielRepository referentielRepository, IMontageDossierContext montageDossierContext, SimulateurCommun simulateurCommun)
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

            this.ApplicationDateTime = applicationDateTime;
            this.ReferentielRepository = referentielRepository;
            // The provider is fetched once here and kept; later calls read its current Demande,
            // which Initialisation checks for null.
            this.MoteurFinancierContextProvider = montageDossierContext.GetMoteurFinancierContextProvider();
            this.SimulateurCommun = simulateurCommun;
        }

        /// <summary>
        /// Gets le montant d'apport.
        /// </summary>
        public double MontantApport { get; private set; }

        /// <summary>
        /// Gets le montant de la mensualité.
        /// </summary>
        public double MontantMensualiteSouhaitee { get; private set; }

        /// <summary>
        /// Gets a value indicating whether le calcul est basé sur un produit Cool.
        /// </summary>
        public bool IsCool { get; private set; }

        /// <summary>
        /// Gets la plage de durée.
        /// </summary>
        public Range<int> PlageDuree { get; private set; }

        /// <summary>
        /// Gets le Taux du prix d'achat.
        /// </summary>
        public double Taux { get; private set; }

        /// <summary>
        /// Permet de simplifier la création du graphique.
        /// </summary>
        /// <returns> La liste de points à afficher en graphique sous forme de barres.</returns>
        public BindableCollection<LegendAndGroupStackBar> GetPrixAchatPoints()
        {
            var result = new BindableCollection<LegendAndGroupStackBar>();

            var points = new List<ChartPoint>();
            // Number of bars is the maximum duration divided by MoisParAnne, with integer
            // division. With Max 60 and MoisParAnne 12 this is 5; with Max 66 it is still 5. A
            // market with no configured range leaves Max at 0, so no bar is produced.
            var max = PlageDuree.Max.Value / DateTimeConstantes.MoisParAnne;
            double maxValue = 0;

            for (var i = 1; i < max + 1; i++)
            {
                // Durations are multiples of the minimum, not of MoisParAnne: with Min 12 and 5
                // bars they are 12, 24, 36, 48 and 60.
                var duree = PlageDuree.Min.Value * i;
                double montant = 0;
                if (!IsCool)
                {
                    // maxValue is overwritten on each pass, so the series' MaxValue ends as the
                    // amount of the last, longest duration.
                    montant = maxValue = PrimitivesFinancieres.O_PRIBENIACapital(MontantApport, Taux, MontantMensualiteSouhaitee, duree);
                }
                else
                {
                    IList<DepreciationMarche> dms = new List<DepreciationMarche>();

                    // The Cool branch reloads the depreciation table of the request's market on
                    // each pass and converts each entry, using 0 for a missing duree or value;
                    // Code must convert to an int.
                    var depreciationsMarche = this.ReferentielRepository.DepreciationsMarche.GetAll(this.MoteurFinancierContextProvider.Demande.Marche);
                    foreach (var dm in depreciationsMarche)
                    {
                        dms.Add(new DepreciationMarche(Convert.ToInt32(dm.Code), dm.MarcheCode, dm.Duree.GetValueOrDefault(), dm.Value.GetValueOrDefault()));
                    }

                    var tl3 = new TL3();
                    // TL3 gives the depreciation rate for this duration from those entries, and
                    // the Cool capital formula takes it as an extra argument.
                    montant = maxValue = PrimitivesFinancieres.O_PRIBENIACapitalCool(MontantApport, Taux, MontantMensualiteSouhaitee, duree, tl3.GetTauxDepreciation(dms, duree, 0));
                }

                // The label comes from the ApresXMois resource with duree as its format argument.
                points.Add(new ChartPoint { Libelle = string.Format(Resources.LocalResources.RecherchePrix.RecherchePrixResource.ApresXMois, duree), Valeur = montant });
            }

            // All points go into a single series with empty legend and group names and the Col4
            // colour from SimulateurCommun.
            result.Add(new LegendAndGroupStackBar
            {
                LegendLabel = string.Empty,
                StackGroupName = string.Empty,
                PosseUneAnimation = true,
                Points = points,
                MaxValue = maxValue,
                CouleurSerie = SimulateurCommun.GetColorSeries(SimulateurCommun.ColorSeries.Col4)
            });

            return result;
        }

        /// <summary>
        /// Initialise le simulateur avec les données nécessaires.
        /// </summary>
        /// <param name="apport">Montant de l'apport.</param>
        /// <param name="mensualiteSouhaitee">Montant de la mensualité souhaitée.</param>
        /// <param name="isCool">Produit cool ou non.</param>
        public void Initialisation(double apport, double mensualiteSouhaitee, bool isCool)
        {
            // Inputs are stored before the null check, so they are kept even when no request
            // exists.
            this.MontantApport = apport;
            this.MontantMensualiteSouhaitee = mensualiteSouhaitee;
            this.IsCool = isCool;

            if (this.MoteurFinancierContextProvider.Demande == null)
            {
                // Without a request the method returns early, leaving PlageDuree and Taux as they
                // were; on a new instance PlageDuree is then unset, so GetPrixAchatPoints needs a
                // request to have been present here.
                return;
            }

            // Both bounds start at 0 and stay there for a market that is none of automobile, moto
            // or loisirs, giving a range of (0, 0).
            var dureeMinimum = 0;
            var dureeMaximum = 0;

            if (this.ReferentielRepository.Marches.EstAutomobile(this.MoteurFinancierContextProvider.Demande.Marche))
            {
                // Each market reads its own minimum and maximum parameters; TryCast writes the
                // converted value into the out variable.
                this.ReferentielRepository.ParametreContainer.DureeMinimumPrixAchatAutoSimulation.Value.TryCast(out dureeMinimum);
                this.ReferentielRepository.ParametreContainer.DureeMaximumPrixAchatAutoSimulation.Value.TryCast(out dureeMaximum);
            }
            else if (this.ReferentielRepository.Marches.EstMoto(this.MoteurFinancierContextProvider.Demande.Marche))
            {
                this.ReferentielRepository.ParametreContainer.DureeMinimumPrixAchatMotoSimulation.Value.TryCast(out dureeMinimum);
                this.ReferentielRepository.ParametreContainer.DureeMaximumPrixAchatMotoSimulation.Value.TryCast(out dureeMaximum);
            }
            else if (this.ReferentielRepository.Marches.EstLoisirs(this.MoteurFinancierContextProvider.Demande.Marche))
            {
                this.ReferentielRepository.ParametreContainer.DureeMinimumPrixAchatLoisirSimulation.Value.TryCast(out dureeMinimum);
                this.ReferentielRepository.ParametreContainer.DureeMaximumPrixAchatLoisirSimulation.Value.TryCast(out dureeMaximum);
            }

            this.PlageDuree = new Range<int>(dureeMinimum, dureeMaximum);

            // The rate comes from SimulateurCommun for the request's market and is used unchanged
            // for every duration in the chart.
            this.Taux = this.SimulateurCommun.GetTegSimulation(this.MoteurFinancierContextProvider.Demande.Marche);
        }
    }
}
