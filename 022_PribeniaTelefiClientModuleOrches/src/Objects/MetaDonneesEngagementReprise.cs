/*
 * Holds the trade-in settings and amounts that the pricing orchestration reads and writes, as a
 * plain property bag with no logic or checks of its own. Flags tell callers which steps apply.
 * Nullable amounts and rates let "not set" be told apart from a real zero. Minimum and maximum
 * pairs come in HT and TTC forms. Nothing here keeps a minimum below its maximum or keeps an HT
 * value consistent with its TTC counterpart, so any code that fills one side must fill the other.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public class MetaDonneesEngagementReprise : IMetaDonneesEngagementReprise
    {
        public bool CotationIndisponible { get; set; }

        public bool DoitEncadrerMontantDeReprise { get; set; }

        public bool DoitLancerCotationPrevar { get; set; }

        public bool DoitSaisirInformationsReprise { get; set; }

        public bool DoitAfficherKilometragePrevisionnel { get; set; }

        /// <summary>
        /// Nullable like every amount below: null means no value was supplied, while 0 is a real
        /// value, so readers must test HasValue before using it.
        /// </summary>
        public double? MontantRepriseDeCotationALDHT { get; set; }

        public double? MontantRepriseDeCotationALDTTC { get; set; }

        public double? MontantRepriseDeCotationArchiveTTC { get; set; }

        public double? MontantRepriseDeCotationOldTTC { get; set; }

        public double? MontantRepriseDeReferenceHT { get; set; }

        public double? MontantRepriseDeReferenceTTC { get; set; }

        /// <summary>
        /// The HT and TTC bounds are stored independently; a caller that narrows one range does not
        /// narrow the other.
        /// </summary>
        public double? MontantRepriseHTMaximum { get; set; }

        public double? MontantRepriseHTMinimum { get; set; }

        public double? MontantRepriseTTCMaximum { get; set; }

        public double? MontantRepriseTTCMinimum { get; set; }

        public bool PeutCoterCYSATIX { get; set; }

        public bool PeutCoterPrevar { get; set; }

        /// <summary>
        /// The rates are kept as plain numbers without any declared scale, so whoever reads them
        /// must use the same convention as whoever set them.
        /// </summary>
        public double? TauxMinoration { get; set; }

        public double? TauxRepriseMaximum { get; set; }

        public double? TauxRepriseMinimum { get; set; }

        public double? MontantRepriseDeValeurFutureBruteTtc { get; set; }

        public double? MontantRepriseDeValeurFutureBruteHT { get; set; }

        public double? MontantRepriseDeValeurFutureAvecOptionHT { get; set; }

        public double? MontantRepriseDeValeurFutureAvecOptionTtc { get; set; }

        public double? MontantRepriseDeValeurFuturePersoSocieteGestionHT { get; set; }

        public double? MontantRepriseDeValeurFuturePersoSocieteGestionTtc { get; set; }

        public double? MontantRepriseDeValeurFuturesPersoPartenaireHT { get; set; }

        public double? MontantRepriseDeValeurFuturesPersoPartenaireTtc { get; set; }

        /// <summary>
        /// Free strings with no validation; null when never set.
        /// </summary>
        public string OrganismeCotation { get; set; }

        public string MethodeCotation { get; set; }

        public bool APrimeSupport { get; set; }
    }
}
