namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
    using System;
    using Caliburn.PresentationFramework;
    using Pribenia.Tortetec.Metier.Financier;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ComparatifComptant;

    /// <summary>
    /// Compare le paiement comptant et le crédit avec placement : payer comptant évite les agios du crédit, financer à crédit
    /// laisse le montant placé au taux saisi. Les deux détails sont donnés année par année.
    /// </summary>
    [InversionOfControlComponent]
    public class SimulateurComparatifComptant
    {
        /// <summary>
        /// Le provider du moteur financier (demande en cours).
        /// </summary>
        private readonly IMoteurFinancierContextProvider MoteurFinancierContextProvider;

        /// <summary>
        /// Le simulateur commun (TEG de simulation du marché).
        /// </summary>
        private readonly SimulateurCommun SimulateurCommun;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SimulateurComparatifComptant"/>.
        /// </summary>
        /// <param name="montageDossierContext">Le contexte du dossier.</param>
        /// <param name="simulateurCommun">Le simulateur commun.</param>
        public SimulateurComparatifComptant(IMontageDossierContext montageDossierContext, SimulateurCommun simulateurCommun)
        {
            if (montageDossierContext == null)
            {
                throw new ArgumentNullException(nameof(montageDossierContext));
            }

            if (simulateurCommun == null)
            {
                throw new ArgumentNullException(nameof(simulateurCommun));
            }

            this.MoteurFinancierContextProvider = montageDossierContext.GetMoteurFinancierContextProvider();
            this.SimulateurCommun = simulateurCommun;
        }

        /// <summary>
        /// Obtient une valeur indiquant si les intérêts du placement et les agios du crédit diffèrent.
        /// </summary>
        public bool AUnEcartMensualite { get; private set; }

        /// <summary>
        /// Obtient la durée en mois.
        /// </summary>
        public int DureeEnMois { get; private set; }

        /// <summary>
        /// Obtient une valeur indiquant si le placement rapporte autant que le crédit coûte.
        /// </summary>
        public bool EstPlacementEgalCredit { get; private set; }

        /// <summary>
        /// Obtient une valeur indiquant si le placement rapporte plus que le crédit ne coûte.
        /// </summary>
        public bool EstPlacementGagnant { get; private set; }

        /// <summary>
        /// Obtient le montant emprunté (ou payé comptant).
        /// </summary>
        public double MontantEmprunte { get; private set; }

        /// <summary>
        /// Obtient l'écart par mois entre les intérêts du placement et les agios du crédit, en valeur absolue.
        /// </summary>
        public double MontantMontantEcartMensualite { get; private set; }

        /// <summary>
        /// Obtient les agios du crédit année par année (ce que le paiement comptant évite).
        /// </summary>
        public BindableCollection<ComparatifComptantSimulation> SimulationComptant { get; private set; }

        /// <summary>
        /// Obtient les intérêts du placement année par année.
        /// </summary>
        public BindableCollection<ComparatifComptantSimulation> SimulationPlacement { get; private set; }

        /// <summary>
        /// Obtient le taux du crédit (TEG, en pourcentage).
        /// </summary>
        public double TauxCredit { get; private set; }

        /// <summary>
        /// Obtient le taux du placement (en pourcentage).
        /// </summary>
        public double TauxPlacement { get; private set; }

        /// <summary>
        /// Obtient le total des agios du crédit.
        /// </summary>
        public double TotalInteretComptant { get; private set; }

        /// <summary>
        /// Obtient le total des intérêts du placement.
        /// </summary>
        public double TotalInteretPlacement { get; private set; }

        /// <summary>
        /// Obtient le total remboursé au crédit : le montant emprunté et les agios.
        /// </summary>
        public double TotalMontantComptant { get; private set; }

        /// <summary>
        /// Obtient le capital du placement au terme : le montant placé et ses intérêts.
        /// </summary>
        public double TotalMontantPlacement { get; private set; }

        /// <summary>
        /// Reprend le montant financé, la durée et le TEG de la demande en cours ; sans TEG, celui de simulation du marché.
        /// Aucun détail n'est calculé tant que le taux du placement n'est pas saisi.
        /// </summary>
        public void InitialisationAvecDemandeEnCours()
        {
            var demande = this.MoteurFinancierContextProvider.Demande;

            this.MontantEmprunte = demande.Tarif.MontantValeurPreteeTTC;
            this.DureeEnMois = demande.Tarif.Duree.GetValueOrDefault();
            this.TauxCredit = demande.Tarif.TauxTEG.GetValueOrDefault() > 0
                ? demande.Tarif.TauxTEG.Value
                : this.SimulateurCommun.GetTegSimulation(demande.Marche);
            this.TauxPlacement = 0;
            this.Vider();
        }

        /// <summary>
        /// Calcule les deux détails pour le montant, le taux du placement et la durée donnés, au taux du crédit en cours.
        /// </summary>
        /// <param name="montantEmprunte">Le montant emprunté ou payé comptant.</param>
        /// <param name="tauxPlacement">Le taux annuel du placement, en pourcentage.</param>
        /// <param name="dureeEnMois">La durée en mois.</param>
        public void Initialisation(double montantEmprunte, double tauxPlacement, int dureeEnMois)
        {
            this.MontantEmprunte = montantEmprunte;
            this.TauxPlacement = tauxPlacement;
            this.DureeEnMois = dureeEnMois;
            this.Vider();

            if (this.MontantEmprunte <= 0 || this.DureeEnMois <= 0)
            {
                return;
            }

            // Une ligne par année entamée : 30 mois donnent les mois 1-12, 13-24 et 25-30.
            for (int annee = 1; (annee - 1) * DateTimeConstantes.MoisParAnne < this.DureeEnMois; annee++)
            {
                int premierMois = ((annee - 1) * DateTimeConstantes.MoisParAnne) + 1;
                int dernierMois = Math.Min(annee * DateTimeConstantes.MoisParAnne, this.DureeEnMois);

                double agios = PrimitivesFinancieres.O_PRIBENIAInteretCredit(this.TauxCredit, this.MontantEmprunte, premierMois, dernierMois, this.DureeEnMois);
                double interets = PrimitivesFinancieres.O_PRIBENIAInteretPlacement(this.TauxPlacement, this.MontantEmprunte, premierMois, dernierMois);

                this.TotalInteretComptant += agios;
                this.TotalInteretPlacement += interets;

                this.SimulationComptant.Add(new ComparatifComptantSimulation { Index = annee, Montant = agios, Total = this.TotalInteretComptant });
                this.SimulationPlacement.Add(new ComparatifComptantSimulation { Index = annee, Montant = interets, Total = this.TotalInteretPlacement });
            }

            this.TotalMontantComptant = this.MontantEmprunte + this.TotalInteretComptant;
            this.TotalMontantPlacement = this.MontantEmprunte + this.TotalInteretPlacement;

            double ecart = this.TotalInteretPlacement - this.TotalInteretComptant;
            this.EstPlacementGagnant = ecart > 0;
            this.EstPlacementEgalCredit = ecart == 0;
            this.AUnEcartMensualite = ecart != 0;
            this.MontantMontantEcartMensualite = Math.Round(Math.Abs(ecart) / this.DureeEnMois, 2);
        }

        /// <summary>
        /// Remet les détails et les résultats à vide.
        /// </summary>
        private void Vider()
        {
            this.SimulationComptant = new BindableCollection<ComparatifComptantSimulation>();
            this.SimulationPlacement = new BindableCollection<ComparatifComptantSimulation>();
            this.TotalInteretComptant = 0;
            this.TotalInteretPlacement = 0;
            this.TotalMontantComptant = 0;
            this.TotalMontantPlacement = 0;
            this.EstPlacementGagnant = false;
            this.EstPlacementEgalCredit = false;
            this.AUnEcartMensualite = false;
            this.MontantMontantEcartMensualite = 0;
        }
    }
}
