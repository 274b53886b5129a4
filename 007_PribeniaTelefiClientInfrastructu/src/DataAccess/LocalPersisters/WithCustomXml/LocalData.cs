/*
 * Holds one stored record: its key, its serialized payload and when it was saved. Equality and the
 * hash code depend only on StoreKey, so records with equal keys but different data count as equal.
 */
using System;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithCustomXml
{
	internal sealed class LocalData : IEquatable<LocalData>
	{
		#region Properties

		public DateTime SaveDate { get; set; }

		public string SerializedData { get; set; }

		public string StoreKey { get; set; }
		#endregion

		#region Methods

		public override bool Equals(object other)
		{
			if (this == other) return true;
			if (other == null) return false;
			if (!typeof(LocalData).IsAssignableFrom(other.GetType())) return false;

			return Equals((LocalData)other);
		}

		public bool Equals(LocalData other)
		{
			if (this == other) return true;
			if (other == null) return false;

			return string.Equals(StoreKey, other.StoreKey);
		}

		public override int GetHashCode()
		{
			// A null key hashes to 0, which agrees with Equals, where string.Equals treats two
			// null keys as equal.
			return StoreKey?.GetHashCode() ?? 0;
		}

		#endregion
	}
}
