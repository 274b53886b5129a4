using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Représente l'interface des données de configuration du bien financé.
    /// </summary>
    public interface IMetaDonneesConfigurationBien
    {
        /// <summary>
        /// Montant du prix public TTC.
        /// </summary>
        double? MontantPrixPublicTTC { get; set; }

        /// <summary>
        /// Montant du prix public HT.
        /// </summary>
        double? MontantPrixPublicHT { get; set; }

        /// <summary>
        /// Montant de la remise sur prix public TTC.
        /// </summary>
        double? MontantPrixRemiseTTC { get; set; }

        /// <summary>
        /// Montant de la remise sur prix public HT.
        /// </summary>
        double? MontantPrixRemiseHT { get; set; }

        /// <summary>
        /// Montant de la remise sur les options TTC.
        /// </summary>
        double? MontantOptionsRemiseTTC { get; set; }

        /// <summary>
        /// Montant de la remise sur les options HT.
        /// </summary>
        double? MontantOptionsRemiseHT { get; set; }

        /// <summary>
        /// Montant des frais non taxés sur carburants.
        /// </summary>
        double? MontantFraisNonTaxesCarburant { get; set; }

        /// <summary>
        /// Montant des frais non taxés sur cartes grises.
        /// </summary>
        double? MontantFraisNonTaxesCarteGrise { get; set; }

        /// <summary>
        /// Montant des frais non taxés autres.
        /// </summary>
        double? MontantFraisNonTaxesAutres { get; set; }

        /// <summary>
        /// Taux de remise.
        /// Correspond à : MontantPrixTotalFinanceAvantApportAvantPrestations / PrixFinancementRemise
        /// </summary>
        double? TauxRemise { get; set; }

        /// <summary>
        /// Montant de la remise HT
        /// Correspond à : MontantPrixRemiseHT + MontantOptionsRemiseHT
        /// </summary>
        double? MontantRemiseHT { get; set; }

        /// <summary>
        /// Montant de la remise TTC
        /// Correspond à : MontantPrixRemiseTTC + MontantOptionsRemiseTTC
        /// </summary>
        double? MontantRemiseTTC { get; set; }

        /// <summary>
        /// Identification du bien
        /// </summary>
        IIdentificationBien IdentificationBien { get; set; }

        /// <summary>
        /// Flag de configuration.
        /// True si la configuration est valide.
        /// </summary>
        bool EstConfigure { get; set; }

        /// <summary>
        /// Flag indiquant si le taux de remise doit être calculé ou modifié par l'apporteur.
        /// </summary>
        bool DoitCalculerTauxRemise { get; set; }

        /// <summary>
        /// Flag indiquant si l'écotaxe doit être calculé ou modifié par l'apporteur.
        /// </summary>
        bool DoitCalculerEcotaxe { get; set; }
    }
}
