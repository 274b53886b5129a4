#region

using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;

#endregion

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
	/// <summary>
	/// Common base of the typed data loaders, so a loader can be handled without its type arguments.
	/// </summary>
	public interface IRefObjectDataLoader
	{
	}

	public interface IRefObjectDataLoader<TKey, TValue, T> :
		IRefObjectDataLoader
		where TKey : IComparable
		where T : IRefObject<TKey, TValue, T>
	{
		/// <summary>
		/// Supplies the entries used to fill a container of this entry type.
		/// </summary>
		IEnumerable<T> GetData();
	}
}
