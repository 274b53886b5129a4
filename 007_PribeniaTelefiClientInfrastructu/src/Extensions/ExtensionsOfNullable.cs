/*
 * Comparison helpers for nullable structs in which null ranks below every value and two nulls are
 * equal; values with both sides set go through CompareTo.
 */
using System;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Some extension methods on <see cref="System.Nullable`1"/> type.
    /// </summary>
    public static class ExtensionsOfNullable
    {
        /// <summary>
        /// For example, null against 5 gives -1, 5 against null gives 1, and null against null
        /// gives 0.
        /// </summary>
        public static int CompareTo<T>(this Nullable<T> x, Nullable<T> y) where T : struct, IComparable
        {
            if (!x.HasValue && !y.HasValue)
                return 0;

            if (!x.HasValue)
                return -1;

            if (!y.HasValue)
                return 1;

            return x.Value.CompareTo(y.Value);
        }
        
        /// <summary>
        /// A null x is never between. Because null ranks lowest, a null min accepts every x and a
        /// null max rejects every x.
        /// </summary>
        public static bool IsBetween<T>(this Nullable<T> x, Nullable<T> min, Nullable<T> max) where T : struct, IComparable
        {
            if (!x.HasValue)
                return false;

            return x.IsGreaterOrEqualThan(min) && x.IsLessOrEqualThan(max);
        }

        public static bool IsGreaterOrEqualThan<T>(this Nullable<T> x, Nullable<T> y) where T : struct, IComparable
        {
            return x.CompareTo(y) >= 0;
        }

        public static bool IsGreaterThan<T>(this Nullable<T> x, Nullable<T> y) where T : struct, IComparable
        {
            return x.CompareTo(y) > 0;
        }

        public static bool IsLessOrEqualThan<T>(this Nullable<T> x, Nullable<T> y) where T : struct, IComparable
        {
            return x.CompareTo(y) <= 0;
        }

        public static bool IsLessThan<T>(this Nullable<T> x, Nullable<T> y) where T : struct, IComparable
        {
            return x.CompareTo(y) < 0;
        }

        /// <summary>
        /// Max and Min are plain static methods, not extensions, and call them through the class.
        /// On a tie both return x; Max(null, 3) is 3 and Min(null, 3) is null.
        /// </summary>
        public static Nullable<T> Max<T>(Nullable<T> x, Nullable<T> y) where T : struct, IComparable
        {
            return x.IsGreaterOrEqualThan(y) ? x : y;
        }

        public static Nullable<T> Min<T>(Nullable<T> x, Nullable<T> y) where T : struct, IComparable
        {
            return x.IsLessOrEqualThan(y) ? x : y;
        }
    }
}
