/*
 * Keeps LocalData records in memory, keyed by StoreKey. Persist creates or updates the record for
 * a key, TryGetSerializedDatas reads one back, and the LocalData property exports a snapshot or
 * replaces the whole contents.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithCustomXml
{
	internal sealed class LocalDatabase
	{
		#region Constructors

		public LocalDatabase()
		{
		}

		#endregion

		#region Properties

		public IEnumerable<LocalData> LocalData
		{
			// Returns a new array, so callers cannot change which keys the dictionary holds,
			// though the LocalData objects in it are the same instances.
			get => LocalDataInternal.Select(kvp => kvp.Value).ToArray();
			set
			{
				LocalDataInternal.Clear();
				LocalDataInternal.AddRange(l => l.StoreKey, value);
			}
		}

		#endregion

		#region Fields

		private readonly Dictionary<string, LocalData> LocalDataInternal = new Dictionary<string, LocalData>();

		#endregion

		#region Methods

		public void Clear() => LocalDataInternal.Clear();

		public void Persist(string storeKey, string serializedData, DateTime saveTime)
		{
			var localData = LocalDataInternal.GetOrAdd(storeKey, sk => new LocalData { StoreKey = sk });
			localData.SerializedData = serializedData;
			localData.SaveDate = saveTime;
		}

		public bool TryGetSerializedDatas(string storeKey, out DateTime saveDateLocal, out string serializedDatas)
		{
			saveDateLocal = default;
			serializedDatas = null;

			// A null, empty or unknown key returns false, with the outputs left at the default
			// date and null.
			if (string.IsNullOrEmpty(storeKey)
				|| !LocalDataInternal.ContainsKey(storeKey)) return false;

			var localData = LocalDataInternal[storeKey];

			saveDateLocal = localData.SaveDate;
			serializedDatas = localData.SerializedData;

			return true;
		}

		#endregion
	}
}
