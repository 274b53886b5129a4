namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour les métadonnées de la ventilation de l'apport
    /// </summary>
    public interface IMetaDonneesVentilationApport
    {
        /// <summary>
        /// Montant de premier loyer maximum TTC
        /// </summary>
        double? MontantPremierLoyerTTCMaximum { get; set; }

        /// <summary>
        /// Montant de premier loyer minimum TTC
        /// </summary>
        double? MontantPremierLoyerTTCMinimum { get; set; }

        /// <summary>
        /// Montant de depot de garantie maximum TTC
        /// </summary>
        double? MontantDepotGarantieTTCMaximum { get; set; }

        /// <summary>
        /// Montant de depot de garantie minimum TTC
        /// </summary>
        double? MontantDepotGarantieTTCMinimum { get; set; }

        /// <summary>
        /// Indique si le montant de premier loyer est modifiable
        /// </summary>
        bool EstMontantPremierLoyerModifiable { get; set; }

        /// <summary>
        /// Indique si le montant de depot de garantie est modifiable
        /// </summary>
        bool EstMontantDepotGarantieModifiable { get; set; }

        /// <summary>
        /// Indique si le montant de l'apport est modifiable
        /// </summary>
        bool EstMontantApportModifiable { get; set; }
    }
}
