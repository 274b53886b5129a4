namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl
{
    /// <summary>
    /// Enumère les différents cycles de vie possibles d'un composant.
    /// </summary>
    public enum ComponentLifeCycle
    {
        /// <summary>
        /// Le composant est réévalué à chaque fois qu'on en réclame une évaluation.
        /// </summary>
        Transient,

        /// <summary>
        /// Le composant partagé globalement dans l'application.
        /// </summary>
        Singleton,

        /// <summary>
        /// Le composant est partagé dans la requête en cours.
        /// </summary>
        PerWebRequest,

        /// <summary>
        /// Reserved intern use.
        /// </summary>
        Pooled,

        /// <summary>
        /// La durée de vie du composant est dépendant du "thread" courrant.
        /// </summary>
        Thread,

        /// <summary>
        /// La durée de vie du composant est associé à la session web en cours.
        /// </summary>
        PerWebSession,

        /// <summary>
        /// La durée de vie du composant est associée à l'opération WCF en cours.
        /// </summary>
        PerWcfOperation,

        /// <summary>
        /// La durée de vie du composant est associé à session de communication avec le fournisseur de service WCF courrant.
        /// </summary>
        PerWcfSession
    }
}
