namespace Pribenia.Telefi.Bo
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Classe abstraite métier représentant le résultat d'une recherche paginée
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public abstract class RechercheResultatBase
    {
        #region Propriétés

        /// <summary>
        /// Gets or sets a value indicating whether this instance has next page.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has next page; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool? HasNextPage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has previous page.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has previous page; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool? HasPreviousPage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is first page.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is first page; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool? IsFirstPage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is last page.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is last page; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool? IsLastPage { get; set; }

        /// <summary>
        /// Gets or sets the item end.
        /// </summary>
        /// <value>
        /// The item end.
        /// </value>
        [DataMember]
        public long? ItemEnd { get; set; }

        /// <summary>
        /// Gets or sets the item start.
        /// </summary>
        /// <value>
        /// The item start.
        /// </value>
        [DataMember]
        public long? ItemStart { get; set; }

        /// <summary>
        /// Gets or sets the page count.
        /// </summary>
        /// <value>
        /// The page count.
        /// </value>
        [DataMember]
        public int? PageCount { get; set; }

        /// <summary>
        /// Gets or sets the index of the page.
        /// </summary>
        /// <value>
        /// The index of the page.
        /// </value>
        [DataMember]
        public int? PageIndex { get; set; }

        /// <summary>
        /// Gets or sets the page number.
        /// </summary>
        /// <value>
        /// The page number.
        /// </value>
        [DataMember]
        public int? PageNumber { get; set; }

        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>
        /// The size of the page.
        /// </value>
        [DataMember]
        public virtual int? PageSize { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="RechercheResultatBase" /> is paginee.
        /// </summary>
        /// <value><c>true</c> if paginee; otherwise, <c>false</c>.</value>
        [DataMember]
        public virtual bool Paginee { get; set; }

        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        /// <value>
        /// The total.
        /// </value>
        [DataMember]
        public virtual long? Total { get; set; }

        #endregion
    }
}
