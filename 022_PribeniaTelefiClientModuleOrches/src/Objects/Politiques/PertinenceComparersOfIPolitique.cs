namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques
{
    using System;
    using System.Collections.Generic;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Filtrage;
    using global::Common.Logging;

    /// <summary>
    /// Comparateurs de pertinence pour les politiques
    /// </summary>
    /// <version>7.2 - 2015-01-23</version>
    /// <remarks>
    ///     Ce comparateur est utilisé dans l'algorithme de sélection des mariages tels que : bien / financier / commercial / tarif calculé.
    ///     <note type="important">
    ///     Attention, ce comparateur implémenté n'a pas le même comportement que le modèle de données (partitionnement des politiques)
    ///     </note>
    ///     Principes généraux :
    ///     Plus il y a des listes vide, plus la politique est pertinente.
    ///     Plus il y a des élément dans les listes suivante, plus la politique est pertinente.
    ///     L'origine est la seule information d'exclusivité (<c>some</c>), les <c>n</c> autres informations sont à considérer d'une manière <c>all</c>.
    /// </remarks>
    public class PertinenceComparersOfIPolitique : IComparer<IPolitique>
    {
        /// <summary>
        /// A null or empty list ranks after a non-empty one, and null and empty count as equal. Two
        /// non-empty lists always compare equal, whatever their sizes or contents.
        /// </summary>
        private static int CompareCollection<T>(ICollection<T> x, ICollection<T> y)
        {
            if (object.ReferenceEquals(x, y)) return 0;
            if (x == null && y == null) return 0;
            if (x == null) return 1;
            if (y == null) return -1;
            if (x.Count == 0 && y.Count == 0) return 0;
            if (x.Count == 0) return 1;
            if (y.Count == 0) return -1;
            return 0;
        }

        /// <summary>
        /// A null value ranks after any value. Two present values use their natural order.
        /// </summary>
        private static int CompareNullable<T>(T? x, T? y) where T : struct, IComparable
        {
            if (object.ReferenceEquals(x, y)) return 0;
            if (!x.HasValue && !y.HasValue) return 0;
            if (!x.HasValue) return 1;
            if (!y.HasValue) return -1;
            return x.Value.CompareTo(y.Value);
        }

        private static int CompareNullableReverse<T>(T? x, T? y) where T : struct, IComparable
        {
            // This reverses CompareNullable, so present values sort descending, and null now comes
            // before values.
            return -1 * PertinenceComparersOfIPolitique.CompareNullable(x, y);
        }

        #region IComparer<IPolitique> members

        public int Compare(IPolitique x, IPolitique y)
        {
            // Null policies sort before non-null ones, which is the opposite of the null lists
            // inside them.
            if (object.ReferenceEquals(x, y)) return 0;
            if (x == null && y == null) return 0;
            if (x == null) return -1;
            if (y == null) return 1;

            // The criteria are compared in this order: origin, model, range, brand, then nature.
            // The first criterion that differs decides the result. For example, a policy with any
            // origins ranks before one without, whatever its model list.
            int compare = PertinenceComparersOfIPolitique.CompareCollection(x.ListOrigine, y.ListOrigine);
            if (compare != 0) return compare;

            compare = PertinenceComparersOfIPolitique.CompareCollection(x.ListModele, y.ListModele);
            if (compare != 0) return compare;

            compare = PertinenceComparersOfIPolitique.CompareCollection(x.ListGamme, y.ListGamme);
            if (compare != 0) return compare;

            compare = PertinenceComparersOfIPolitique.CompareCollection(x.ListMarque, y.ListMarque);
            if (compare != 0) return compare;

            compare = PertinenceComparersOfIPolitique.CompareCollection(x.ListNature, y.ListNature);
            // If all five criteria tie, the result is 0. A stable sort then keeps the policies in
            // their input order.
            return compare;
        }

        #endregion
    }
}
