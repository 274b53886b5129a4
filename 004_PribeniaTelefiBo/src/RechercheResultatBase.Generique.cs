namespace Pribenia.Telefi.Bo
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Classe abstraite métier représentant le résultat d'une recherche paginée
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public abstract class RechercheResultatBase<T> : RechercheResultatBase
    {
        #region Propriétés

        /// <summary>
        /// Gets a value indicating whether there are items.
        /// </summary>
        /// <value>
        /// <c>true</c> if there are items; otherwise, <c>false</c>.
        /// </value>
        [IgnoreDataMember]
        public virtual bool HaveItems
        {
            // False when Items is null or empty, so callers need not test for null first.
            get { return Items != null && Items.Count > 0; }
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        [DataMember]
        public virtual List<T> Items { get; set; }

        #endregion
    }
}
