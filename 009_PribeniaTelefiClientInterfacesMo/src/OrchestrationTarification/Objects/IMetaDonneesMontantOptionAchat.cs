namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour les méta données des montants d'option d'achat
    /// </summary>
    public interface IMetaDonneesMontantOptionAchat
    {
        /// <summary>
        /// Montant du montant de l'option d'achat minimum HT
        /// </summary>
        double? MontantOptionAchatHTMinimum { get; set; }

        /// <summary>
        /// Montant du montant de l'option d'achat maximum HT
        /// </summary>
        double? MontantOptionAchatHTMaximum { get; set; }

        /// <summary>
        /// Montant du montant de l'option d'achat minimum TTC
        /// </summary>
        double? MontantOptionAchatTTCMinimum { get; set; }

        /// <summary>
        /// Montant du montant de l'option d'achat maximum TTC
        /// </summary>
        double? MontantOptionAchatTTCMaximum { get; set; }

        /// <summary>
        /// Indique si le montant de l'option d'achat est modifiable
        /// </summary>
        bool EstMontantOptionAchatModifiable { get; set; }

        /// <summary>
        /// Indique si on doit synchroniser le montant de l'option d'achat avec le montant du depot de garantie
        /// </summary>
        bool SynchroniseMontantOptionAchatAvecMontantDepotGarantie { get; set; }

        /// <summary>
        /// Indique si on peut synchroniser le montant de l'option d'achat avec le montant du depot de garantie
        /// </summary>
        bool PeutSynchroniserMontantOptionAchatAvecMontantDepotGarantie { get; set; }
    }
}
