using System;
using System.ServiceModel.Channels;

namespace Pribenia.Telefi.Client.Infrastructure.Pooling
{
    /// <summary>
    /// Wraps a WCF BufferManager; buffers are handed out as BufferPoolItem so disposing the item
    /// returns the buffer.
    /// </summary>
    public sealed class BufferPool
    {
        #region Constants and Variables

        /// <summary>
        /// Shared pool of 20971520 bytes, that is 20 MiB, in total, with the maximum buffer size
        /// set to 4.
        /// </summary>
        private static readonly BufferPool DefaultInternal = new BufferPool(20971520, 4);
        private readonly BufferManager BufferManager;
        private readonly Int32 MaxBufferSize;

        #endregion Constants and Variables

        #region Constructors

        /// <summary>
        /// The second argument is the maximum size of a single buffer in bytes, not a count.
        /// </summary>
        public BufferPool(Int64 maxBufferPoolSize, Int32 maxBufferSize = 4)
        {
            BufferManager = BufferManager.CreateBufferManager(maxBufferPoolSize, maxBufferSize);
            MaxBufferSize = maxBufferSize;
        }

        #endregion Constructors

        #region Properties

        public static BufferPool Default
        {
            get
            {
                return DefaultInternal;
            }
        }

        #endregion Properties

        #region Public Methods

        public void Return(BufferPoolItem bufferPoolItem)
        {
            if (bufferPoolItem == null)
            {
                throw new ArgumentNullException(nameof(bufferPoolItem));
            }

            // BufferSize is -1 once the item's buffer is cleared, which marks it as already
            // returned.
            if (bufferPoolItem.BufferSize < 0)
            {
                throw new ArgumentException("buffer already disposed", nameof(bufferPoolItem));
            }

            Byte[] buffer = bufferPoolItem.Buffer;
            // A buffer larger than MaxBufferSize was never pooled (see Take): it is left to the GC.
            if (buffer != null && buffer.Length <= MaxBufferSize)
            {
                BufferManager.ReturnBuffer(buffer);
            }
        }

        /// <summary>
        /// The buffer returned by the manager can be larger than the requested size.
        /// </summary>
        public BufferPoolItem Take(Int32 bufferSize)
        {
            // As the .NET Framework buffer manager does, a buffer larger than the pooled size is
            // allocated outside the pool; some runtimes (Mono) refuse such a size instead.
            Byte[] buffer = bufferSize > MaxBufferSize ? new Byte[bufferSize] : BufferManager.TakeBuffer(bufferSize);
            return new BufferPoolItem(this, buffer);
        }

        #endregion Public Methods
    }
}
