/*
 * Wraps another IStream and forwards each member to it, so a subclass overrides only the virtual
 * members whose behavior it changes. The constructor hooks the wrapped stream's disposing and
 * disposed events and re-raises them with the wrapper as sender. Dispose disposes the wrapped
 * stream, then unhooks.
 */
using System;

namespace Evdavex.IO
{
    public abstract class ProxyStream : IStream
    {
        readonly IStream baseStream;

        protected ProxyStream(IStream baseStream)
        {
            this.baseStream = baseStream;
            // Because these handlers are attached at construction, the wrapper's subscribers are
            // notified even when the wrapped stream is disposed directly rather than through this
            // wrapper.
            baseStream.OnDisposing += base_OnDisposing;
            baseStream.OnDisposed += base_OnDisposed;
        }

        protected IStream BaseStream
        {
            get { return this.baseStream; }
        }

        public event ProxyStreamDisposedHandler OnDisposed;
        public event Action<IStream> OnDisposing;

        public virtual bool CanRead
        {
            get { return BaseStream.CanRead; }
        }

        public virtual bool CanSeek
        {
            get { return BaseStream.CanSeek; }
        }

        public virtual bool CanWrite
        {
            get { return BaseStream.CanWrite; }
        }

        public virtual long Length
        {
            get { return BaseStream.Length; }
        }

        public virtual long Position
        {
            get { return BaseStream.Position; }
            set { BaseStream.Position = value; }
        }

        public virtual int Read(byte[] buffer, int offset, int count)
        {
            return BaseStream.Read(buffer, offset, count);
        }

        public virtual long Seek(long offset, System.IO.SeekOrigin origin)
        {
            return BaseStream.Seek(offset, origin);
        }

        public virtual void Write(byte[] buffer, int offset, int count)
        {
            BaseStream.Write(buffer, offset, count);
        }

        public virtual void Flush()
        {
            BaseStream.Flush();
        }

        public virtual void SetLength(long value)
        {
            BaseStream.SetLength(value);
        }

        /// <summary>
        /// This goes straight to the wrapped stream, so a subclass that overrides Read does not
        /// change what CopyTo copies unless it overrides CopyTo as well.
        /// </summary>
        public virtual void CopyTo(IStream toStream, int bufferSize)
        {
            BaseStream.CopyTo(toStream, bufferSize);
        }

        private void base_OnDisposed(IStream stream, Boolean wasGarbageCollected)
        {
            if (this.OnDisposed != null)
            {
                // Sends this rather than the incoming stream, so subscribers see the wrapper; the
                // garbage-collection flag passes through unchanged.
                this.OnDisposed(this, wasGarbageCollected);
            }
        }

        private void base_OnDisposing(IStream stream)
        {
            if (this.OnDisposing != null)
            {
                this.OnDisposing(this);
            }
        }

        public virtual void Dispose()
        {
            // Disposing before unhooking lets the wrapped stream's disposing and disposed events
            // still reach this wrapper's subscribers. Unhooking afterwards removes the wrapped
            // stream's references to this object.
            BaseStream.Dispose();
            BaseStream.OnDisposing -= base_OnDisposing;
            BaseStream.OnDisposed -= base_OnDisposed;
        }
    }
}
