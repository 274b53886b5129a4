/*
 * Implements a seekable Stream over a byte array leased from a BufferPool. Length and Position are
 * kept in fields, while capacity is whatever the current BufferPoolItem offers. Writes past Length
 * go through SetLength and SetCapacity, which swap in a larger item when needed and dispose the
 * old one. Disposing the stream disposes its item. GetNewStreamFromBuffer copies the content into
 * a fresh item and wraps it in a read-only, non-expandable stream built by the private
 * constructor.
 */
using Pribenia.Telefi.Client.Infrastructure.Pooling;

using System;
using System.IO;

namespace Pribenia.Telefi.Client.Infrastructure.IO
{
    public class BufferPoolMemoryStream : Stream
    {
        /// <summary>
        /// The item in use, replaced by SetCapacity and set to null on Dispose; after that every
        /// member calling CheckIfDisposed throws ObjectDisposedException.
        /// </summary>
        private BufferPoolItem   _bufferPoolItem;
        private readonly Boolean _canWrite;
        private          Boolean _disposed;
        private          Int64   _length;
        private          Int64   _position;

        private readonly Boolean Visible;

        public BufferPoolMemoryStream(BufferPool bufferPool, Int32 capacity) : this(bufferPool, 0, capacity, true, false)
        {
        }

        public BufferPoolMemoryStream(BufferPool bufferPool) : this(bufferPool, 0, 1024 * 4, true, false)
        {
        }

        public BufferPoolMemoryStream(BufferPool bufferPool, Boolean writable) : this(bufferPool, 0, 1024 * 4, writable, false)
        {
        }

        public BufferPoolMemoryStream(BufferPool bufferPool, Int32 index, Int32 count) : this(bufferPool, index, count, true, false)
        {
        }

        public BufferPoolMemoryStream(BufferPool bufferPool, Int32 index, Int32 count, Boolean writable) : this(bufferPool, index, count, writable, false)
        {
        }

        /// <summary>
        /// count is the capacity asked of the pool; Length starts at zero, so a new stream reads
        /// nothing until written to.
        /// </summary>
        public BufferPoolMemoryStream(BufferPool bufferPool, Int32 index, Int32 count, Boolean writable, Boolean publiclyVisible)
        {
            if (bufferPool == null) throw new ArgumentNullException("bufferPool");
            if (index < 0) throw new ArgumentOutOfRangeException("index", "index is negative");
            if (count < 0) throw new ArgumentOutOfRangeException("count", "count is negative");

            BufferPool = bufferPool;
            _bufferPoolItem = bufferPool.Take(count);
            _canWrite = writable;
            Visible = publiclyVisible;

            Position = 0;
        }

        /// <summary>
        /// True for streams from the public constructors; only the private constructor clears it,
        /// so only copies from GetNewStreamFromBuffer refuse to grow.
        /// </summary>
        private readonly Boolean Expandable = true;

        /// <summary>
        /// Wraps an item already holding length bytes: read-only, fixed capacity, positioned at the
        /// start.
        /// </summary>
        private BufferPoolMemoryStream(BufferPool bufferPool, BufferPoolItem bufferPoolItem, Int64 length, Boolean publiclyVisible)
        {
            if (bufferPool == null) throw new ArgumentNullException("bufferPool");
            if (bufferPoolItem == null) throw new ArgumentNullException("bufferPoolItem");

            
            BufferPool = bufferPool;
            _bufferPoolItem = bufferPoolItem;
            _length = length;
            Visible = publiclyVisible;
            _canWrite = false;
            Expandable = false;

            Position = 0;
        }


        #region Properties

        public BufferPool BufferPool { get; private set; }

        public override Boolean CanRead
        {
            get { return !_disposed; }
        }

        public override Boolean CanSeek
        {
            get { return !_disposed; }
        }

        public override Boolean CanWrite
        {
            get { return !_disposed && _canWrite; }
        }

        public Int32 Capacity
        {
            get
            {
                CheckIfDisposed();

                return _bufferPoolItem.BufferSize;
            }
            set
            {
                CheckIfDisposed();
                // Rejects a capacity below Length; a smaller nonzero value at or above Length is
                // passed on, but SetCapacity keeps the current item for it.
                if (value < 0 || value < Length) throw new ArgumentOutOfRangeException("value", "capacity cannot be negative or smaller than length of stream.");

                SetCapacity(value);
            }
        }

