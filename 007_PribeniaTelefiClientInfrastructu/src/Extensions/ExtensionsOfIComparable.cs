/*
 * Comparison helpers on IComparable, each built on x.CompareTo(y). IsBetween includes both ends
 * and returns false for a null x, e.g. 5 is between 5 and 9. The other helpers call CompareTo
 * directly, so a null x throws NullReferenceException.
 */
using System;


namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Some extensions on <see cref="System.IComparable"/> type.
    /// </summary>
    public static class ExtensionsOfIComparable
    {
        public static bool IsBetween(this IComparable x, IComparable min, IComparable max)
        {
            if (x == null)
                return false;

            return x.IsGreaterOrEqualThan(min) && x.IsLessOrEqualThan(max);
        }

        public static bool IsGreaterOrEqualThan(this IComparable x, IComparable y)
        {
            return x.CompareTo(y) >= 0;
        }

        public static bool IsGreaterThan(this IComparable x, IComparable y)
        {
            return x.CompareTo(y) > 0;
        }

        public static bool IsLessOrEqualThan(this IComparable x, IComparable y)
        {
            return x.CompareTo(y) <= 0;
        }

        public static bool IsLessThan(this IComparable x, IComparable y)
        {
            return x.CompareTo(y) < 0;
        }
    }
}
