namespace Pribenia.Telefi.Client.Infrastructure.Collections
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Dictionnaire en lecture seule.
    /// </summary>
    /// <typeparam name="TKey">Type de la clé du dictionnaire.</typeparam>
    /// <typeparam name="TValue">Type de la valeur du dictionnaire.</typeparam>
    public class ReadOnlyDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        /// <summary>
        /// Message à utiliser dans l'exception "not supported".
        /// </summary>
        private const string NotSupportedExceptionMessage = "This dictionary is read only";

        /// <summary>
        /// La copie des sources en dictionnaire de .Net Framework.
        /// </summary>
        private readonly IDictionary<TKey, TValue> SourceCopy;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ReadOnlyDictionary{TKey,TValue}"/>.
        /// </summary>
        /// <param name="source">Dictionnaire source.</param>
        /// <exception cref="ArgumentNullException">Si le dictionnaire passé en paramètre est null.</exception>
        public ReadOnlyDictionary(IDictionary<TKey, TValue> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Keeps the source's key comparer, so lookups, such as case-insensitive string keys,
            // behave as they did on the source.
            if (source is Dictionary<TKey, TValue>)
            {
                IEqualityComparer<TKey> comparer = ((Dictionary<TKey, TValue>)source).Comparer;
                this.SourceCopy = new Dictionary<TKey, TValue>(source, comparer);
            }
            else if (source is SortedDictionary<TKey, TValue>)
            {
                IComparer<TKey> comparer = ((SortedDictionary<TKey, TValue>)source).Comparer;
                this.SourceCopy = new SortedDictionary<TKey, TValue>(source, comparer);
            }
            else
            {
                // Any other IDictionary is copied with the default comparer, so its custom key
                // rules are not carried over. Duplicate keys under that comparer make this
                // constructor throw.
                this.SourceCopy = new Dictionary<TKey, TValue>(source);
            }
        }

        #region IDictionary<TKey, TValue> Members

        /// <summary>
        /// See <see cref="IDictionary{TKey,TValue}.Add(TKey,TValue)"/>.
        /// </summary>
        /// <exception cref="NotSupportedException">Read only dictionary.</exception>
        public void Add(TKey key, TValue value)
        {
            // Every mutating member throws NotSupportedException, which matches IsReadOnly
            // returning true.
            throw new NotSupportedException(NotSupportedExceptionMessage);
        }

        /// <summary>
        /// See <see cref="IDictionary{TKey,TValue}.ContainsKey"/>.
        /// </summary>
        public bool ContainsKey(TKey key)
        {
            return this.SourceCopy.ContainsKey(key);
        }

        /// <summary>
        /// See <see cref="IDictionary{Key,TValue}.Keys"/>.
        /// </summary>
        public ICollection<TKey> Keys
        {
            get { return this.SourceCopy.Keys; }
        }

        /// <summary>
        /// See <see cref="IDictionary{TKey,TValue}.Remove"/>.
        /// </summary>
        /// <exception cref="NotSupportedException">Read only dictionary.</exception>
        public bool Remove(TKey key)
        {
            throw new NotSupportedException(NotSupportedExceptionMessage);
        }

        /// <summary>
        /// See <see cref="IDictionary{TKey,TValue}.TryGetValue"/>.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            return this.SourceCopy.TryGetValue(key, out value);
        }

        /// <summary>
        /// See <see cref="IDictionary{TKey,TValue}.Values"/>.
        /// </summary>
        public ICollection<TValue> Values
        {
            get { return this.SourceCopy.Values; }
        }

        /// <summary>
        /// See <see cref="IDictionary{TKey,TValue}.Item[TKey]"/>.
        /// </summary>
        /// <exception cref="NotSupportedException">Read only dictionary.</exception>
        public TValue this[TKey key]
        {
            get
            {
                // A missing key throws KeyNotFoundException, as the inner dictionary does.
                return this.SourceCopy[key];
            }

            set
            {
                throw new NotSupportedException(NotSupportedExceptionMessage);
            }
        }

        #endregion

        #region ICollection<KeyValuePair<TKey, TValue>> Members

        /// <summary>
        /// See <see cref="ICollection{KeyValuePair,TValue}.Add"/>.
        /// </summary>
        /// <exception cref="NotSupportedException">Read only dictionary.</exception>
        public void Add(KeyValuePair<TKey, TValue> item)
        {
            throw new NotSupportedException(NotSupportedExceptionMessage);
        }

        /// <summary>
        /// See <see cref="ICollection{KeyValuePair,TValue}.Clear"/>.
        /// </summary>
        /// <exception cref="NotSupportedException">Read only dictionary.</exception>
        public void Clear()
        {
            throw new NotSupportedException(NotSupportedExceptionMessage);
        }

        /// <summary>
        /// See <see cref="ICollection{KeyValuePair,TValue}.Contains"/>.
        /// </summary>
        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            return this.SourceCopy.Contains(item);
        }

        /// <summary>
        /// See <see cref="ICollection{KeyValuePair,TValue}.CopyTo"/>.
        /// </summary>
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            this.SourceCopy.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// See <see cref="ICollection{KeyValuePair,TValue}.Count"/>.
        /// </summary>
        public int Count
        {
            get { return this.SourceCopy.Count; }
        }

        /// <summary>
        /// See <see cref="ICollection{KeyValuePair,TValue}.IsReadOnly"/>.
        /// </summary>
        public bool IsReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// See <see cref="ICollection{KeyValuePair,TValue}.Remove"/>.
        /// </summary>
        /// <exception cref="NotSupportedException">Read only dictionary.</exception>
        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            throw new NotSupportedException(NotSupportedExceptionMessage);
        }

        #endregion

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        /// <summary>
        /// See <see cref="IEnumerable{KeyValuePair,TValue}.GetEnumerator"/>.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return this.SourceCopy.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// See <see cref="System.Collections.IEnumerable.GetEnumerator"/>.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