        public override Int64 Length
        {
            get
            {
                CheckIfDisposed();

                return _length;
            }
        }

        public override Int64 Position
        {
            get
            {
                CheckIfDisposed();

                return _position;
            }

            set
            {
                CheckIfDisposed();
                // There is no range check here; a Position beyond Length makes reads return 0 or
                // -1 until a write extends the stream.
                _position = value;
            }
        }

        #endregion

        #region An IDisposable Implementation

        /// <summary>
        /// A second call returns at once; the item is disposed only on the disposing path.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (_disposed) return;

            if (disposing)
            {
                if (_bufferPoolItem != null)
                {
                    _bufferPoolItem.Dispose();
                    _bufferPoolItem = null;
                }
            }

            _disposed = true;
        }

        #endregion

        #region A Stream Implementation

        public override void Flush()
        {
        }

        public virtual Byte[] GetBuffer()
        {
            if (!Visible) throw new UnauthorizedAccessException();

            Byte[] poolBuffer = _bufferPoolItem.Buffer;
            // Returns a copy of the full capacity, bytes past Length included, so changes to it
            // never reach the stream.
            Byte[] copy = new Byte[Capacity];

            Buffer.BlockCopy(poolBuffer, 0, copy, 0, copy.Length);

            return copy;
        }

        public BufferPoolMemoryStream GetNewStreamFromBuffer()
        {
            Byte[] buffer = _bufferPoolItem.Buffer;
            Int32 length = (Int32) Length;
            // The new item is asked for the current buffer's length, but only Length bytes are
            // copied into it.
            BufferPoolItem item = BufferPool.Take(buffer.Length);
            Byte[] newBuffer = item.Buffer;

            Buffer.BlockCopy(buffer, 0, newBuffer, 0, length);

            return new BufferPoolMemoryStream(BufferPool, item, Length, Visible);
        }

        public override Int32 Read(Byte[] buffer, Int32 offset, Int32 count)
        {
            if (buffer == null) throw new ArgumentNullException("buffer");
            if (offset + count > buffer.Length) throw new ArgumentException("buffer too small", "buffer");
            if (offset < 0) throw new ArgumentException("offset must be >= 0", "offset");
            if (count < 0) throw new ArgumentException("count must be >= 0", "count");

            CheckIfDisposed();

            // Example: Length 10, Position 7 and count 5 read 3 bytes and leave Position at 10;
            // the next call returns 0.
            if (Position >= Length || count == 0)
                return 0;

            Int32 bytesToRead = (Int32) Math.Min(count, Length - Position);
            Byte[] buff = _bufferPoolItem.Buffer;

            Int32 start = (Int32) Position;

            Buffer.BlockCopy(buff, start, buffer, offset, bytesToRead);

            Position += bytesToRead;

            return bytesToRead;
        }

        public override Int32 ReadByte()
        {
            CheckIfDisposed();
            if (Position >= Length)
                return -1;

            Byte[] buff = _bufferPoolItem.Buffer;

            // Returns the byte widened to 0–255, so -1 stays free to mean end of stream.
            return buff[(Int32) _position++];
        }

        public override Int64 Seek(Int64 offset, SeekOrigin origin)
        {
            CheckIfDisposed();

            // The offset is checked against Int32.MaxValue before the origin is added, since
            // positions are later cast to Int32 to index the buffer.
            if (offset > Int32.MaxValue)
                throw new ArgumentOutOfRangeException("offset out of range. " + offset);

            switch (origin)
            {
                case SeekOrigin.Current:
                    offset += Position;
                    break;
                case SeekOrigin.End:
                    offset += Length;
                    break;
                default:
                    throw new ArgumentException("invalid SeekOrigin", "origin");
                // Begin returns from inside the switch; Current and End fall through to the shared
                // check below. Example: with Length 100, Seek(-10, End) gives 90, while Seek(-5,
                // Begin) throws IOException.
                case SeekOrigin.Begin:
                    if (offset < 0)
                        throw new IOException("Attempted to seek before start of PoolMemoryStream.");

                    Position = offset;

                    return Position;
            }


            if (offset < 0)
                throw new IOException("Attempted to seek before start of PoolMemoryStream.");

            Position = offset;

            return Position;
        }

