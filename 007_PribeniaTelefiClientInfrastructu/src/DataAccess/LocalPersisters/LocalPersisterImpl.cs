/*
 * Abstract base for local storage engines. It holds the clock, target file and buffer pool that
 * concrete engines share, and declares keyed persist and retrieve operations, some with a
 * reference date. A second constructor lets a new engine take over the dependencies of an existing
 * one. Together with EnumerateLocalData, which yields each entry as a serialized string with its
 * key and date, this lets data move from one engine to another.
 */
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Pooling;
using System;
using System.Collections.Generic;
using System.IO;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters
{
    public abstract class LocalPersisterImpl : IDisposable
    {
        protected readonly IApplicationDateTime ApplicationDateTime;
        protected readonly BufferPool BufferPool;
        protected readonly FileInfo FullFilePath;

        #region iDisposable
        /// <summary>
        /// Makes repeated Dispose calls do nothing after the first.
        /// </summary>
        private bool _disposed;

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Overrides should release their own resources and then call this base, so the flag gets
        /// set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Clear local data
        /// </summary>
        public abstract void Clear();

        /// <summary>
        /// Source of entries when another engine takes over this one's data.
        /// </summary>
        public abstract IEnumerable<LocalDataForMigration> EnumerateLocalData();

        public abstract void PersistLocally<T>(string storeKey, T data);

        public abstract void PersistLocally<T>(string storeKey, DateTime referenceDateTime, T data);

        public abstract T RetrieveLocally<T>(string storeKey);

        public abstract T RetrieveLocally<T>(string storeKey, DateTime referenceDateTime);

        public abstract bool TryRetrieveLocally<T>(string storeKey, out T localData);

        public abstract bool TryRetrieveLocally<T>(string storeKey, DateTime referenceDateTime, out T localData);

        /// <summary>
        /// Also returns the date stored with the entry, so the caller can judge whether it has
        /// expired.
        /// </summary>
        public abstract bool TryRetrieveLocallyWithExpiration<T>(string storeKey, out T localData, out DateTime lastUpdateDateTime);

        /// <summary>
        /// All three dependencies are required; a null argument throws before any field is set.
        /// </summary>
        protected LocalPersisterImpl(IApplicationDateTime applicationDateTime, FileInfo fullFilePath, BufferPool bufferPool)
        {
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }
            if (fullFilePath == null)
            {
                throw new ArgumentNullException("fullFilePath");
            }
            if (bufferPool == null)
            {
                throw new ArgumentNullException("bufferPool");
            }

            ApplicationDateTime = applicationDateTime;
            FullFilePath = fullFilePath;
            BufferPool = bufferPool;
        }

        /// <summary>
        /// Reuses the source engine's clock, file path and buffer pool, so both engines target the
        /// same file.
        /// </summary>
        protected LocalPersisterImpl(LocalPersisterImpl localPersisterImpl)
        {
            if (localPersisterImpl == null)
            {
                throw new ArgumentNullException("localPersisterImpl");
            }

            ApplicationDateTime = localPersisterImpl.ApplicationDateTime;
            FullFilePath = localPersisterImpl.FullFilePath;
            BufferPool = localPersisterImpl.BufferPool;
        }

        /// <summary>
        /// One stored entry in serialized form, as handed from one engine to another.
        /// </summary>
        public class LocalDataForMigration
        {
            public string StoreKey { get; set; }
            public string LocalDataSerialized { get; set; }
            public DateTime ReferenceDateTime { get; set; }
        }
    }
}
