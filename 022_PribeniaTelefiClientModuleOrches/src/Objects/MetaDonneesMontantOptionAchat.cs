/*
 * Carries the rules for the purchase-option amount: whether it may be edited, its HT and TTC
 * bounds, and two flags that link it to the deposit amount. The object has no behaviour beyond its
 * constructor defaults.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public class MetaDonneesMontantOptionAchat : IMetaDonneesMontantOptionAchat
    {
        /// <summary>
        /// Both synchronisation flags start true, while EstMontantOptionAchatModifiable is left at
        /// the bool default of false. A new instance is therefore linked to the deposit and not
        /// editable until a caller says otherwise.
        /// </summary>
        public MetaDonneesMontantOptionAchat()
        {
            SynchroniseMontantOptionAchatAvecMontantDepotGarantie = true;
            PeutSynchroniserMontantOptionAchatAvecMontantDepotGarantie = true;
        }

        public bool EstMontantOptionAchatModifiable { get; set; }

        /// <summary>
        /// Null bounds mean no limit was supplied; the class does not check that minimum is at most
        /// maximum.
        /// </summary>
        public double? MontantOptionAchatHTMaximum { get; set; }

        public double? MontantOptionAchatHTMinimum { get; set; }

        public double? MontantOptionAchatTTCMaximum { get; set; }

        public double? MontantOptionAchatTTCMinimum { get; set; }

        public bool PeutSynchroniserMontantOptionAchatAvecMontantDepotGarantie { get; set; }

        public bool SynchroniseMontantOptionAchatAvecMontantDepotGarantie { get; set; }
    }
}
