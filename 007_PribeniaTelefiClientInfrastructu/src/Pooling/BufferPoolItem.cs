/*
 * Holds one byte array handed out by a pool and gives it back to that pool when disposed. Dispose
 * returns the buffer through the pool's Return before clearing its references, so a second Dispose
 * does nothing and the size properties report -1 from then on.
 */
using System;

namespace Pribenia.Telefi.Client.Infrastructure.Pooling
{
    public sealed class BufferPoolItem : IDisposable
    {
        #region Constants and Variables

        private BufferPool _bufferPool;
        private Byte[] _buffer;
        private Boolean _isDisposed;

        #endregion Constants and Variables

        #region Constructors

        internal BufferPoolItem(BufferPool bufferPool, Byte[] buffer)
        {
            _bufferPool = bufferPool;
            _buffer = buffer;
        }

        #endregion Constructors

        #region Properties

        public Byte[] Buffer
        {
            get
            {
                return _buffer;
            }
        }

        public Int64 BufferLongSize
        {
            get
            {
                if (_buffer == null)
                {
                    // -1 stands for having no buffer, which is the state after Dispose has run.
                    return -1;
                }
                return _buffer.Length;
            }
        }

        public Int32 BufferSize
        {
            get
            {
                if (_buffer == null)
                {
                    return -1;
                }
                return _buffer.Length;
            }
        }

        #endregion Properties

        #region Public Methods

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(Boolean disposing)
        {
            if (_isDisposed)
            {
                //buffer already returned
                return;
            }

            if (disposing)
            {
                if (_bufferPool != null)
                {
                    // Return is called before the buffer is cleared because the pool reads Buffer
                    // and BufferSize from this item, and a negative size makes it throw.
                    _bufferPool.Return(this);
                    _bufferPool = null;
                }

                _buffer = null;
            }

            _isDisposed = true;
        }

        #endregion Public Methods

    }
}
