namespace Pribenia.Telefi.Bo
{
    /// <summary>
    /// Classe générique construisant les critères de recherche, avec ou sans pagination.
    /// </summary>
    public static class RechercheCritereBuilder
    {
        #region Méthode(s)

        /// <summary>
        /// Builds a non-paginated search criterion.
        /// </summary>
        /// <typeparam name="TRechercheCritere">The type of the search criterion.</typeparam>
        /// <returns></returns>
        public static TRechercheCritere Build<TRechercheCritere>()
            where TRechercheCritere : RechercheCritereBase, new()
        {
            // Every paging and sort field is set to null or false so the search returns all rows
            // unsorted.
            var nouveau = new TRechercheCritere
             {
                 Paginee = false,
                 PageSize = null,
                 PageIndex = null,
                 Order = null,
                 OrderProperty = null
             };
            return nouveau;
        }

        /// <summary>
        /// Buildings the query from start index.
        /// </summary>
        /// <typeparam name="TRechercheCritere">The type of the search criterion.</typeparam>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="startIndex">The start index.</param>
        /// <returns></returns>
        public static TRechercheCritere BuildFromStartIndex<TRechercheCritere>(int pageSize, int startIndex)
            where TRechercheCritere : RechercheCritereBase, new()
        {
            // PageIndex starts at 0 and sort fields stay unset.
            var nouveau = new TRechercheCritere
            {
                Paginee = true,
                PageSize = pageSize,
                PageIndex = 0
            };
            // startIndex 0 or less keeps page 0.
            if (startIndex > 0)
            {
                // Integer division rounds down to the page that holds the start index, e.g. size
                // 20 and start 45 gives page 2. pageSize 0 throws DivideByZeroException.
                nouveau.PageIndex = startIndex/pageSize;
            }
            return nouveau;
        }

        #endregion
    }
}
