using System;
using System.Collections.Generic;
using System.Reflection;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.Reflection;
using Common.Logging;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    /// <summary>
    /// The RefObject Container base class
    /// </summary>
    /// <typeparam name="TKey">The type of the RefObject code property</typeparam>
    /// <typeparam name="TValue">The type of the RefObject value property</typeparam>
    /// <typeparam name="T">The type of the RefObject</typeparam>
    [RefObjectContainer]
    public class RefObjectContainerBase<TKey, TValue, T> : IRefObjectContainer<TKey, TValue, T>, IDisposable, IRefObjectContainerRefreshable
        where TKey : IComparable
        where T : IRefObject<TKey, TValue, T>
    {
        #region Fields

        /// <summary>
        /// These five collections are filled only by Add and emptied only by Clear. Each entry is
        /// in both full collections, and active entries are also in both active collections. Any
        /// new write path must update all of them together.
        /// </summary>
        private readonly IDictionary<TKey, T> _refObjects;
        private readonly IDictionary<string, T> _refObjectsByStringCode;
        private readonly IDictionary<TKey, T> _refObjectsActive;
        private readonly List<T> _refObjectsList;
        private readonly List<T> _refObjectsActiveList;
        private readonly RefObjectContainerRefresher _refresher;
        private readonly IRefObjectDataLoader<TKey, TValue, T> _dataLoader;

        /// <summary>
        /// The logger.
        /// </summary>
        protected readonly ILog Logger;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RefObjectContainerBase&lt;TKey, TValue, T&gt;"/> class.
        /// </summary>
        /// <param name="refresher">The container refresher</param>
        /// <param name="dataLoader">The container data loader</param>
        public RefObjectContainerBase(RefObjectContainerRefresher refresher, IRefObjectDataLoader<TKey, TValue, T> dataLoader)
        {
            if (refresher == null)
            {
                throw new ArgumentNullException("refresher");
            }

            if (dataLoader == null)
            {
                throw new ArgumentNullException("dataLoader");
            }

            // The logger is named after the runtime type, so each derived container logs under its
            // own name.
            Logger = LogManager.GetLogger(this.GetType().FullName);

            _refresher = refresher;
            _dataLoader = dataLoader;

            // From here on the refresher holds a reference to this container, and each refresh
            // request it raises reaches Refresher_RefreshContainer.
            Refresher.RefreshContainer += this.Refresher_RefreshContainer;

            if (typeof(TKey) == typeof(string))
            {
                // The cast through object is needed because StringComparer cannot be converted to
                // IEqualityComparer<TKey> directly. It is valid only inside this branch, where
                // TKey is string, and it makes code lookups case-insensitive.
                _refObjects = new Dictionary<TKey, T>((IEqualityComparer<TKey>)(object)StringComparer.InvariantCultureIgnoreCase);
                _refObjectsActive = new Dictionary<TKey, T>((IEqualityComparer<TKey>)(object)StringComparer.InvariantCultureIgnoreCase);
            }
            else
            {
                // Other key types use their default equality, so lookups follow TKey's Equals and
                // GetHashCode.
                _refObjects = new Dictionary<TKey, T>();
                _refObjectsActive = new Dictionary<TKey, T>();
            }

            // String code lookups are case-insensitive whatever TKey is, so two entries whose
            // string codes differ only in case cannot both be loaded.
            _refObjectsByStringCode = new Dictionary<string, T>(StringComparer.InvariantCultureIgnoreCase);
            _refObjectsList = new List<T>();
            _refObjectsActiveList = new List<T>();
        }

        #endregion

        #region Methods (statics)

        /// <summary>
        /// Constructs the dictionary.
        /// </summary>
        /// <typeparam name="U">The type of the key</typeparam>
        /// <typeparam name="R">The type of the value</typeparam>
        /// <param name="lst">The source list</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The compoarer</param>
        /// <param name="converterKey">The key converter</param>
        /// <param name="converterValue">The value converter</param>
        /// <returns>the input list converted to a dictionary</returns>
        protected static IDictionary<U, R> ConstructDictionary<U, R>(List<T> lst, Predicate<T> predicate, IComparer<U> comparer, Converter<T, U> converterKey, Converter<T, R> converterValue)
        {
            // A SortedDictionary orders the result by key. It uses the given comparer, or the key
            // type's default ordering when the comparer is null, which throws if the key type has
            // no ordering.
            var dictionary = comparer == null ? new SortedDictionary<U, R>() : new SortedDictionary<U, R>(comparer);
            // A null predicate keeps every element.
            var filter = predicate != null ? predicate : (y) => { return true; };
            if (lst == null)
            {
                // A null source yields an empty dictionary rather than an exception.
                return dictionary;
            }

            foreach (var e in lst)
            {
                if (filter(e))
                {
                    var key = converterKey(e);
                    var value = converterValue(e);
                    // Add throws when two kept elements produce the same key. For example, a key
                    // converter returning a shared label for two entries fails on the second
                    // entry. A null key also throws.
                    dictionary.Add(key, value);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Constructs the list.
        /// </summary>
        /// <typeparam name="S">The type of the element</typeparam>
        /// <param name="lst">The source list</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The element comparer</param>
        /// <param name="comparison">The element comparison</param>
        /// <param name="converter">The element converter</param>
        /// <returns>the input list converted to an other list</returns>
        protected static IList<S> ConstructList<S>(List<T> lst, Predicate<T> predicate, IComparer<T> comparer, Comparison<T> comparison, Converter<T, S> converter)
        {
            List<T> source = predicate != null ? lst.FindAll(predicate) : new List<T>(lst);
            var allConverted = new List<S>();
            if (comparer != null)
            {
                source.Sort(comparer);
            }
            else if (comparison != null)
            {
                source.Sort(comparison);
            }
            else
            {
                // With neither a comparer nor a comparison, T's own IComparable ordering is used.
                // Sort throws InvalidOperationException if T has none.
                source.Sort();
            }

            source.ForEach(delegate(T t)
                               {
                                   allConverted.Add(converter(t));
                               });
            // The result is a read-only wrapper, so callers cannot add to or remove from the
            // returned list.
            return allConverted.AsReadOnly();
        }

        #endregion

        #region Events

        /// <summary>
        /// RefObjectContainer members refreshed event.
        /// </summary>
        /// <remarks>
        /// <para>Raised after refresh container members after its own successful refreshment</para>
        /// <para>Raised after container refresh even if no refresment case</para>
        /// </remarks>
        public event RefObjectContainerRefreshedHandler Refreshed;

        /// <summary>
        /// Raises the <see cref="E:Refreshed" /> event.
        /// </summary>
        /// <param name="e">The <see cref="Pribenia.Telefi.Client.Infrastructure.RefObjects.RefObjectContainerRefreshedArgs"/> instance containing the event data.</param>
        protected void OnRefreshed(RefObjectContainerRefreshedArgs e)
        {
            if (this.Refreshed != null)
            {
                this.Refreshed(e);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the content size of the container.
        /// </summary>
        /// <value>The size of the container.</value>
        public int Count
        {
            get
            {
                // This counts every entry, active or not.
                return RefObjectsList.Count;
            }
        }

        /// <summary>
        /// Gets the content active size of the container.
        /// </summary>
        /// <value>The size of the container.</value>
        public int CountActive
        {
            get
            {
                // This counts only entries whose Active flag was set when they were added.
                return RefObjectsActive.Count;
            }
        }

        private IRefObjectDataLoader<TKey, TValue, T> DataLoader
        {
            get
            {
                return this._dataLoader;
            }
        }

        /// <summary>
        /// Gets the container dictionary of RefObject by code.
        /// </summary>
        /// <value>The container dictionary of RefObject by code.</value>
        protected IDictionary<TKey, T> RefObjects
        {
            get
            {
                return this._refObjects;
            }
        }

        /// <summary>
        /// Gets the container dictionary of active RefObject by code.
        /// </summary>
        /// <value>The container dictionary of active RefObject by code.</value>
        protected IDictionary<TKey, T> RefObjectsActive
        {
            get
            {
                return this._refObjectsActive;
            }
        }

        /// <summary>
        /// Gets the container list of active RefObject.
        /// </summary>
        /// <value>The container list of active RefObject.</value>
        protected List<T> RefObjectsActiveList
        {
            get
            {
                return this._refObjectsActiveList;
            }
        }

        /// <summary>
        /// Gets the container dictionary of RefObject by string code.
        /// </summary>
        /// <value>The container dictionary of RefObject by string code.</value>
        protected IDictionary<string, T> RefObjectsByStringCode
        {
            get
            {
                return this._refObjectsByStringCode;
            }
        }

        /// <summary>
        /// Gets the container list of RefObject.
        /// </summary>
        /// <value>The container list of RefObject.</value>
        protected List<T> RefObjectsList
        {
            get
            {
                return this._refObjectsList;
            }
        }

        /// <summary>
        /// Gets the container refresher.
        /// </summary>
        /// <value>The container refresher.</value>
        public RefObjectContainerRefresher Refresher
        {
            get
            {
                return this._refresher;
            }
        }

        #endregion

        #region Methods (protected)

        /// <summary>
        /// Determines whether the left and right RefObject are same and not null.
        /// </summary>
        /// <param name="left">The left RefObject.</param>
        /// <param name="right">The right RefObject.</param>
        /// <returns><c>true</c> if left and right are  same and not null;otherwise <c>false</c>.</returns>
        protected bool IsEqualsAndNotNull(T left, T right)
        {
            // The comparison uses T's Equals, and two nulls count as not equal.
            return left != null && right != null && left.Equals(right);
        }

        #endregion

        #region Methods (publics)

        /// <summary>
        /// Verify if container contains reference object .
        /// </summary>
        /// <param name="code">The reference object code.</param>
        /// <returns><c>true</c> if container contains reference object; otherwise <c>false</c>.</returns>
        public bool ContainsCode(TKey code)
        {
            // A null code returns false instead of letting the dictionary throw. For a value-type
            // TKey the null test is always true.
            return (code != null) && this.RefObjects.ContainsKey(code);
        }

        /// <summary>
        /// Verify if container contains reference object .
        /// </summary>
        /// <param name="stringCode">The reference object code.</param>
        /// <returns><c>true</c> if container contains reference object; otherwise <c>false</c>.</returns>
        public bool ContainsStringCode(string stringCode)
        {
            // Null and empty string codes are reported as absent, so they are never looked up.
            return !string.IsNullOrEmpty(stringCode) && RefObjectsByStringCode.ContainsKey(stringCode);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            Refresher.RefreshContainer -= this.Refresher_RefreshContainer;
        }

        /// <summary>
        /// Gets the RefObject having the passed code.
        /// </summary>
        /// <param name="code">The RefObject code.</param>
        /// <returns>the RefObject having the passed code or default(T).</returns>
        public T Get(TKey code)
        {
            // A missing or null code gives default(T), which is null when T is a reference type.
            return ContainsCode(code) ? this.RefObjects[code] : default(T);
        }

        /// <summary>
        /// Gets the RefObjects list.
        /// </summary>
        /// <returns>the RefObjects list.</returns>
        public IList<T> GetAll()
        {
            return ConstructList<T>(RefObjectsList, null, null, null, (r) => { return r; });
        }

        /// <summary>
        /// Gets the RefObjects list.
        /// </summary>
        /// <param name="predicate">The predicate filter of element</param>
        /// <returns>the RefObjects list.</returns>
        public IList<T> GetAll(Predicate<T> predicate)
        {
            return ConstructList<T>(RefObjectsList, predicate, null, null, (r) => { return r; });
        }

        /// <summary>
        /// Gets the RefObjects list.
        /// </summary>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The RefObject compoarer</param>
        /// <returns>the RefObjects list.</returns>
        public IList<T> GetAll(Predicate<T> predicate, IComparer<T> comparer)
        {
            return ConstructList<T>(RefObjectsList, predicate, comparer, null, (r) => { return r; });
        }

        /// <summary>
        /// Gets the RefObjects list.
        /// </summary>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparison">The RefObject comparison</param>
        /// <returns>the RefObjects list.</returns>
        public IList<T> GetAll(Predicate<T> predicate, Comparison<T> comparison)
        {
            return ConstructList<T>(RefObjectsList, predicate, null, comparison, (r) => { return r; });
        }

        /// <summary>
        /// Gets the active RefObjects list
        /// </summary>
        /// <returns>the active RefObjects list.</returns>
        public IList<T> GetAllActive()
        {
            return ConstructList<T>(RefObjectsActiveList, null, null, null, (r) => { return r; });
        }

        /// <summary>
        /// Gets the RefObjects list.
        /// </summary>
        /// <param name="predicate">The predicate filter of element</param>
        /// <returns>the RefObjects list.</returns>
        public IList<T> GetAllActive(Predicate<T> predicate)
        {
            return ConstructList<T>(RefObjectsActiveList, predicate, null, null, (r) => { return r; });
        }

        /// <summary>
        /// Gets the RefObjects list.
        /// </summary>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The RefObject compoarer</param>
        /// <returns>the RefObjects list.</returns>
        public IList<T> GetAllActive(Predicate<T> predicate, IComparer<T> comparer)
        {
            return ConstructList<T>(RefObjectsActiveList, predicate, comparer, null, (r) => { return r; });
        }

        /// <summary>
        /// Gets the RefObjects list.
        /// </summary>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparison">The RefObject comparison</param>
        /// <returns>the RefObjects list.</returns>
        public IList<T> GetAllActive(Predicate<T> predicate, Comparison<T> comparison)
        {
            return ConstructList<T>(RefObjectsActiveList, predicate, null, comparison, (r) => { return r; });
        }

        /// <summary>
        /// Gets the converted active RefObjects list.
        /// </summary>
        /// <typeparam name="S">The type of the element</typeparam>
        /// <param name="converter">The element converter</param>
        /// <returns>the converted active RefObjects list.</returns>
        public IList<S> GetAllActiveAndConvert<S>(Converter<T, S> converter)
        {
            return ConstructList(RefObjectsActiveList, null, null, null, converter);
        }

        /// <summary>
        /// Gets the converted active RefObjects list.
        /// </summary>
        /// <typeparam name="S">The type of the element</typeparam>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="converter">The element converter</param>
        /// <returns>the converted active RefObjects list.</returns>
        public IList<S> GetAllActiveAndConvert<S>(Predicate<T> predicate, Converter<T, S> converter)
        {
            return ConstructList(RefObjectsActiveList, predicate, null, null, converter);
        }

        /// <summary>
        /// Gets the converted active RefObjects list.
        /// </summary>
        /// <typeparam name="S">The type of the element</typeparam>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The RefObject compoarer</param>
        /// <param name="converter">The element converter</param>
        /// <returns>the converted active RefObjects list.</returns>
        public IList<S> GetAllActiveAndConvert<S>(Predicate<T> predicate, IComparer<T> comparer, Converter<T, S> converter)
        {
            return ConstructList(RefObjectsActiveList, predicate, comparer, null, converter);
        }

        /// <summary>
        /// Gets the converted active RefObjects list.
        /// </summary>
        /// <typeparam name="S">The type of the element</typeparam>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparison">The RefObject comparison</param>
        /// <param name="converter">The element converter</param>
        /// <returns>the converted active RefObjects list.</returns>
        public IList<S> GetAllActiveAndConvert<S>(Predicate<T> predicate, Comparison<T> comparison, Converter<T, S> converter)
        {
            return ConstructList(RefObjectsActiveList, predicate, null, comparison, converter);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to converterKey(RefObject) and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="U">The type of the key</typeparam>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterKey">The key converter</param>
        /// <param name="converterValue">The value converter</param>
        /// <returns>the RefObject list converted (key to converterKey(RefObject) and value to converterValue(RefObject)).</returns>
        public IDictionary<U, S> GetAllActiveDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue)
        {
            return ConstructDictionary(RefObjectsActiveList, null, null, converterKey, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to converterKey(RefObject) and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="U">The type of the key</typeparam>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterKey">The key converter</param>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <returns>the RefObject list converted (key to converterKey(RefObject) and value to converterValue(RefObject)).</returns>
        public IDictionary<U, S> GetAllActiveDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, Predicate<T> predicate)
        {
            return ConstructDictionary(RefObjectsActiveList, predicate, null, converterKey, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to converterKey(RefObject) and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="U">The type of the key</typeparam>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterKey">The key converter</param>
        /// <param name="converterValue">The value converter</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to converterKey(RefObject) and value to converterValue(RefObject)).</returns>
        public IDictionary<U, S> GetAllActiveDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, IComparer<U> comparer)
        {
            return ConstructDictionary(RefObjectsActiveList, null, comparer, converterKey, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to converterKey(RefObject) and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="U">The type of the key</typeparam>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterKey">The key converter</param>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to converterKey(RefObject) and value to converterValue(RefObject)).</returns>
        public IDictionary<U, S> GetAllActiveDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, Predicate<T> predicate, IComparer<U> comparer)
        {
            return ConstructDictionary(RefObjectsActiveList, predicate, comparer, converterKey, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <returns>the RefObject list converted (key to RefObject and value to converterValue(RefObject)).</returns>
        public IDictionary<T, S> GetAllActiveDictionary<S>(Converter<T, S> converterValue)
        {
            return ConstructDictionary(RefObjectsActiveList, null, null, (r) => { return r; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <returns>the RefObject list converted (key to RefObject and value to converterValue(RefObject)).</returns>
        public IDictionary<T, S> GetAllActiveDictionary<S>(Converter<T, S> converterValue, Predicate<T> predicate)
        {
            return ConstructDictionary(RefObjectsActiveList, predicate, null, (r) => { return r; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject and value to converterValue(RefObject)).</returns>
        public IDictionary<T, S> GetAllActiveDictionary<S>(Converter<T, S> converterValue, IComparer<T> comparer)
        {
            return ConstructDictionary(RefObjectsActiveList, null, comparer, (r) => { return r; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject and value to converterValue(RefObject)).</returns>
        public IDictionary<T, S> GetAllActiveDictionary<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<T> comparer)
        {
            return ConstructDictionary(RefObjectsActiveList, predicate, comparer, (r) => { return r; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <returns>the RefObject list converted (key to RefObject code and value to converterValue(RefObject)).</returns>
        public IDictionary<TKey, S> GetAllActiveDictionaryByCode<S>(Converter<T, S> converterValue)
        {
            return ConstructDictionary(RefObjectsActiveList, null, null, (r) => { return r.Code; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <returns>the RefObject list converted (key to RefObject code and value to converterValue(RefObject)).</returns>
        public IDictionary<TKey, S> GetAllActiveDictionaryByCode<S>(Converter<T, S> converterValue, Predicate<T> predicate)
        {
            return ConstructDictionary(RefObjectsActiveList, predicate, null, (r) => { return r.Code; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject code and value to converterValue(RefObject)).</returns>
        public IDictionary<TKey, S> GetAllActiveDictionaryByCode<S>(Converter<T, S> converterValue, IComparer<TKey> comparer)
        {
            return ConstructDictionary(RefObjectsActiveList, null, comparer, (r) => { return r.Code; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject code and value to converterValue(RefObject)).</returns>
        public IDictionary<TKey, S> GetAllActiveDictionaryByCode<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<TKey> comparer)
        {
            return ConstructDictionary(RefObjectsActiveList, predicate, comparer, (r) => { return r.Code; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject string code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <returns>the RefObject list converted (key to active RefObject string code and value to converterValue(RefObject)).</returns>
        public IDictionary<string, S> GetAllActiveDictionaryByStringCode<S>(Converter<T, S> converterValue)
        {
            return ConstructDictionary(RefObjectsActiveList, null, null, (r) => { return r.StringCode; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject string code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <returns>the RefObject list converted (key to active RefObject string code and value to converterValue(RefObject)).</returns>
        public IDictionary<string, S> GetAllActiveDictionaryByStringCode<S>(Converter<T, S> converterValue, Predicate<T> predicate)
        {
            return ConstructDictionary(RefObjectsActiveList, predicate, null, (r) => { return r.StringCode; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject string code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject string code and value to converterValue(RefObject)).</returns>
        public IDictionary<string, S> GetAllActiveDictionaryByStringCode<S>(Converter<T, S> converterValue, IComparer<string> comparer)
        {
            return ConstructDictionary(RefObjectsActiveList, null, comparer, (r) => { return r.StringCode; }, converterValue);
        }

        /// <summary>
        /// Gets the active RefObjects converted (key to RefObject string code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject string code and value to converterValue(RefObject)).</returns>
        public IDictionary<string, S> GetAllActiveDictionaryByStringCode<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<string> comparer)
        {
            return ConstructDictionary(RefObjectsActiveList, predicate, comparer, (r) => { return r.StringCode; }, converterValue);
        }

        /// <summary>
        /// Gets the converted RefObjects list.
        /// </summary>
        /// <typeparam name="S">The type of the element</typeparam>
        /// <param name="converter">The element converter</param>
        /// <returns>the converted RefObjects list.</returns>
        public IList<S> GetAllAndConvert<S>(Converter<T, S> converter)
        {
            return ConstructList(RefObjectsList, null, null, null, converter);
        }

        /// <summary>
        /// Gets the converted RefObjects list.
        /// </summary>
        /// <typeparam name="S">The type of the element</typeparam>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="converter">The element converter</param>
        /// <returns>the converted RefObjects list.</returns>
        public IList<S> GetAllAndConvert<S>(Predicate<T> predicate, Converter<T, S> converter)
        {
            return ConstructList(RefObjectsList, predicate, null, null, converter);
        }

        /// <summary>
        /// Gets the converted RefObjects list.
        /// </summary>
        /// <typeparam name="S">The type of the element</typeparam>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The RefObject compoarer</param>
        /// <param name="converter">The element converter</param>
        /// <returns>the converted RefObjects list.</returns>
        public IList<S> GetAllAndConvert<S>(Predicate<T> predicate, IComparer<T> comparer, Converter<T, S> converter)
        {
            return ConstructList(RefObjectsList, predicate, comparer, null, converter);
        }

        /// <summary>
        /// Gets the converted RefObjects list.
        /// </summary>
        /// <typeparam name="S">The type of the element</typeparam>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparison">The RefObject comparison</param>
        /// <param name="converter">The element converter</param>
        /// <returns>the converted RefObjects list.</returns>
        public IList<S> GetAllAndConvert<S>(Predicate<T> predicate, Comparison<T> comparison, Converter<T, S> converter)
        {
            return ConstructList(RefObjectsList, predicate, null, comparison, converter);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to converterKey(RefObject) and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="U">The type of the key</typeparam>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterKey">The key converter</param>
        /// <param name="converterValue">The value converter</param>
        /// <returns>the RefObject list converted (key to converterKey(RefObject) and value to converterValue(RefObject)).</returns>
        public IDictionary<U, S> GetAllDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue)
        {
            return ConstructDictionary(RefObjectsList, null, null, converterKey, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to converterKey(RefObject) and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="U">The type of the key</typeparam>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterKey">The key converter</param>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <returns>the RefObject list converted (key to converterKey(RefObject) and value to converterValue(RefObject)).</returns>
        public IDictionary<U, S> GetAllDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, Predicate<T> predicate)
        {
            return ConstructDictionary(RefObjectsList, predicate, null, converterKey, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to converterKey(RefObject) and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="U">The type of the key</typeparam>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterKey">The key converter</param>
        /// <param name="converterValue">The value converter</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to converterKey(RefObject) and value to converterValue(RefObject)).</returns>
        public IDictionary<U, S> GetAllDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, IComparer<U> comparer)
        {
            return ConstructDictionary(RefObjectsList, null, comparer, converterKey, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to converterKey(RefObject) and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="U">The type of the key</typeparam>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterKey">The key converter</param>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to converterKey(RefObject) and value to converterValue(RefObject)).</returns>
        public IDictionary<U, S> GetAllDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, Predicate<T> predicate, IComparer<U> comparer)
        {
            return ConstructDictionary(RefObjectsList, predicate, comparer, converterKey, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <returns>the RefObject list converted (key to RefObject and value to converterValue(RefObject)).</returns>
        public IDictionary<T, S> GetAllDictionary<S>(Converter<T, S> converterValue)
        {
            return ConstructDictionary(RefObjectsList, null, null, (r) => { return r; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <returns>the RefObject list converted (key to RefObject and value to converterValue(RefObject)).</returns>
        public IDictionary<T, S> GetAllDictionary<S>(Converter<T, S> converterValue, Predicate<T> predicate)
        {
            return ConstructDictionary(RefObjectsList, predicate, null, (r) => { return r; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject and value to converterValue(RefObject)).</returns>
        public IDictionary<T, S> GetAllDictionary<S>(Converter<T, S> converterValue, IComparer<T> comparer)
        {
            return ConstructDictionary(RefObjectsList, null, comparer, (r) => { return r; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject and value to converterValue(RefObject)).</returns>
        public IDictionary<T, S> GetAllDictionary<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<T> comparer)
        {
            return ConstructDictionary(RefObjectsList, predicate, comparer, (r) => { return r; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <returns>the RefObject list converted (key to RefObject code and value to converterValue(RefObject)).</returns>
        public IDictionary<TKey, S> GetAllDictionaryByCode<S>(Converter<T, S> converterValue)
        {
            return ConstructDictionary(RefObjectsList, null, null, (r) => { return r.Code; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <returns>the RefObject list converted (key to RefObject code and value to converterValue(RefObject)).</returns>
        public IDictionary<TKey, S> GetAllDictionaryByCode<S>(Converter<T, S> converterValue, Predicate<T> predicate)
        {
            return ConstructDictionary(RefObjectsList, predicate, null, (r) => { return r.Code; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject code and value to converterValue(RefObject)).</returns>
        public IDictionary<TKey, S> GetAllDictionaryByCode<S>(Converter<T, S> converterValue, IComparer<TKey> comparer)
        {
            return ConstructDictionary(RefObjectsList, null, comparer, (r) => { return r.Code; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject code and value to converterValue(RefObject)).</returns>
        public IDictionary<TKey, S> GetAllDictionaryByCode<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<TKey> comparer)
        {
            return ConstructDictionary(RefObjectsList, predicate, comparer, (r) => { return r.Code; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject string code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <returns>the RefObject list converted (key to RefObject string code and value to converterValue(RefObject)).</returns>
        public IDictionary<string, S> GetAllDictionaryByStringCode<S>(Converter<T, S> converterValue)
        {
            return ConstructDictionary(RefObjectsList, null, null, (r) => { return r.StringCode; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject string code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <returns>the RefObject list converted (key to RefObject string code and value to converterValue(RefObject)).</returns>
        public IDictionary<string, S> GetAllDictionaryByStringCode<S>(Converter<T, S> converterValue, Predicate<T> predicate)
        {
            return ConstructDictionary(RefObjectsList, predicate, null, (r) => { return r.StringCode; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject string code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject string code and value to converterValue(RefObject)).</returns>
        public IDictionary<string, S> GetAllDictionaryByStringCode<S>(Converter<T, S> converterValue, IComparer<string> comparer)
        {
            return ConstructDictionary(RefObjectsList, null, comparer, (r) => { return r.StringCode; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObjects converted (key to RefObject string code and value to converterValue(RefObject)) in dictionary.<br />
        /// </summary>
        /// <typeparam name="S">The type of the value</typeparam>
        /// <param name="converterValue">The value converter</param>
        /// <param name="predicate">The predicate filter of element</param>
        /// <param name="comparer">The key comparer</param>
        /// <returns>the RefObject list converted (key to RefObject string code and value to converterValue(RefObject)).</returns>
        public IDictionary<string, S> GetAllDictionaryByStringCode<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<string> comparer)
        {
            return ConstructDictionary(RefObjectsList, predicate, comparer, (r) => { return r.StringCode; }, converterValue);
        }

        /// <summary>
        /// Gets the RefObject having the passed string code.
        /// </summary>
        /// <param name="stringCode">The RefObject string code.</param>
        /// <returns>the RefObject having the passed code or default(T).</returns>
        public T GetByStringCode(string stringCode)
        {
            // Lookup is case-insensitive, for example "ab" finds an entry whose string code is
            // "AB".
            return ContainsStringCode(stringCode) ? RefObjectsByStringCode[stringCode] : default(T);
        }

        /// <summary>
        /// Gets the accepted refresh types to refresh the container.
        /// </summary>
        /// <returns>the accepted refresh types.</returns>
        public IEnumerable<Type> GetRefreshTypesAccepted()
        {
            // The element type comes first, so a request naming either T or the concrete container
            // type matches.
            yield return typeof(T);
            // GetType returns the runtime derived type, not RefObjectContainerBase, so each
            // subclass can be targeted by its own type.
            yield return this.GetType();
        }

        /// <summary>
        /// Determines whether the specified type is the container or T type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns><c>true</c> if container type; otherwise, <c>false</c>.</returns>
        public bool IsRefreshTypeAccepted(Type type)
        {
            if (type == null)
            {
                // A null type means "refresh everything" and is accepted by every container.
                return true;
            }

            foreach (var accepted in GetRefreshTypesAccepted())
            {
                // Matching uses exact type equality, so a base class or interface of T does not
                // match.
                if (accepted == type)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Try to get RefObject having the passed code.
        /// </summary>
        /// <param name="code">The RefObject code.</param>
        /// <param name="refObject">The result.</param>
        /// <returns><c>true</c> if the RefObject is found, else <c>false</c>.</returns>
        public bool TryGet(TKey code, out T refObject)
        {
            // The out value is set first so it is default(T) on every false return.
            refObject = default(T);
            if (ContainsCode(code))
            {
                refObject = Get(code);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Try to get RefObject having the passed code.
        /// </summary>
        /// <param name="code">The RefObject code.</param>
        /// <param name="refObject">The result.</param>
        /// <returns><c>true</c> if the RefObject is found, else <c>false</c>.</returns>
        public bool TryGet(object code, out T refObject)
        {
            refObject = default(T);
            TKey typedCode;
            // A code that cannot be cast to TKey is treated as not found rather than throwing.
            if (!ExtensionsOfObject.TryCast<TKey>(code, out typedCode))
            {
                return false;
            }

            return TryGet(typedCode, out refObject);
        }

        #endregion

        #region Methods (privates)

        private void Add(T refObject)
        {
            // Dictionary.Add throws on a duplicate or null code. The exception reaches the catch
            // in RefreshContainer, which clears everything and rethrows. When TKey is string,
            // codes that differ only in case also count as duplicates.
            this.RefObjects.Add(refObject.Code, refObject);
            // This runs after the code entry is added, so a duplicate string code leaves
            // RefObjects one entry ahead of the other collections. The Clear in the refresh error
            // path removes that mismatch. String codes compare case-insensitively, so "ab" and
            // "AB" collide here.
            RefObjectsByStringCode.Add(refObject.StringCode, refObject);

            RefObjectsList.Add(refObject);

            // Inactive entries are reachable by code, by string code and in the full list, but
            // never through the active dictionary or the active list.
            if (refObject.Active)
            {
                RefObjectsActiveList.Add(refObject);
                this.RefObjectsActive.Add(refObject.Code, refObject);
            }

            // This runs last, so a derived container sees the entry already present in every base
            // collection. An exception here aborts the whole refresh in the same way a duplicate
            // key does.
            CustomAdd(refObject);
        }

        /// <summary>
        /// Runs after loading so the count reflects the finished refresh.
        /// </summary>
        private void CheckForEmptyContainer()
        {
            if (Count == 0)
            {
                // An empty container is still valid, so this is only a warning.
                this.Logger.Warn(m => m.Invoke("CHECK REFOBJECTCONTAINER: Le conteneur d'objets de références de type '{0}' est vide", typeof(T).FullName));
            }
        }

        private void CheckForNullRefObjectProperty()
        {
            try
            {
                var thisType = GetType();
                var refObjectType = typeof(T);
                //Infos: Recherche réservé aux propriétés d'instance (pas les properties static).
                var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.GetProperty;
                // Non-public and public instance properties are both inspected, and static ones
                // are excluded, including the container's own protected properties.
                var properties = thisType.GetProperties(flags);
                var comparer = TypeComparer.AssemblyQualifiedName;

                if (properties == null || properties.Length == 0)
                {
                    return;
                }

                foreach (var property in properties)
                {
                    //Recherche réservée aux propriétés dont le type est exactement égal à refObjectType.
                    if (comparer.Compare(property.PropertyType, refObjectType) == 0 && property.GetValue(this, null) == null)
                    {
                        this.Logger.Warn(m => m.Invoke("CHECK REFOBJECTCONTAINER: Le conteneur d'objets de références de type '{0}' ne contient pas l'instance d'object de référence répondant à la propriété '{1}'", refObjectType.FullName, property.Name));
                    }
                }
            }
            catch (Exception e)
            {
                // Errors from reflection or from a getter are only logged, so the check can never
                // fail a refresh that has already loaded.
                this.Logger.Warn(m => m.Invoke("Une erreur est survenue lors de la vérification du conteneur d'objets de références de type '{0}'", typeof(T).FullName), e);
            }
        }

        private void Clear()
        {
            this.RefObjects.Clear();
            this.RefObjectsByStringCode.Clear();
            this.RefObjectsActive.Clear();
            this.RefObjectsList.Clear();
            this.RefObjectsActiveList.Clear();

            // Derived containers clear their own state here, after the base collections are
            // emptied.
            CustomClear();
        }

        /// <summary>
        /// Performs additionnal restore of the specific refObject instance in child container.
        /// </summary>
        protected virtual void CustomAdd(T refObject)
        {
        }

        /// <summary>
        /// Performs additionnal clear in child container.
        /// </summary>
        protected virtual void CustomClear()
        {
        }

        void IRefObjectContainerRefreshable.RefreshContainer()
        {
            this.Logger.Info(m => m.Invoke("Rafraichissement du conteneur d'objets de références de type '{0}' en cours", typeof(T).FullName));
            // The old content is removed before loading, so a refresh replaces entries and never
            // merges them. Until loading ends, readers see an empty or partly filled container,
            // because nothing here locks the collections.
            Clear();
            //Infos: Chargement des données effectué en une fois.
            try
            {
                // All entries are loaded in a single call before any is added. A failure inside
                // GetData therefore leaves the container empty after the first Clear.
                var refObjectsData = DataLoader.GetData();
                foreach (var refObject in refObjectsData)
                {
                    Add(refObject);
                }

                // Both checks run only after a successful load. They log warnings and never fail
                // the refresh.
                CheckForEmptyContainer();
                CheckForNullRefObjectProperty();
                return;
            }
            catch (Exception e)
            {
                //Infos: En cas d'erreur pendant le rafraichissement du conteneur, il faut éviter de le laisser dans un état instable.
                this.Logger.Error(m => m.Invoke("Erreur pendant le rafraichissement du conteneur d'objets de références de type '{0}'", typeof(T).FullName), e);
                // Clearing again makes sure a failed refresh leaves the container empty rather
                // than partly loaded, with the collections out of step.
                Clear();
                // A bare throw keeps the original stack trace. Refresher_RefreshContainer catches
                // the exception and records it.
                throw;
            }
        }

        private void Refresher_RefreshContainer(RefObjectContainerRefreshArgs e)
        {
            // A null type matches every container, so one request can refresh all of them.
            // Otherwise the request must name T or this container's runtime type exactly.
            if (IsRefreshTypeAccepted(e.RefObjectContainerType))
            {
                try
                {
                    ((IRefObjectContainerRefreshable)this).RefreshContainer();
                    // Success is recorded before the Refreshed event is raised. If a Refreshed
                    // handler throws, the catch below also records the same type as in error.
                    e.AddRefreshDone(typeof(T));
                    this.OnRefreshed(new RefObjectContainerRefreshedArgs(new[] { typeof(T) }));
                }
                catch (Exception ex)
                {
                    // The exception is recorded on the event args and not rethrown, so the
                    // handlers of other containers subscribed to the same refresher still run.
                    e.AddRefreshInError(typeof(T), ex);
                }
            }
        }

        #endregion
    }
}
