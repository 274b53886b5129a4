/*
 * Bulk insert, content equality and get-or-add helpers for IDictionary. A null dictionary is a
 * no-op, or returns the default value.
 */
using Pribenia.Telefi.Client.Infrastructure;
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Some extensions on <see cref="System.Collections.Generic.IDictionary{TKey, TValue}"/> type.
    /// </summary>
    public static class ExtensionsOfIDictionary
    {
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, Converter<TValue, TKey> keyConverter, IEnumerable<TValue> values)
        {
            // A null or empty values sequence returns before keyConverter is used. Keys go through
            // the indexer, so a duplicate key overwrites, and the last value wins: values A1 and
            // A2 that both map to "A" leave A2.
            if (dictionary == null || values.IsNullOrEmpty())
                return;

            foreach (var item in values)
            {
                var key = keyConverter(item);
                dictionary[key] = item;
            }
        }

        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<KeyValuePair<TKey, TValue>> keyValuePairs)
        {
            if (dictionary == null || keyValuePairs.IsNullOrEmpty())
                return;

            foreach (var pair in keyValuePairs)
            {
                dictionary[pair.Key] = pair.Value;
            }
        }

        public static bool DictionaryEquals<TKey, TValue>(this IDictionary<TKey, TValue> x, IDictionary<TKey, TValue> y)
        {
            // The same reference, or both null, counts as equal. Then counts must match, and each
            // key of x must be found in y, by y's own key comparer, with an object.Equals-equal
            // value.
            if (x == y)
                return true;

            if (x == null || y == null)
                return false;

            if (x.Count != y.Count)
                return false;

            foreach (var pair in x)
            {
                if (!y.ContainsKey(pair.Key))
                    return false;

                var yValue = y[pair.Key];
                if (!object.Equals(pair.Value, yValue))
                    return false;
            }

            return true;
        }

        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> getValueFunc)
        {
            if (dictionary == null)
                return default(TValue);

            // getValueFunc runs only for a missing key, and its result is stored before it is
            // returned, so a later call with that key finds it.
            if (dictionary.ContainsKey(key))
                return dictionary[key];

            var value = getValueFunc(key);
            dictionary.Add(key, value);
            return value;
        }
    }
}
