namespace Pribenia.Telefi.Bo
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Classe abstraite métier représentant un critère de recherche pour les requêtes simples.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public abstract class RechercheCritereBase<T> : RechercheCritereBase
    {
        #region Propriétés

        /// <summary>
        /// Gets the order property default.
        /// </summary>
        /// <value>
        /// The order property default.
        /// </value>
        [IgnoreDataMember]
        public abstract string OrderPropertyDefault { get; }

        /// <summary>
        /// Gets the root alias.
        /// </summary>
        /// <value>
        /// The root alias.
        /// </value>
        [IgnoreDataMember]
        public abstract string RootAlias { get; }

        #endregion
    }
}
