namespace Pribenia.Telefi.Bo
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Classe abstraite métier représentant un critère de recherche pour les requêtes simples.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public abstract class RechercheCritereBase
    {
        #region Propriétés

        /// <summary>
        /// Obtient ou défini la direction du tri sur la première colonne renseignée aprés OrderColumn.
        /// </summary>
        /// <value>The order.</value>
        [DataMember]
        public ESortDirection? Order { get; set; }

        /// <summary>
        /// Obtient ou défini la chaîne de caractères représentant le nom de la première propriété de l'objet sur lequel trié le résultat.
        /// </summary>
        /// <value>The order property.</value>
        [DataMember]
        public string OrderProperty { get; set; }

        /// <summary>
        /// Gets or sets the index of the page.
        /// </summary>
        /// <value>
        /// The index of the page.
        /// </value>
        [DataMember]
        public int? PageIndex { get; set; }

        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>
        /// The size of the page.
        /// </value>
        [DataMember]
        public int? PageSize { get; set; }


        /// <summary>
        /// Obtient ou définit une valeur indiquant si la recherche doit retourner les résultats de manière paginée.
        /// </summary>
        /// <value><c>true</c> if this instance is paginated; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool Paginee { get; set; }

        #endregion
    }
}
