/*
 * Declares a keyed collection of reference objects that callers query by Code or StringCode and
 * read back as lists or dictionaries. Each read comes in a GetAll family and a GetAllActive
 * family, narrowed by an optional Predicate<T> and ordered through an IComparer or a Comparison
 * delegate. Converter delegates reshape each item into lists of S or dictionaries keyed by a
 * derived value, the item, its Code or its StringCode.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
	/// <summary>
	/// Shares the constraints of IRefObject, so T always carries the TKey that Get, TryGet and the
	/// ByCode dictionaries use.
	/// </summary>
	public interface IRefObjectContainer<TKey, TValue, T> :
		IDisposable
		where TKey : IComparable
		where T : IRefObject<TKey, TValue, T>
	{
		/// <summary>
		/// There are two membership checks, one per lookup route: the typed TKey code and the
		/// separate StringCode text.
		/// </summary>
		bool ContainsCode(TKey code);

		bool ContainsStringCode(string stringCode);

		/// <summary>
		/// Get returns T directly with no success flag; TryGet is the variant that reports absence
		/// through its bool result.
		/// </summary>
		T Get(TKey code);

		IList<T> GetAll();

		/// <summary>
		/// Predicate overloads take a Predicate&lt;T&gt; filter. The sorting overloads accept
		/// either an IComparer&lt;T&gt; object or a Comparison&lt;T&gt; delegate, and the
		/// GetAllActive family repeats the same choice.
		/// </summary>
		IList<T> GetAll(Predicate<T> predicate);

		IList<T> GetAll(Predicate<T> predicate, IComparer<T> comparer);

		IList<T> GetAll(Predicate<T> predicate, Comparison<T> comparison);

		IList<T> GetAllActive();

		IList<T> GetAllActive(Predicate<T> predicate);

		IList<T> GetAllActive(Predicate<T> predicate, IComparer<T> comparer);

		IList<T> GetAllActive(Predicate<T> predicate, Comparison<T> comparison);

		/// <summary>
		/// Conversion overloads keep the filter and ordering parameters of GetAllActive and put the
		/// converter last. Ordering is typed on T, so it compares source items rather than
		/// converted results.
		/// </summary>
		IList<S> GetAllActiveAndConvert<S>(Converter<T, S> converter);

		IList<S> GetAllActiveAndConvert<S>(Predicate<T> predicate, Converter<T, S> converter);

		IList<S> GetAllActiveAndConvert<S>(Predicate<T> predicate, IComparer<T> comparer, Converter<T, S> converter);

		IList<S> GetAllActiveAndConvert<S>(Predicate<T> predicate, Comparison<T> comparison, Converter<T, S> converter);

		/// <summary>
		/// Dictionary builders take the key converter first and the value converter second. The
		/// comparer is IComparer&lt;U&gt;, so it compares derived keys, not source items.
		/// </summary>
		IDictionary<U, S> GetAllActiveDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue);

		IDictionary<U, S> GetAllActiveDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, Predicate<T> predicate);

		IDictionary<U, S> GetAllActiveDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, IComparer<U> comparer);

		IDictionary<U, S> GetAllActiveDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, Predicate<T> predicate, IComparer<U> comparer);

		/// <summary>
		/// These overloads key each entry by the reference object itself, which IRefObject declares
		/// as IEquatable&lt;T&gt; and IComparable&lt;T&gt;.
		/// </summary>
		IDictionary<T, S> GetAllActiveDictionary<S>(Converter<T, S> converterValue);

		IDictionary<T, S> GetAllActiveDictionary<S>(Converter<T, S> converterValue, Predicate<T> predicate);

		IDictionary<T, S> GetAllActiveDictionary<S>(Converter<T, S> converterValue, IComparer<T> comparer);

		IDictionary<T, S> GetAllActiveDictionary<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<T> comparer);

		/// <summary>
		/// Each entry is keyed by the item's TKey Code, and the comparer here is
		/// IComparer&lt;TKey&gt;.
		/// </summary>
		IDictionary<TKey, S> GetAllActiveDictionaryByCode<S>(Converter<T, S> converterValue);

		IDictionary<TKey, S> GetAllActiveDictionaryByCode<S>(Converter<T, S> converterValue, Predicate<T> predicate);

		IDictionary<TKey, S> GetAllActiveDictionaryByCode<S>(Converter<T, S> converterValue, IComparer<TKey> comparer);

		IDictionary<TKey, S> GetAllActiveDictionaryByCode<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<TKey> comparer);

		/// <summary>
		/// Each entry is keyed by the item's StringCode, and ordering uses an
		/// IComparer&lt;string&gt; when one is given.
		/// </summary>
		IDictionary<string, S> GetAllActiveDictionaryByStringCode<S>(Converter<T, S> converterValue);

		IDictionary<string, S> GetAllActiveDictionaryByStringCode<S>(Converter<T, S> converterValue, Predicate<T> predicate);

		IDictionary<string, S> GetAllActiveDictionaryByStringCode<S>(Converter<T, S> converterValue, IComparer<string> comparer);

		IDictionary<string, S> GetAllActiveDictionaryByStringCode<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<string> comparer);

		/// <summary>
		/// GetAllAndConvert and the GetAllDictionary overloads below mirror the GetAllActive-based
		/// overloads above parameter for parameter, drawing from GetAll instead.
		/// </summary>
		IList<S> GetAllAndConvert<S>(Converter<T, S> converter);

		IList<S> GetAllAndConvert<S>(Predicate<T> predicate, Converter<T, S> converter);

		IList<S> GetAllAndConvert<S>(Predicate<T> predicate, IComparer<T> comparer, Converter<T, S> converter);

		IList<S> GetAllAndConvert<S>(Predicate<T> predicate, Comparison<T> comparison, Converter<T, S> converter);

		IDictionary<U, S> GetAllDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue);

		IDictionary<U, S> GetAllDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, Predicate<T> predicate);

		IDictionary<U, S> GetAllDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, IComparer<U> comparer);

		IDictionary<U, S> GetAllDictionary<U, S>(Converter<T, U> converterKey, Converter<T, S> converterValue, Predicate<T> predicate, IComparer<U> comparer);

		IDictionary<T, S> GetAllDictionary<S>(Converter<T, S> converterValue);

		IDictionary<T, S> GetAllDictionary<S>(Converter<T, S> converterValue, Predicate<T> predicate);

		IDictionary<T, S> GetAllDictionary<S>(Converter<T, S> converterValue, IComparer<T> comparer);

		IDictionary<T, S> GetAllDictionary<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<T> comparer);

		IDictionary<TKey, S> GetAllDictionaryByCode<S>(Converter<T, S> converterValue);

		IDictionary<TKey, S> GetAllDictionaryByCode<S>(Converter<T, S> converterValue, Predicate<T> predicate);

		IDictionary<TKey, S> GetAllDictionaryByCode<S>(Converter<T, S> converterValue, IComparer<TKey> comparer);

		IDictionary<TKey, S> GetAllDictionaryByCode<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<TKey> comparer);

		IDictionary<string, S> GetAllDictionaryByStringCode<S>(Converter<T, S> converterValue);

		IDictionary<string, S> GetAllDictionaryByStringCode<S>(Converter<T, S> converterValue, Predicate<T> predicate);

		IDictionary<string, S> GetAllDictionaryByStringCode<S>(Converter<T, S> converterValue, IComparer<string> comparer);

		IDictionary<string, S> GetAllDictionaryByStringCode<S>(Converter<T, S> converterValue, Predicate<T> predicate, IComparer<string> comparer);

		/// <summary>
		/// Looks up an item by StringCode, the string counterpart of Get.
		/// </summary>
		T GetByStringCode(string stringCode);

		bool TryGet(TKey code, out T refObject);

		/// <summary>
		/// Accepts the code as object for callers that hold it without its static TKey type; the
		/// result still comes back as typed T.
		/// </summary>
		bool TryGet(object code, out T refObject);
	}
}
