/*
 * Null-tolerant helpers for sequences: null/empty conversions, a ForEach, casting or converting
 * projections, and HashSet building.
 */
using Pribenia.Telefi.Client.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Some extensions on <see cref="System.Collections.Generic.IEnumerable{T}"/> type.
    /// </summary>
    public static class ExtensionsOfIEnumerable
    {
        public static IEnumerable<T> AsEmptyIfNull<T>(this IEnumerable<T> items)
        {
            // A null input becomes a new empty array; a non-null input is returned as is.
            return items ?? (new T[] { });
        }

        public static IEnumerable<T> AsNullIfEmpty<T>(this IEnumerable<T> items)
        {
            if (items.IsNullOrEmpty())
                return null;

            return items;
        }

        public static void ForEach<T>(this IEnumerable<T> lst, Action<T> action)
        {
            // IsNullOrEmpty's Any() starts one enumeration before the loop starts another, so a
            // lazy source is enumerated from the beginning twice.
            if (lst.IsNullOrEmpty())
                return;

            foreach (var item in lst)
            {
                action(item);
            }
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items)
        {
            return items == null || (items.Any() == false);
        }

        /// <summary>
        /// The TInput : TOutput constraint makes each cast a reference or boxing conversion. A null
        /// input gives null through ?., and the projection is lazy.
        /// </summary>
        public static IEnumerable<TOutput> ToEnumerableOf<TInput, TOutput>(this IEnumerable<TInput> inputs)
            where TInput : TOutput
        {
            return inputs?.Select(input => (TOutput)input);
        }

        public static IEnumerable<TOutput> ToEnumerableOf<TInput, TOutput>(this IEnumerable<TInput> inputs, Converter<TInput, TOutput> converter)
        {
            // The converter is checked before inputs, so a null converter throws even when inputs
            // is null.
            if (converter == null)
                throw new ArgumentNullException("converter");

            return inputs?.Select(input => converter(input));
        }

        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> lst)
        {
            return lst.ToHashSet(e => e);
        }

        /// <summary>
        /// Duplicates after conversion collapse under the default equality of TOutput, e.g. "a",
        /// "A" with ToUpper give one entry. A null lst returns null, not an empty set.
        /// </summary>
        public static HashSet<TOutput> ToHashSet<TInput, TOutput>(this IEnumerable<TInput> lst, Func<TInput, TOutput> converter)
        {
            if (converter == null)
                throw new ArgumentNullException("converter");

            if (lst == null)
                return null;

            var hashSet = new HashSet<TOutput>();

            foreach (var inputs in lst)
            {
                var output = converter(inputs);
                hashSet.Add(output);
            }

            return hashSet;
        }
    }
}
