/*
 * Stores keyed objects in one file-backed store, keeping for each key a metadata record (key,
 * reference time, save time) and a payload. Both are serialized by NetDataContractSerializer to
 * XML, Base64-encoded, and handed to LocalPersisterStorageWithFileDb. Every read first loads and
 * decodes the metadata to learn whether the key exists and, when a date is given, whether that
 * date is not later than the stored reference time. Only then is the payload read and decoded. The
 * second constructor copies another persister's contents into a temporary file and moves that file
 * over the target path.
 */
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.IO;
using Pribenia.Telefi.Client.Infrastructure.Pooling;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithFileDb
{
	public class LocalPersisterFileDb : LocalPersisterImpl
	{
		#region Fields

		private readonly LocalPersisterStorageWithFileDb LocalPersisterStorage;

		/// <summary>
		/// Guards Dispose so a second call does not dispose the storage again.
		/// </summary>
		private bool _disposed = false;

		#endregion

		#region Constructors

		public LocalPersisterFileDb(IApplicationDateTime applicationDateTime, FileInfo fullFilePath, BufferPool bufferPool)
			: base(applicationDateTime, fullFilePath, bufferPool)
		{
			LocalPersisterStorage = new LocalPersisterStorageWithFileDb();
			// Gives the storage a stream factory and the same Base64/XML decoder that this class
			// uses for metadata records.
			LocalPersisterStorage.Prepare(FullFilePath
				, () => new BufferPoolMemoryStream(bufferPool)
				, bpms => Read<LocalPersisterEntry>(bpms));
		}

		public LocalPersisterFileDb(LocalPersisterImpl localPersisterImpl)
			: base(localPersisterImpl)
		{
			LocalPersisterStorage = new LocalPersisterStorageWithFileDb();

			// The temporary file sits in the target's directory, so the later MoveTo stays within
			// one directory, and the GUID name avoids a clash with the target file.
			var temporaryFilePath = new FileInfo(Path.Combine(Path.GetDirectoryName(FullFilePath.FullName), string.Format("{0:N}.db", Guid.NewGuid())));
			LocalPersisterStorage.Prepare(temporaryFilePath
				, () => new BufferPoolMemoryStream(BufferPool)
				, bpms => Read<LocalPersisterEntry>(bpms));

			// The source's data goes into the temporary file, so the existing target file stays
			// untouched until the copy is complete.
			RestoreData(localPersisterImpl.EnumerateLocalData());

			// FileInfo.MoveTo throws when the destination exists, so the old file is removed
			// first.
			if (FullFilePath.Exists)
				FullFilePath.Delete();

			// The FileInfo was read before the file existed; Mono's MoveTo relies on that cached state.
			temporaryFilePath.Refresh();
			temporaryFilePath.MoveTo(FullFilePath.FullName);
			FullFilePath.Refresh();

			// The storage is prepared again because the file it was prepared on now lives under
			// the final name.
			LocalPersisterStorage.Prepare(FullFilePath
				, () => new BufferPoolMemoryStream(BufferPool)
				, bpms => Read<LocalPersisterEntry>(bpms));
		}

		#endregion

		#region Methods

		/// <summary>
		/// Example: a file holding exactly the six characters "FileDB" leaves the seventh byte at
		/// its initial 0, so it fails the final check, as does a missing or null file.
		/// </summary>
		public static bool IsLocalFileUnderstood(FileInfo fileInfo)
		{
			if (fileInfo == null) return false;
			if (!fileInfo.Exists) return false;

			var headerBytes = new byte[7];
			using (var fs = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.Read, headerBytes.Length))
			{
				// Any bytes the read does not fill stay zero and so fail the comparison below.
				fs.Read(headerBytes, 0, headerBytes.Length);
			}

			return (headerBytes[0] == (byte)'F') &&
				(headerBytes[1] == (byte)'i') &&
				(headerBytes[2] == (byte)'l') &&
				(headerBytes[3] == (byte)'e') &&
				(headerBytes[4] == (byte)'D') &&
				(headerBytes[5] == (byte)'B') &&
				(headerBytes[6] == 1);
		}

		private static T Read<T>(BufferPoolMemoryStream bufferPoolMemoryStream)
		{
			object data = null;

			//Actual reading
			using (var cs = new NotClosingCryptoStream(bufferPoolMemoryStream, new FromBase64Transform(), CryptoStreamMode.Read))
			{
				// This raises the nesting limit above the reader's default of 32, so deeper object
				// graphs can be decoded.
				var quotas = new XmlDictionaryReaderQuotas { MaxDepth = 256 };

				using (var reader = XmlDictionaryReader.CreateTextReader(cs, quotas))
				{
					var serializer = new NetDataContractSerializer { Binder = LocalPersisterSerializationBinder.Instance };

					data = serializer.ReadObject(reader, verifyObjectName: true);
				}
			}

			// A null result or an object of another type yields default instead of throwing.
			if (data is T result)
				return result;

			return default;
		}

		/// <summary>
		/// The caller owns the returned stream, which holds the Base64 text of the XML.
		/// </summary>
		private static BufferPoolMemoryStream Write<T>(T data, BufferPool bufferPool)
		{
			BufferPoolMemoryStream serializedNewBufferPoolMemoryStream = null;
			using (var ms = new BufferPoolMemoryStream(bufferPool))
			{
				using (var cs = new NotClosingCryptoStream(ms, new ToBase64Transform(), CryptoStreamMode.Write))
				{
					using (var writer = XmlDictionaryWriter.CreateTextWriter(cs, Encoding.UTF8, ownsStream: false))
					{
						var serializer = new NetDataContractSerializer();
						serializer.WriteObject(writer, data);
					}
					// This call is required: NotClosingCryptoStream ignores Dispose, so without it
					// the last Base64 group and its padding would never reach ms.
					cs.FlushFinalBlock();
				}

				// The copy is taken while ms is still open, because ms is disposed when this block
				// ends.
				serializedNewBufferPoolMemoryStream = ms.GetNewStreamFromBuffer();
			}

			return serializedNewBufferPoolMemoryStream;
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing && LocalPersisterStorage != null)
				{
					LocalPersisterStorage.Dispose();
				}
				_disposed = true;
			}
		}

		public override void Clear() => LocalPersisterStorage.Clear();

		public void Dispose() => Dispose(true);

		public override IEnumerable<LocalDataForMigration> EnumerateLocalData()
		{
			// Do nothing here, since the EnumerateLocalData method must only be called
			// as a source of data to migrate to a new local strage.
			yield break;
		}

		public override void PersistLocally<T>(string storeKey, T data)
		{
			var referenceDateTime = ApplicationDateTime.Now;
			PersistLocally(storeKey, referenceDateTime, data);
		}

		/// <summary>
		/// A fresh entry is built when no entry matches, including when the stored reference time
		/// is earlier than referenceDateTime. A matching entry instead gets both timestamps
		/// overwritten.
		/// </summary>
		public override void PersistLocally<T>(string storeKey, DateTime referenceDateTime, T data)
		{
			if (!TryFindEntry(storeKey, referenceDateTime, out var localPersisterEntry))
				localPersisterEntry = new LocalPersisterEntry { StoreKey = storeKey, ReferenceDateTime = referenceDateTime, SavedDateTime = ApplicationDateTime.Now };
			else
			{
				localPersisterEntry.ReferenceDateTime = referenceDateTime;
				localPersisterEntry.SavedDateTime = ApplicationDateTime.Now;
			}

			Save(localPersisterEntry, data);
		}

		public override T RetrieveLocally<T>(string storeKey)
		{
			// Only the metadata decides presence. The payload is fetched by a second, separate
			// storage read.
			if (!TryFindEntry(storeKey, out _))
				return default;

			return ReadData<T>(storeKey);
		}

		public override T RetrieveLocally<T>(string storeKey, DateTime referenceDateTime)
		{
			if (!TryFindEntry(storeKey, referenceDateTime, out _))
				return default;

			return ReadData<T>(storeKey);
		}

		public override bool TryRetrieveLocally<T>(string storeKey, out T localData)
		{
			localData = default;

			if (!TryFindEntry(storeKey, out _))
				return false;

			// This returns true even when the payload read yields default, as it does for a
			// missing payload or a type mismatch.
			localData = ReadData<T>(storeKey);
			return true;
		}

		public override bool TryRetrieveLocally<T>(string storeKey, DateTime referenceDateTime, out T localData)
		{
			localData = default;

			if (!TryFindEntry(storeKey, referenceDateTime, out var _))
				return false;

			localData = ReadData<T>(storeKey);
			return true;
		}

		public override bool TryRetrieveLocallyWithExpiration<T>(string storeKey, out T localData, out DateTime lastUpdateDateTime)
		{
			localData = default;

			if (!TryFindEntry(storeKey, out var localPersisterEntry))
			{
				// With no entry, the caller gets DateTime.MinValue as the last update time.
				lastUpdateDateTime = DateTime.MinValue;
				return false;
			}

			localData = ReadData<T>(storeKey);
			// The last update time reported to the caller is the save time, not the reference
			// time.
			lastUpdateDateTime = localPersisterEntry.SavedDateTime;
			return true;
		}

		private T ReadData<T>(string storeKey)
		{
			using (var bufferPoolMemoryStream = new BufferPoolMemoryStream(BufferPool))
			{
				if (!LocalPersisterStorage.TryReadEntryData(storeKey, bufferPoolMemoryStream))
					return default;

				// The payload is decoded from a copy of the pooled buffer, read from its start.
				return Read<T>(bufferPoolMemoryStream.GetNewStreamFromBuffer());
			}
		}

		private LocalPersisterEntry ReadMetadata(string storeKey)
		{
			using (var bufferPoolMemoryStream = new BufferPoolMemoryStream(BufferPool))
			{
				if (!LocalPersisterStorage.TryReadEntryMetadata(storeKey, bufferPoolMemoryStream))
					return null;

				return Read<LocalPersisterEntry>(bufferPoolMemoryStream.GetNewStreamFromBuffer());
			}
		}

		private void RestoreData(IEnumerable<LocalDataForMigration> localDataToRestore)
		{
			if (localDataToRestore == null) return;

			foreach (var localDataToRestoreElement in localDataToRestore)
			{
				// The save time becomes the migration time, because only the key and reference
				// time are carried over from the source.
				var localPersisterEntry = new LocalPersisterEntry { StoreKey = localDataToRestoreElement.StoreKey, ReferenceDateTime = localDataToRestoreElement.ReferenceDateTime, SavedDateTime = ApplicationDateTime.Now };

				var serializedNewBufferPoolMemoryStreamForMetaData = Write(localPersisterEntry, BufferPool);

				BufferPoolMemoryStream serializedNewBufferPoolMemoryStreamForData = null;
				var initialCapacity = localDataToRestoreElement.LocalDataSerialized.Length * 4; //We multiply by four to take into account the crypto transformation from byte[] to Base64 string.
				using (var ms = new BufferPoolMemoryStream(BufferPool, initialCapacity))
				{
					using (var sw = new NotClosingStreamWriter(ms))
					{
						// The payload is written as-is through a StreamWriter rather than through
						// Write. ReadData will later Base64-decode and deserialize it like any
						// other entry.
						sw.Write(localDataToRestoreElement.LocalDataSerialized);
						// This flush is needed because NotClosingStreamWriter ignores Dispose, so
						// nothing would reach ms otherwise.
						sw.Flush();
					}

					serializedNewBufferPoolMemoryStreamForData = ms.GetNewStreamFromBuffer();
				}

				LocalPersisterStorage.PersistEntry(localDataToRestoreElement.StoreKey, serializedNewBufferPoolMemoryStreamForData, serializedNewBufferPoolMemoryStreamForMetaData);
			}
		}

		private void Save(LocalPersisterEntry localPersisterEntry, object data)
		{
			var serializedNewBufferPoolMemoryStreamForMetaData = Write(localPersisterEntry, BufferPool);
			var serializedNewBufferPoolMemoryStreamForData = Write(data, BufferPool);
			// The argument order is data stream first, then metadata, as in RestoreData.
			LocalPersisterStorage.PersistEntry(localPersisterEntry.StoreKey, serializedNewBufferPoolMemoryStreamForData, serializedNewBufferPoolMemoryStreamForMetaData);
		}

		private bool TryFindEntry(string storeKey, out LocalPersisterEntry localPersisterEntry)
		{
			localPersisterEntry = ReadMetadata(storeKey);
			if (localPersisterEntry == null)
				return false;

			return true;
		}

		/// <summary>
		/// Example: with a stored reference time of 10:00, a request for 09:00 finds the entry and
		/// a request for 11:00 does not.
		/// </summary>
		private bool TryFindEntry(string storeKey, DateTime referenceDateTime, out LocalPersisterEntry localPersisterEntry)
		{
			if (!TryFindEntry(storeKey, out localPersisterEntry))
			{
				localPersisterEntry = null;
				return false;
			}

			// As the XML engine: the entry serves any date up to its own, not a later one.
			if (referenceDateTime > localPersisterEntry.ReferenceDateTime)
			{
				localPersisterEntry = null;
				return false;
			}

			return true;
		}

		#endregion

		#region Class(es)

		/// <summary>
		/// This stream's Dispose does nothing, so the wrapped stream stays open for reuse. Because
		/// of that, a writer must call FlushFinalBlock itself.
		/// </summary>
		private class NotClosingCryptoStream : CryptoStream
		{
			public NotClosingCryptoStream(Stream stream, ICryptoTransform transform, CryptoStreamMode mode)
				: base(stream, transform, mode)
			{

			}

			protected override void Dispose(bool disposing)
			{
				// Do nothing.
			}
		}

		/// <summary>
		/// This writer's Dispose does nothing, so the wrapped stream stays open and any data left
		/// unflushed would be lost.
		/// </summary>
		private class NotClosingStreamWriter : StreamWriter
		{
			public NotClosingStreamWriter(Stream stream)
				: base(stream)
			{

			}

			protected override void Dispose(bool disposing)
			{
				// Do nothing.
			}
		}

		#endregion
	}
}
