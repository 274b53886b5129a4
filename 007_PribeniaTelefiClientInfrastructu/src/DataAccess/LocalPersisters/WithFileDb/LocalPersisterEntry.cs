/*
 * Data-contract metadata kept with each stored entry; the file storage reads its StoreKey back to
 * rebuild its key index.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithFileDb
{
	[DataContract]
	internal class LocalPersisterEntry
	{
		[DataMember]
		public DateTime ReferenceDateTime { get; set; }

		[DataMember]
		public DateTime SavedDateTime { get; set; }

		[DataMember]
		public string StoreKey { get; set; }
	}
}
