namespace Pribenia.Telefi.Bo
{
    using System;

    /// <summary>
    /// Classe générique contenant les informations sur la pagination, indépendemment du type de recherche effectuée
    /// La classe contient toutes les informations de navigation, et le nombre d'enregistrement total, ainsi que la recherche de la page souhaitée
    /// Il peut être utile de construire des informations génériques sur cette navigation
    /// </summary>
    public static class RechercheResultatBuilder
    {
        #region Méthode(s)

        /// <summary>
        /// Builds an empty search result.
        /// </summary>
        /// <typeparam name="TRechercheResultat">The type of the recherche resultat.</typeparam>
        /// <returns></returns>
        public static TRechercheResultat Build<TRechercheResultat>()
            where TRechercheResultat : RechercheResultatBase, new()
        {
            // Marks the result paged while leaving every navigation value unknown.
            var pageResult = new TRechercheResultat
            {
                Paginee = true,
                PageSize = null,
                PageIndex = null,
                PageNumber = null,
                Total = null,
                PageCount = null,
                HasPreviousPage = null,
                HasNextPage = null,
                IsFirstPage = null,
                IsLastPage = null,
                ItemStart = null,
                ItemEnd = null
            };
            return pageResult;
        }

        /// <summary>
        /// Buildings the specified page index.
        /// </summary>
        /// <typeparam name="TRechercheResultat">The type of the recherche resultat.</typeparam>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="total">The total.</param>
        /// <returns></returns>
        public static TRechercheResultat Build<TRechercheResultat>(int pageIndex, int pageSize, long total)
            where TRechercheResultat : RechercheResultatBase, new()
        {
            // Rounds up, e.g. total 45 and size 20 gives 3 pages; total 0 or less gives 0 pages.
            int pageCount = total > 0
                ? (int) Math.Ceiling((double) total/pageSize)
                : 0;

            // PageNumber is 1-based while PageIndex is 0-based. ItemStart and ItemEnd are 1-based
            // and ItemEnd is capped at the total: page 2, size 20, total 45 gives items 41 to 45.
            // With 0 pages, IsLastPage is true and HasNextPage is false.
            var pageResult = new TRechercheResultat
            {
                Paginee = true,
                PageSize = pageSize,
                PageIndex = pageIndex,
                PageNumber = pageIndex + 1,
                Total = total,
                PageCount = pageCount,
                HasPreviousPage = (pageIndex > 0),
                HasNextPage = (pageIndex < (pageCount - 1)),
                IsFirstPage = (pageIndex <= 0),
                IsLastPage = (pageIndex >= (pageCount - 1)),
                ItemStart = (pageIndex*pageSize) + 1,
                ItemEnd = Math.Min((pageIndex*pageSize) + pageSize, total)
            };
            return pageResult;
        }

        #endregion
    }
}
