using Pribenia.Tortetec.Metier.Financier;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.CalculSoldeCredit;
using Caliburn.PresentationFramework;
using System;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
    /// <summary>
    /// Calcul du solde crédit.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.Default)]
    public class SimulateurCalculSoldeCredit
    {
        #region Attributesss

        /// <summary>
        /// Date/heure du serveur.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Le provider du moteur financier.
        /// </summary>
        private readonly IMoteurFinancierContextProvider MoteurFinancierContextProvider;

        /// <summary>
        /// Le référentiel.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        #endregion Attributesss

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulateurCalculSoldeCredit"/> class.
        /// </summary>
        /// <param name="applicationDateTime">La date/heure serveur.</param>
        /// <param name="referentielRepository">Les données du referentiel</param>
        /// <param name="montageDossierContext">Le contexte du dossier.</param>
        /// <param name="converterServices">Le service des converter.</param>
        public SimulateurCalculSoldeCredit(IApplicationDateTime applicationDateTime, IReferentielRepository referentielRepository, IMontageDossierContext montageDossierContext, ConverterServices converterServices)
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

            this.ApplicationDateTime = applicationDateTime;
            this.ReferentielRepository = referentielRepository;
            // The provider is taken once, here, so later changes to the file context's provider
            // are not seen by this instance.
            this.MoteurFinancierContextProvider = montageDossierContext.GetMoteurFinancierContextProvider();
        }

        #endregion Constructeurs

        #region Proprietes

        /// <summary>
        /// Obtient la date debut du contrat.
        /// </summary>
        public DateTime DateDebutContrat { get; private set; }

        /// <summary>
        /// Obtient la duree.
        /// </summary>
        public int Duree { get; private set; }

        /// <summary>
        /// Obtient le montant de l'echeance.
        /// </summary>
        public double MontantEcheance { get; private set; }

        /// <summary>
        /// Obtient le montant emprunté.
        /// </summary>
        public double MontantEmprunte { get; private set; }

        #endregion Proprietes

        #region Methodes

        /// <summary>
        /// Obtient le taux.
        /// </summary>
        /// <returns>Le taux.</returns>
        public double GetTeg()
        {
            // The rate is derived only from the values stored by Initialisation, so it must be
            // called after Initialisation. Before that, all three values are zero or default.
            return PrimitivesFinancieres.O_PRIBENIACreditTaux(MontantEmprunte, MontantEcheance, this.Duree);
        }

        /// <summary>
        /// Initialisation des données.
        /// </summary>
        /// <param name="dateDebutContrat">La date debut contrat.</param>
        /// <param name="montantEmprunte">Le montant du capital emprunté</param>
        /// <param name="duree">La durée du contrat de crédit.</param>
        /// <param name="montantEcheance">Le montant de l’échéance mensuelle.</param>
        public void Initialisation(DateTime dateDebutContrat, double montantEmprunte, int duree, double montantEcheance)
        {
            // This only stores the values; nothing is checked. A zero duration or negative amount
            // reaches the financial primitives unchanged.
            this.DateDebutContrat = dateDebutContrat;
            this.MontantEmprunte = montantEmprunte;
            this.Duree = duree;
            this.MontantEcheance = montantEcheance;
        }

        /// <summary>
        /// Solde de crédit de sinmulation.
        /// </summary>
        /// <returns>BindableCollection<CalculSoldeCreditSimulation>.</returns>
        public BindableCollection<CalculSoldeCreditSimulation> SoldesCreditSimulation()
        {
            BindableCollection<CalculSoldeCreditSimulation> collection = new BindableCollection<CalculSoldeCreditSimulation>();

            int difference = 0;
            // The whole number of months between the contract start and the server's current date
            // is the elapsed period count. If the cast fails, difference stays 0 and the
            // simulation starts at the first period.
            DateDebutContrat.DifferenceFrom(ApplicationDateTime.Now, DateInterval.Month).TryCast(out difference);

            // There are exactly four points, for the current month and the three months after it.
            // Each point uses the same elapsed base, shifted by mode.
            for (int mode = 0; mode < 4; mode++)
            {
                double montant;
                CalculSoldeCreditSimulation calculSoldeCreditSimulation = new CalculSoldeCreditSimulation();

                // The period index is elapsed months plus the offset. For example, a contract that
                // started 5 months ago gives indices 5 to 8 for the current month and the next
                // three.
                montant = PrimitivesFinancieres.O_PRIBENIACreditCrd(MontantEmprunte, MontantEcheance, null, Duree, difference + mode);

                calculSoldeCreditSimulation.Montant = montant;
                // Each date comes from the server clock, not from the contract start, so the dates
                // line up with the offsets used for the balance.
                calculSoldeCreditSimulation.Date = ApplicationDateTime.Now.AddMonths(mode);

                collection.Add(calculSoldeCreditSimulation);
            }

            return collection;
        }

        /// <summary>
        /// Obtient le nombre de période, fonction à la périodicité.
        /// </summary>
        /// <returns>int Nombre de période.</returns>
        private int GetNombrePeriode()
        {
            var demande = this.MoteurFinancierContextProvider.Demande;

            // A null request gives a null periodicity, which is passed through unchanged to the
            // repository lookup.
            var periodicite = demande?.MetaDonneesPolitiquePrix.Periodicite;

            return this.ReferentielRepository.Periodicites.GetNombrePeriodePourFaireUneAnnee(periodicite);
        }

        #endregion Methodes
    }
}
