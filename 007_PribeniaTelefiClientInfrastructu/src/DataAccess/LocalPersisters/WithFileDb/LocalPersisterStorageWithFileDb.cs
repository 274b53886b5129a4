/*
 * Stores a data stream and a metadata stream per key in one FileDB file, with an in-memory map
 * from store key to the FileDB ids of that pair. Prepare must run first: it sets the file path,
 * creates the file if missing, rebuilds the map by grouping entries named by Guid with .dat and
 * .met extensions, reads each metadata stream to learn its store key, then shrinks the file.
 * Access goes through a reader-writer lock with 250 ms timeouts: a timed-out write returns without
 * writing, and a timed-out read returns false.
 */
using Pribenia.Telefi.Client.Infrastructure.IO;
using Numeria.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithFileDb
{
	internal class LocalPersisterStorageWithFileDb
	{
		#region Properties

		private FileInfo FullFilePath { get; set; }

		#endregion

		#region Fields

		private static readonly global::Common.Logging.ILog Logger = global::Common.Logging.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Maps each store key to its entry's Guid name and current FileDB ids; filled by Prepare
		/// and PersistEntry, emptied by Clear.
		/// </summary>
		private readonly Dictionary<string, EntryInfoCustom> NameInStorageByStoreKey = new Dictionary<string, EntryInfoCustom>();

		private readonly ReaderWriterLockSlim ReaderWriterLockSlim = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

		#endregion

		#region Methods

		public void Clear()
		{
			if (!ReaderWriterLockSlim.TryEnterWriteLock(250)) return;
			try
			{
				// Recreating the file as empty drops every stored stream, so the map is cleared to
				// match.
				FileDB.CreateEmptyFile(FullFilePath.FullName);
				NameInStorageByStoreKey.Clear();
			}
			finally
			{
				ReaderWriterLockSlim.ExitWriteLock();

			}
		}

		public void Dispose()
		{
		}

		public void PersistEntry(string storeKey, Stream dataStream, Stream metadataStream)
		{
			if (!ReaderWriterLockSlim.TryEnterWriteLock(250)) return;
			try
			{
				if (!NameInStorageByStoreKey.TryGetValue(storeKey, out var entryInfoCustom))
				{
					// A new key gets a fresh Guid for its file names; the empty ids mark that it
					// has no old streams to delete.
					NameInStorageByStoreKey[storeKey] = entryInfoCustom = new EntryInfoCustom() { Id = Guid.NewGuid(), DataId = Guid.Empty, MetadataId = Guid.Empty };
				}

				using (var fileDb = new FileDB(FullFilePath.FullName, FileAccess.ReadWrite))
				{
					var oldDataId = entryInfoCustom.DataId;
					var oldMetadataId = entryInfoCustom.MetadataId;

					// Each write for a key reuses the same file name, so the old copies are found
					// and deleted by their saved ids, not by name.
					var dataFilenameInStorage = entryInfoCustom.GetFilenameInStorageForData();
					var newDataEntryInfo = fileDb.Store(dataFilenameInStorage, dataStream);

					var metadataFilenameInStorage = entryInfoCustom.GetFilenameInStorageForMetadata();
					var newMetadataEntryInfo = fileDb.Store(metadataFilenameInStorage, metadataStream);

					// The map is pointed at the new streams before the old ids are deleted.
					entryInfoCustom.DataId = newDataEntryInfo.ID;
					entryInfoCustom.MetadataId = newMetadataEntryInfo.ID;

					//Cleaning outdated linked data
					if (oldDataId != Guid.Empty)
						fileDb.Delete(oldDataId);
					if (oldMetadataId != Guid.Empty)
						fileDb.Delete(oldMetadataId);
				}
			}
			finally
			{
				ReaderWriterLockSlim.ExitWriteLock();
			}
		}

		public void Prepare(FileInfo fullFilePath, Func<BufferPoolMemoryStream> getNewBufferPoolMemoryStream, Func<BufferPoolMemoryStream, LocalPersisterEntry> toLocalPersisterEntry)
		{
			FullFilePath = fullFilePath;

			if (!fullFilePath.Exists)
				FileDB.CreateEmptyFile(fullFilePath.FullName);

			NameInStorageByStoreKey.Clear();
			using (var fileDb = new FileDB(FullFilePath.FullName, FileAccess.Read))
			{
				var entryInfoCustomsById = new Dictionary<Guid, EntryInfoCustom>();
				foreach (var entryInfo in fileDb.ListFiles())
				{
					var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(entryInfo.FileName);
					var filenameExtension = Path.GetExtension(entryInfo.FileName);

					// The file name must parse as a Guid; new Guid throws FormatException for any
					// other name.
					var id = new Guid(fileNameWithoutExtension);

					if (!entryInfoCustomsById.TryGetValue(id, out var entryInfoCustom))
					{
						entryInfoCustomsById[id] = entryInfoCustom = new EntryInfoCustom() { Id = id, MetadataId = Guid.Empty, DataId = Guid.Empty };
					}

					switch (filenameExtension)
					{
						case ".dat":
							entryInfoCustom.DataId = entryInfo.ID;
							break;
						case ".met":
							entryInfoCustom.MetadataId = entryInfo.ID;
							break;
						// An entry with another extension still creates a group for its Guid but
						// sets neither id.
						default:
							break;
					}
				}

				foreach (var entryInfoCustom in entryInfoCustomsById.Values)
				{
					LocalPersisterEntry localPersisterEntry = null;
					using (var ms = getNewBufferPoolMemoryStream())
					{
						fileDb.Read(entryInfoCustom.MetadataId, ms);
						localPersisterEntry = toLocalPersisterEntry(ms.GetNewStreamFromBuffer());
					}

					// Groups whose metadata converts to null or has no store key stay out of the
					// map; if two groups carry the same store key, the one enumerated later wins.
					if (localPersisterEntry != null
						&& !string.IsNullOrEmpty(localPersisterEntry.StoreKey))
						NameInStorageByStoreKey[localPersisterEntry.StoreKey] = entryInfoCustom;
				}

				fileDb.Shrink();
			}
		}

		public bool TryReadEntryData(string storeKey, BufferPoolMemoryStream output)
		{
			return TryReadEntry(storeKey
				, e => e.DataId
				, output);
		}

		public bool TryReadEntryMetadata(string storeKey, BufferPoolMemoryStream output)
		{
			return TryReadEntry(storeKey
				, e => e.MetadataId
				, output);
		}

		/// <summary>
		/// Under a read lock, looks up the key, picks the data or metadata id through the selector
		/// and copies that stream into output. Returns false on lock timeout or an unknown key.
		/// </summary>
		private bool TryReadEntry(string storeKey, Func<EntryInfoCustom, Guid> getStorageId, BufferPoolMemoryStream output)
		{
			if (!ReaderWriterLockSlim.TryEnterReadLock(250)) return false;
			try
			{
				if (!NameInStorageByStoreKey.TryGetValue(storeKey, out var entryInfoCustom)) return false;

				var storageId = getStorageId(entryInfoCustom);
				using (var fileDb = new FileDB(FullFilePath.FullName, FileAccess.Read))
				{
					fileDb.Read(storageId, output);
				}

				return true;
			}
			finally
			{
				ReaderWriterLockSlim.ExitReadLock();
			}
		}

		#endregion

		#region Class(es)

		/// <summary>
		/// Names one stored pair by Id and tracks the FileDB ids of its current data and metadata
		/// streams; Guid.Empty means no stream yet.
		/// </summary>
		private class EntryInfoCustom
		{
			public Guid DataId { get; set; }
			public Guid Id { get; set; }
			public Guid MetadataId { get; set; }

			public string GetFilenameInStorageForData()
			{
				// The N format writes the Guid as 32 hex digits with no hyphens, which Prepare
				// turns back into the same Guid with new Guid.
				return string.Format("{0:N}.dat", Id);
			}

			public string GetFilenameInStorageForMetadata()
			{
				return string.Format("{0:N}.met", Id);
			}
		}

		#endregion
	}
}
