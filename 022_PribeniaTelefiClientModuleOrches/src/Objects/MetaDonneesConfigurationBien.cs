/*
 * Holds the configuration of a good: public price, discounted price and discounted options, each
 * as separate incl.-tax and excl.-tax nullable values. It also holds untaxed fees for fuel,
 * registration and other items, a discount rate and amount, and the good's identification.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Configuration du bien (prix public, remises, options, frais non taxés).
    /// </summary>
    public class MetaDonneesConfigurationBien : IMetaDonneesConfigurationBien
    {
        public double? MontantPrixPublicTTC { get; set; }
        public double? MontantPrixPublicHT { get; set; }
        public double? MontantPrixRemiseTTC { get; set; }
        public double? MontantPrixRemiseHT { get; set; }
        public double? MontantOptionsRemiseTTC { get; set; }
        public double? MontantOptionsRemiseHT { get; set; }
        public double? MontantFraisNonTaxesCarburant { get; set; }
        public double? MontantFraisNonTaxesCarteGrise { get; set; }
        public double? MontantFraisNonTaxesAutres { get; set; }
        public double? TauxRemise { get; set; }
        public double? MontantRemiseHT { get; set; }
        public double? MontantRemiseTTC { get; set; }
        public IIdentificationBien IdentificationBien { get; set; }
        /// <summary>
        /// EstConfigure and the two Doit flags are plain booleans, false by default. Nothing here
        /// derives one amount from another, so HT and TTC values stay in step only through whoever
        /// sets them.
        /// </summary>
        public bool EstConfigure { get; set; }
        public bool DoitCalculerTauxRemise { get; set; }
        public bool DoitCalculerEcotaxe { get; set; }
    }
}
