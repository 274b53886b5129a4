/*
 * Sets the editing rules and TTC bounds for splitting the down payment between first rent and
 * deposit. Its only logic is the constructor defaults; the bounds are nullable and start null.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public class MetaDonneesVentilationApport : IMetaDonneesVentilationApport
    {
        /// <summary>
        /// Only the contribution amount starts editable; first rent and deposit start locked until
        /// a caller enables them.
        /// </summary>
        public MetaDonneesVentilationApport()
        {
            EstMontantApportModifiable = true;
            EstMontantPremierLoyerModifiable = false;
            EstMontantDepotGarantieModifiable = false;
        }

        public bool EstMontantApportModifiable { get; set; }

        public bool EstMontantDepotGarantieModifiable { get; set; }

        public bool EstMontantPremierLoyerModifiable { get; set; }

        /// <summary>
        /// Null bounds mean none was supplied; nothing checks that minimum is at most maximum.
        /// </summary>
        public double? MontantDepotGarantieTTCMaximum { get; set; }

        public double? MontantDepotGarantieTTCMinimum { get; set; }

        public double? MontantPremierLoyerTTCMaximum { get; set; }

        public double? MontantPremierLoyerTTCMinimum { get; set; }

    }
}
