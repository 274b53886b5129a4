/*
 * Index checks, order-insensitive equality and element-type conversion for lists. Null lists give
 * false or null rather than throwing, except where a comparison or converter is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Some extensions on <see cref="System.Collections.Generic.IList{T}"/> type.
    /// </summary>
    public static class ExtensionsOfIList
    {
        public static bool IsFirstIndex<T>(this IList<T> lst, int index)
        {
            // Null or empty lists are never at index 0; otherwise only index 0 is first.
            if (lst == null || lst.Count == 0)
                return false;

            return (index == 0);
        }

        public static bool IsIndexInRange<T>(this IList<T> lst, int index)
        {
            if (lst == null || index < 0)
                return false;

            // On an empty list max is -1, so no index passes. With Count 3, index 2 is between 0
            // and 2 and passes, while 3 fails. The int is boxed and goes through
            // IComparable.IsBetween.
            var max = lst.Count - 1;
            return index.IsBetween(0, max);
        }

        public static bool IsLastIndex<T>(this IList<T> lst, int index)
        {
            if (lst == null)
                return false;

            return (index == (lst.Count - 1));
        }

        // A List<T> is both an ICollection and an IList<T>: these bind its calls to the IList<T> versions.
        public static bool IsFirstIndex<T>(this List<T> lst, int index) { return ((IList<T>)lst).IsFirstIndex(index); }
        public static bool IsIndexInRange<T>(this List<T> lst, int index) { return ((IList<T>)lst).IsIndexInRange(index); }
        public static bool IsLastIndex<T>(this List<T> lst, int index) { return ((IList<T>)lst).IsLastIndex(index); }

        public static bool ListEquals<T>(this IList<T> x, IList<T> y, Comparison<T> comparison)
        {
            // The comparison is checked first, so a null comparison throws even when both lists
            // are the same reference.
            if (comparison == null)
                throw new ArgumentNullException("comparison");

            if (x == y)
                return true;

            if (x == null || y == null)
                return false;

            if (x.Count != y.Count)
                return false;
            
            // Copies are sorted so that neither argument is reordered. Sorting makes order
            // irrelevant, but duplicates still count: [1,2,2] equals [2,1,2], while [1,1,2]
            // differs from [1,2,2].
            var listX = new List<T>();
            var listY = new List<T>();

            listX.AddRange(x);
            listX.Sort(comparison);

            listY.AddRange(y);
            listY.Sort(comparison);

            // x supplies only the indices 0..Count-1; the sorted copies are what get compared,
            // pair by pair.
            return x.Where((t, i) => comparison(listX[i], listY[i]) != 0).Any() == false;
        }

        public static bool ListEquals<T>(this IList<T> x, IList<T> y) where T : IComparable<T>
        {
            return x.ListEquals(y, (l, r) => l.CompareTo(r));
        }

        /// <summary>
        /// A null list gives null; otherwise the result is a new list, and changing it leaves the
        /// source unchanged.
        /// </summary>
        public static IList<TOutput> ToListOf<TInput, TOutput>(this IList<TInput> lst)
            where TInput : TOutput
        {
            return lst == null ? null : lst.Select(input => (TOutput)input).ToList();
        }

        public static List<TOutput> ToListOf<TInput, TOutput>(this IList<TInput> lst, Converter<TInput, TOutput> converter)
        {
            if (converter == null)
                throw new ArgumentNullException("converter");

            return lst == null ? null : lst.Select(input => converter(input)).ToList();
        }
    }
}