        public override void SetLength(Int64 value)
        {
            // Grows the buffer first so that the new Length never exceeds Capacity, then pulls
            // Position back if the stream got shorter.
            if (!_canWrite) throw new NotSupportedException("cannot write to stream");

            SetCapacity(value);
            _length = value;

            if (Position > _length)
                Position = _length;
        }

        public virtual Byte[] ToArray()
        {
            Byte[] buffer = _bufferPoolItem.Buffer;
            // Copies exactly Length bytes into a new array; unlike GetBuffer, it ignores the
            // publiclyVisible flag.
            Byte[] outputBuffer = new Byte[Length];
            Int32 length = (Int32) Length;

            Array.Copy(buffer, 0, outputBuffer, 0, length);

            return outputBuffer;
        }

        public override void Write(Byte[] buffer, Int32 offset, Int32 count)
        {
            if (!_canWrite) throw new NotSupportedException("cannot write to stream");

            if (buffer == null) throw new ArgumentNullException("buffer");
            if (offset + count > buffer.Length) throw new ArgumentException("buffer too small", "buffer");
            if (offset < 0) throw new ArgumentException("offset must be >= 0", "offset");
            if (count < 0) throw new ArgumentException("count must be >= 0", "count");


            CheckIfDisposed();

            // The same test as Position + count > Length, written without the addition: Length 10,
            // Position 8 and count 5 give 8 > 5, so the stream is extended to 13 before the copy.
            if (Position > Length - count)
                SetLength(Position + count);

            Byte[] buff = _bufferPoolItem.Buffer;

            Int32 start = (Int32) Position;

            Buffer.BlockCopy(buffer, offset, buff, start, count);

            Position += count;
        }

        public override void WriteByte(Byte value)
        {
            if (!_canWrite) throw new NotSupportedException("cannot write to stream");

            CheckIfDisposed();

            // Writing at or past the end sets Length to one past Position.
            if (Position >= Length)
                SetLength(Position + 1L);

            Byte[] buff = _bufferPoolItem.Buffer;

            buff[(Int32) _position++] = value;
        }

        #endregion

        #region Private Methods

        private void CheckIfDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException("PoolMemoryStream");
        }

        private void SetCapacity(Int64 value)
        {
            CheckIfDisposed();

            // A read-only copy cannot grow beyond the item it was built with.
            if (!Expandable && value > Capacity)
                throw new NotSupportedException("cannot expand stream");

            if (value < 0L || value > Int32.MaxValue)
                throw new ArgumentOutOfRangeException();

            // A value of zero gives the pool item back and takes an empty one in its place.
            if (value == 0L)
            {
                if (_bufferPoolItem != null)
                {
                    _bufferPoolItem.Dispose();
                    _bufferPoolItem = BufferPool.Take(0);
                }
            }
            else if (value > Capacity)
            {
                BufferPoolItem newBufferPoolItem;
                BufferPoolItem oldBufferPoolItem = _bufferPoolItem;
                Byte[] oldBuffer = oldBufferPoolItem.Buffer;
                // Grows to at least double: with a 4096-byte buffer, a request of 5000 asks the
                // pool for 8192 bytes, and a request of 10000 asks for 10000. A request at or
                // below Capacity keeps the current item.
                Int32 newExtendedCapacity = (Int32) Math.Max(value, 2L * oldBuffer.Length);

                newBufferPoolItem = BufferPool.Take(newExtendedCapacity);

                Byte[] newBuffer = newBufferPoolItem.Buffer;
                Int32 length = (Int32) Length;

                Array.Copy(oldBuffer, 0, newBuffer, 0, length);

                _bufferPoolItem = newBufferPoolItem;

                // The old item is disposed only after its bytes are copied and the new item is in
                // place, so a failing Take leaves the stream unchanged.
                oldBufferPoolItem.Dispose();

            }
        }

        #endregion
    }
}
