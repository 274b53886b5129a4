/*
 * Index checks on non-generic collections that answer false for a null collection instead of
 * throwing.
 */
using System.Collections;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    public static class ExtensionsOfCollection
    {
        public static bool IsFirstIndex(this ICollection collection, int index)
        {
            // An empty collection has no first index, so even 0 is rejected here.
            if (collection == null || collection.Count == 0) { return false; }
            return index == 0;
        }

        public static bool IsIndexInRange(this ICollection collection, int index)
        {
            if (collection == null || index < 0) { return false; }
            // For a Count of 3 the bounds passed on are 0 and 2, the valid zero-based positions.
            var count = collection.Count - 1;
            return index.IsBetween(0, count);
        }
        public static bool IsLastIndex(this ICollection collection, int index)
        {
            if (collection == null) { return false; }
            return index == collection.Count - 1;
        }
    }
}
