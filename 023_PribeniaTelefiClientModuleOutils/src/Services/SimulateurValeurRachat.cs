/*
 * Builds the buyback-value (valeur de rachat) schedule of the current request through a
 * TL3Echeancier and reshapes its output for display. GetSimulationValeurRachatData creates the
 * echéancier from the level-3 tarification and the market depreciations, then fills the value
 * table, the allowed-amount ranges per échéance and the list of simulation steps.
 * DetermineValeursRachatSimulation takes that data object back, checks an entered amount against
 * those ranges, applies the event and rebuilds the tables, so it needs data already filled.
 * GetValeurRachat pivots the values into a month-by-year grid. Échéance limits and step amounts
 * shown include the per-period service amount.
 */
namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Pribenia.Tortetec.Financier;
    using Pribenia.Tortetec.Tarification;
    using Pribenia.Tortetec.Tarification.Bo;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using JetBrains.Annotations;

    /// <summary>
    /// Simulateur valeur de rachat.
    /// </summary>
    [InversionOfControlComponent]
    [UsedImplicitly]
    public class SimulateurValeurRachat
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
        /// A pour rôle de vérifier si on peut lancer une simulation.
        /// </summary>
         public readonly bool PeutLancerSimulation;

        /// <summary>
        /// Référentiel.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Amount as entered, service amount included; DetermineValeursRachatSimulation stores it
        /// and tests it against the allowed range.
        /// </summary>
        private double montantAvecPresta;

        /// <summary>
        /// Filled by the echéancier as an out argument in DetermineValeursRachatSimulation and
        /// exposed through TegEquivalent.
        /// </summary>
        private double tegEquivalent;

        public SimulateurValeurRachat(IApplicationDateTime applicationDateTime, IReferentielRepository referentielRepository, IMontageDossierContext montageDossierContext)
        {
            if (montageDossierContext == null)
            {
                throw new ArgumentNullException("montageDossierContext");
            }

            this.ApplicationDateTime = applicationDateTime ?? throw new ArgumentNullException("applicationDateTime");
            this.ReferentielRepository = referentielRepository ?? throw new ArgumentNullException("referentielRepository");
            this.MoteurFinancierContextProvider = montageDossierContext.GetMoteurFinancierContextProvider();

            // Computed once at construction from whether the request's financial product is a
            // credit; reading Demande.Tarif here requires a request to exist when the instance is
            // created.
            this.PeutLancerSimulation = referentielRepository.ProduitFinancierContainer.EstCredit(this.MoteurFinancierContextProvider.Demande.Tarif.ProduitFinancier);
        }

        public double TegEquivalent 
        { 
            get { return tegEquivalent; }

            private set { tegEquivalent = value; }
        }

        /// <summary>
        /// Determine les valeurs du rachat en fonction du type de simulation.
        /// </summary>
        /// <param name="simulationValeurRachatData">Données de simulation de valeur de rachat.</param>
        /// <param name="numeroEcheance">Numéro d'échéance.</param>
        /// <param name="montant">Montant.</param>
        /// <param name="typeSimulation">Type de simulation.</param>         
        public void DetermineValeursRachatSimulation(ref SimulationValeurRachatData simulationValeurRachatData, int numeroEcheance, double montant, ITypeEvementSimulationValeurRachat typeSimulation)
        {
            // Échéance numbers start at 1; a lower number or a missing simulation type leaves the
            // data untouched.
            if (numeroEcheance < 1)
            {
                return;
            }

            if (typeSimulation == null)
            {
                return;
            }

            this.montantAvecPresta = montant;
            EEvenement tlEvenementDeArret = EEvenement.Echeance;
            // Stays (0, 0) when the type matches none of the three branches or the stored range is
            // null, and the check below then runs against that span.
            Range<double> plageCohérente = new Range<double>(0, 0);
            int ecartDureeOnSimulation;
            double ecartAgiosOnSimulation;

            if (ReferentielRepository.TypesEvementSimulationValeurRachat.EstEcheance(typeSimulation))
            {
                tlEvenementDeArret = EEvenement.Echeance;
                // The échéance limits include the per-period service amount (added in
                // CreationTableauValeurRachat) while the engine works without it. Only this branch
                // removes it before the calculation, the range check using the amount as entered;
                // durée and mensualité amounts are used as entered.
                montant = montant - this.MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC;
                // The dictionary indexer needs an entry for numeroEcheance, which
                // CreationTableauValeurRachat adds for each numEch of the table; a missing key
                // throws KeyNotFoundException. Each entry holds the lower and upper bound at
                // positions 0 and 1.
                var plage = simulationValeurRachatData.LimitesMontantEcheanceValeurRachat[numeroEcheance];

                if (plage != null)
                {
                    plageCohérente = new Range<double>(plage[0], plage[1]);
                }
            }
            else if (ReferentielRepository.TypesEvementSimulationValeurRachat.EstDuree(typeSimulation))
            {
                tlEvenementDeArret = EEvenement.Duree;
                // The duration range is read as stored, without the service amount that is added
                // to the échéance range.
                var plage = simulationValeurRachatData.LimitesMontantParDureeValeurRachat[numeroEcheance];

                if (plage != null)
                {
                    plageCohérente = new Range<double>(plage[0], plage[1]);
                }
            }
            else if (ReferentielRepository.TypesEvementSimulationValeurRachat.EstMensualite(typeSimulation))
            {
                tlEvenementDeArret = EEvenement.Mensualite;

                var plage = simulationValeurRachatData.LimitesMontantParMensualiteValeurRachat[numeroEcheance];

                if (plage != null)
                {
                    plageCohérente = new Range<double>(plage[0], plage[1]);
                }
            }

            // An amount outside the range returns silently, so the echéancier, tables, gaps and
            // TegEquivalent keep their previous values.
            if (!plageCohérente.IsInRange(this.montantAvecPresta))
            {
                return;
            }

            if (simulationValeurRachatData.Echeancier == null)
            {
                // Created on demand when the caller passes data without an echéancier, from the
                // same sources as in GetSimulationValeurRachatData.
                simulationValeurRachatData.Echeancier = this.CreateEcheancier();
            }

            // The echéancier applies the event at this échéance with the engine amount and reports
            // the change in duration, the change in agios and the equivalent TEG, the last written
            // straight into the field behind TegEquivalent.
            simulationValeurRachatData.Echeancier.CalculerTableauEvenement(numeroEcheance, tlEvenementDeArret, montant, out ecartDureeOnSimulation, out ecartAgiosOnSimulation, out this.tegEquivalent);
            // Both tables are rebuilt from the updated echéancier, so they must run after the
            // calculation; this replaces the value list and all three range dictionaries.
            this.CreationTableauValeurRachat(this.MoteurFinancierContextProvider, ref simulationValeurRachatData);
            this.CreationEvenementEcheancierSimulationValeurRachat(this.MoteurFinancierContextProvider, ref simulationValeurRachatData);

            // The gaps are written after the tables and hold the values from this call.
            simulationValeurRachatData.EcartDureeSimulationValeurRachat = ecartDureeOnSimulation;
            simulationValeurRachatData.EcartAgiosSimulationValeurRachat = ecartAgiosOnSimulation;
        }

        /// <summary>
        /// Geérer les donnée de simulation de valeur rachat.
        /// </summary>
        /// <returns>Données de simulation de valeur de rachat.</returns>
        [SuppressMessage("Style", "IDE0017:Simplifier l'initialisation des objets", Justification = "Meilleure lisibilité.")]
        public SimulationValeurRachatData GetSimulationValeurRachatData()
        {
            // Each call starts from a new data object, so the echéancier is created here and no
            // earlier simulation is carried over.
            var result = new SimulationValeurRachatData();
            IDemande demande = this.MoteurFinancierContextProvider.Demande;

            if (result.Echeancier == null)
            {
                result.Echeancier = this.CreateEcheancier();
            }

            // Same credit test as PeutLancerSimulation, but read from the request at the time of
            // this call.
            result.PeutModifierSimulation = ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier);

            result.Periodicite = demande.MetaDonneesPolitiquePrix.Periodicite;
            // Gaps start at 0 until DetermineValeursRachatSimulation records an event.
            result.EcartDureeSimulationValeurRachat = 0;
            result.EcartAgiosSimulationValeurRachat = 0;

            // If the echéancier returns no rows, ValeursRachat and the range dictionaries stay
            // null, which GetValeurRachat treats as no data.
            this.CreationTableauValeurRachat(this.MoteurFinancierContextProvider, ref result);
            this.CreationEvenementEcheancierSimulationValeurRachat(this.MoteurFinancierContextProvider, ref result);

            return result;
        }

        /// <summary>
        /// Retourne une liste de listes de Valeurs Rachats. Chaque grande liste (ou "ligne") correspond à un mois (de Janvier à Decembre). Chaque sous-Liste correspond aux valeurs de rachat d'un mois specifique, mais sur plusieurs anneés.
        /// </summary>
        /// <param name="simulationValeurRachatData">Les donnees de simulation de la valeur de rachat.</param>
        public List<ValeurRachat[]> GetValeurRachat(SimulationValeurRachatData simulationValeurRachatData)
        {
            List<ValeurRachat[]> result = null;

            // No value table gives a null result rather than an empty grid.
            if (simulationValeurRachatData.ValeursRachat == null)
            {
                return result;
            }

            // One column per distinct year among the values.
            var nbAnnees = simulationValeurRachatData.ValeursRachat.Select(v => v.Date.Year).Distinct().Count();
            result = new List<ValeurRachat[]>(DateTimeConstantes.MoisParAnne);
            int index, currentYear;

            for (int i = 0; i < DateTimeConstantes.MoisParAnne; i++)
            {
                result.Add(new ValeurRachat[nbAnnees]);
            }

            // Sorted by year then month; the values come from consecutive months starting today,
            // so the years in the list follow one another.
            List<ValeurRachat> valeursRachat = simulationValeurRachatData.ValeursRachat.OrderBy(v => v.Date.Year).ThenBy(v => v.Date.Month).ToList();

            index = 0;
            // Expects at least one value when the list is not null; CreationTableauValeurRachat
            // only sets the list when the table has rows.
            currentYear = valeursRachat[0].Date.Year;

            for (int i = 0; i < valeursRachat.Count; i++)
            {
                ValeurRachat currentValeurRachat = valeursRachat[i];

                // The column advances by one at each change of year. For values in months 11 and
                // 12 of year Y and months 1 to 3 of Y+1, nbAnnees is 2; the first two land in rows
                // 10 and 11 of column 0, the rest in rows 0 to 2 of column 1, and the other cells
                // stay null.
                if (currentYear != currentValeurRachat.Date.Year)
                {
                    index++;
                    currentYear++;
                }

                // Rows are indexed by calendar month minus one; two values with the same year and
                // month would leave only the later one.
                result[currentValeurRachat.Date.Month - 1][index] = currentValeurRachat;
            }

            return result;
        }

        /// <summary>
        /// Crée un écheancier.
        /// </summary>
        /// <returns>L'échéancier.</returns>
        private TL3Echeancier CreateEcheancier()
        {
            // The cast assumes the provider's level-3 tarification is a TL3Tarification; any other
            // type throws InvalidCastException.
            var tarificationN3 = (TL3Tarification)this.MoteurFinancierContextProvider.GetTarificationDeNiveau3();
            IList<DepreciationMarche> depreciationsMarche = this.GetDepreciationMarche(this.MoteurFinancierContextProvider.Demande.Marche);
            var demande = this.MoteurFinancierContextProvider.Demande;

            return new TL3Echeancier(tarificationN3, depreciationsMarche);
        }

        /// <summary>
        /// Formate la liste d'évènements de l'échéancier en liste destinée à l'affichage.
        /// </summary>
        /// <param name="moteurFinancierContextProvider">Provider des données du moteur financier.</param>
        /// <param name="simulationValeurRachatData">Données de simulation de valeur de rachat.</param>
        protected void CreationEvenementEcheancierSimulationValeurRachat(IMoteurFinancierContextProvider moteurFinancierContextProvider, ref SimulationValeurRachatData simulationValeurRachatData)
        {
            // Converts each engine step into a display event; a null step list leaves
            // SimulationValeurRachat as it was.
            var evenements = simulationValeurRachatData.Echeancier.GetListeEtapeSimulation();

            if (evenements == null)
            {
                return;
            }

            var response = new List<EvenementSimulationValeurRachat>();

            foreach (var evenement in evenements)
            {
                var retour = new EvenementSimulationValeurRachat
                {
                    Duree = evenement.duree,
                    IndiceEcheance = evenement.indiceEcheance,
                    Valeur = evenement.valeur
                };

                // Engine event kinds map to the referential's Echeance, Duree and Mensualite
                // types; a null or other kind leaves TypeEvenement null.
                if (evenement.typeEvenement != null)
                {
                    if (evenement.typeEvenement == EEvenement.Echeance)
                    {
                        retour.TypeEvenement = ReferentielRepository.TypesEvementSimulationValeurRachat.Echeance;
                    }
                    else if (evenement.typeEvenement == EEvenement.Duree)
                    {
                        retour.TypeEvenement = ReferentielRepository.TypesEvementSimulationValeurRachat.Duree;
                    }
                    else if (evenement.typeEvenement == EEvenement.Mensualite)
                    {
                        retour.TypeEvenement = ReferentielRepository.TypesEvementSimulationValeurRachat.Mensualite;
                    }
                }

                retour.Paliers = new List<TL2Palier>();

                foreach (TL2Palier palier in evenement.Paliers)
                {
                    // Each palier is cloned and the service amount per period is added to the
                    // clone's Montant, so displayed amounts include it, as the échéance limits do.
                    TL2Palier palierCopie = palier.Clone();
                    palierCopie.Montant = palierCopie.Montant + this.MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC;
                    retour.Paliers.Add(palierCopie);
                }

                response.Add(retour);
            }

            simulationValeurRachatData.SimulationValeurRachat = response;
        }

        /// <summary>
        /// Formate la liste des décomptes de l'tableau en liste destinée à l'affichage.
        /// </summary>
        /// <param name="moteurFinancierContextProvider">Provider des données du moteur financier.</param>
        /// <param name="simulationValeurRachatData">Données de simulation de valeur de rachat.</param>
        private void CreationTableauValeurRachat(IMoteurFinancierContextProvider moteurFinancierContextProvider, ref SimulationValeurRachatData simulationValeurRachatData)
        {
            // Without an echéancier or with an empty table the method returns early and leaves the
            // previous values and ranges in place.
            if (simulationValeurRachatData.Echeancier == null)
            {
                return;
            }

            var decomptes = simulationValeurRachatData.Echeancier.GetTableauVR();

            if (decomptes == null || decomptes.Count <= 0)
            {
                return;
            }

            // All four collections are replaced, so a rebuild after a simulation drops earlier
            // rows rather than appending.
            simulationValeurRachatData.ValeursRachat = new List<ValeurRachat>();
            simulationValeurRachatData.LimitesMontantEcheanceValeurRachat = new Dictionary<int, List<double>>();
            simulationValeurRachatData.LimitesMontantParDureeValeurRachat = new Dictionary<int, List<double>>();
            simulationValeurRachatData.LimitesMontantParMensualiteValeurRachat = new Dictionary<int, List<double>>();

            for (var i = 0; i < decomptes.Count; i++)
            {
                var decompte = decomptes[i];

                // Row i is dated i months after today, whatever its numEch. MontantArgus scales
                // the purchase price TTC (0 when missing) by valArgus as a percentage: a price of
                // 20000 with valArgus 45 gives 9000.
                simulationValeurRachatData.ValeursRachat.Add(new ValeurRachat
                {
                    NumeroEcheancier = decompte.numEch,
                    Date = this.ApplicationDateTime.Today.AddMonths(i),
                    MontantRachat = decompte.rachatInitial,
                    MontantArgus = moteurFinancierContextProvider.Demande.Bien.MontantPrixAchatTTC.GetValueOrDefault(0) * (decompte.valArgus / 100.0),
                    MontantResultatSimulation = decompte.rachatApresEvenement
                });

                var plageCohérente = simulationValeurRachatData.Echeancier.GetLimitePourEvenement(decompte.numEch, EEvenement.Echeance);

                // Only a two-bound range is shifted: with bounds 300 and 500 and a service amount
                // of 20 per period, the stored range is 320 to 520, matching amounts entered with
                // the service included.
                if (plageCohérente.Count == 2)
                {
                    plageCohérente[0] = plageCohérente[0] + this.MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC;
                    plageCohérente[1] = plageCohérente[1] + this.MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC;
                }

                // Dictionary.Add throws ArgumentException on a repeated key, so each numEch must
                // appear once in the table.
                simulationValeurRachatData.LimitesMontantEcheanceValeurRachat.Add(decompte.numEch, plageCohérente);
                simulationValeurRachatData.LimitesMontantParDureeValeurRachat.Add(decompte.numEch, simulationValeurRachatData.Echeancier.GetLimitePourEvenement(decompte.numEch, EEvenement.Duree));
                simulationValeurRachatData.LimitesMontantParMensualiteValeurRachat.Add(decompte.numEch, simulationValeurRachatData.Echeancier.GetLimitePourEvenement(decompte.numEch, EEvenement.Mensualite));
            }
        }

        /// <summary>
        /// Retourne la List des dépreciations du marche.
        /// </summary>
        /// <param name="marche">Marche de la demande.</param>
        /// <returns>La liste des dépréciations.</returns>
        private IList<DepreciationMarche> GetDepreciationMarche(Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.IMarche marche)
        {
            // Each depreciation entry is converted with 0 for a missing duree or value and Code
            // converted to an int; a null result becomes an empty list.
            return this.ReferentielRepository.DepreciationsMarche.GetAllAndConvert(
                marche,
                d => new DepreciationMarche(Convert.ToInt32(d.Code), d.MarcheCode, d.Duree.GetValueOrDefault(), d.Value.GetValueOrDefault()))
                ?? new List<DepreciationMarche>();
        }
    }
}
