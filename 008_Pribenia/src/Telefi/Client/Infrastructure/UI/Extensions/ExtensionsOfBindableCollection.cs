/*
 * Extension helpers for Caliburn's BindableCollection that find the first index matching a
 * predicate, project a sequence into a new collection, and sort a collection in place by its
 * natural order.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Extensions
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Caliburn.PresentationFramework;

	public static class ExtensionsOfBindableCollection
	{
		/// <summary>
		/// Scans from index 0 and returns the first match, so with duplicate matches the lowest
		/// index wins. A null collection gives -1 instead of throwing.
		/// </summary>
		public static int IndexOf<T>(this BindableCollection<T> collection, Func<T, bool> predicate)
		{
			if (collection == null)
				return -1;
			if (predicate == null)
				throw new ArgumentNullException("predicate");

			var collectionCount = collection.Count;

			for (var i = 0; i < collectionCount; i++)
			{
				var item = collection[i];
				if (predicate(item))
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Builds a BindableCollection from the projection of each item, in order. A null source
		/// gives an empty collection.
		/// </summary>
		public static BindableCollection<TResult> ToBindableCollection<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
		{
			if (source == null)
				return new BindableCollection<TResult>();

			return new BindableCollection<TResult>(source.Select(selector));
		}

		public static void Sort<T>(this BindableCollection<T> collection) where T : IComparable<T>
		{
			if (collection == null)
				return;
			// ToList copies the sorted items out before Clear empties the source. Equal items keep
			// their relative order because OrderBy is stable.
			var sortedCollection = collection.OrderBy(i => i).ToList();
			collection.Clear();
			collection.AddRange(sortedCollection);
		}
	}
}
