/*
 * Adapts a System.IO.Stream to the project's IStream, forwarding each stream member directly and
 * adding disposal notifications. Dispose raises OnDisposing before the inner stream closes and
 * OnDisposed after, telling the handler whether the stream was writable.
 */
using System;
using System.IO;

namespace Evdavex.IO
{
    /// <summary>
    /// Presents a <see cref="Stream"/> as an <see cref="IStream"/>; disposing it disposes the wrapped stream.
    /// </summary>
    public class WrappingSystemStream : IStream
    {
        private readonly Stream stream;

        public WrappingSystemStream(Stream stream)
        {
            this.stream = stream;
        }

        public event Action<IStream> OnDisposing;
        public event ProxyStreamDisposedHandler OnDisposed;

        public bool CanRead { get { return stream.CanRead; } }
        public bool CanSeek { get { return stream.CanSeek; } }
        public bool CanWrite { get { return stream.CanWrite; } }
        public long Length { get { return stream.Length; } }
        public long Position { get { return stream.Position; } set { stream.Position = value; } }

        public long Seek(long offset, SeekOrigin origin) { return stream.Seek(offset, origin); }
        public int Read(byte[] buffer, int offset, int count) { return stream.Read(buffer, offset, count); }
        public void Write(byte[] buffer, int offset, int count) { stream.Write(buffer, offset, count); }
        public void Flush() { stream.Flush(); }
        public void SetLength(long value) { stream.SetLength(value); }

        public void CopyTo(IStream toStream, int bufferSize)
        {
            // Wraps the target back into a Stream so the library copy loop can write to it. That
            // wrapper is never disposed, so the target stays open.
            stream.CopyTo(new WrappingIStream(toStream), bufferSize);
        }

        public void Dispose()
        {
            // Read before disposal because CanWrite reports false once a standard stream is
            // closed, so OnDisposed still learns the original access.
            bool writeAccess = stream.CanWrite;
            if (OnDisposing != null)
            {
                OnDisposing(this);
            }
            stream.Dispose();
            if (OnDisposed != null)
            {
                OnDisposed(this, writeAccess);
            }
        }
    }
}
