using System;
using System.IO;

namespace Evdavex.IO
{
    /// <summary>
    /// Delegate for proxy stream disposed event
    /// </summary>
    /// <param name="sender">Sender instance</param>
    /// <param name="writeAccess">Determines whether a write access exists</param>
    public delegate void ProxyStreamDisposedHandler(IStream sender, bool writeAccess);

    /// <summary>
    /// Proxy interface for stream type
    /// </summary>
    public interface IStream : IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether this instance can read.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can read; otherwise, <c>false</c>.
        /// </value>
        bool CanRead { get; }

        /// <summary>
        /// Gets a value indicating whether this instance can seek.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can seek; otherwise, <c>false</c>.
        /// </value>
        bool CanSeek { get; }
       
        /// <summary>
        /// Gets a value indicating whether this instance can write.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can write; otherwise, <c>false</c>.
        /// </value>
        bool CanWrite { get; }
       
        /// <summary>
        /// Gets the length of the stream.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        long Length { get; }

        /// <summary>
        /// Gets or sets the position of the stream.
        /// </summary>
        /// <value>
        /// The position.
        /// </value>
        long Position { get; set; }

        /// <summary>
        /// Sets the position of the stream. See <see cref="Stream.Seek"/>
        /// </summary>
        /// <param name="offset">See <see cref="Stream.Seek"/></param>
        /// <param name="origin">See <see cref="Stream.Seek"/></param>
        /// <returns>See <see cref="Stream.Seek"/></returns>
        long Seek(long offset, SeekOrigin origin);

        /// <summary>
        /// Reads a byte array from a stream. See <see cref="Stream.Read"/>
        /// </summary>
        /// <param name="buffer">See <see cref="Stream.Read"/></param>
        /// <param name="offset">See <see cref="Stream.Read"/></param>
        /// <param name="count">See <see cref="Stream.Read"/></param>
        /// <returns>See <see cref="Stream.Read"/></returns>
        int Read(byte[] buffer, int offset, int count);

        /// <summary>
        /// Writes a byte array to a stream. See <see cref="Stream.Write"/>
        /// </summary>
        /// <param name="buffer">See <see cref="Stream.Write"/></param>
        /// <param name="offset">See <see cref="Stream.Write"/></param>
        /// <param name="count">See <see cref="Stream.Write"/></param>
        void Write(byte[] buffer, int offset, int count);

        /// <summary>
        /// Flushes the buffer of the stream. See <see cref="Stream.Flush"/>
        /// </summary>
        void Flush();

        /// <summary>
        /// Sets the length of the stream. See <see cref="Stream.SetLength"/>
        /// </summary>
        /// <param name="value">See <see cref="Stream.SetLength"/></param>
        void SetLength(long value);

        /// <summary>
        /// Copies the stream to another stream. See <see cref="Stream.CopyTo"/>
        /// </summary>
        /// <param name="toStream">See <see cref="Stream.CopyTo"/></param>
        /// <param name="bufferSize">See <see cref="Stream.CopyTo"/></param>
        void CopyTo(IStream toStream, int bufferSize);

        /// <summary>
        /// Fired when stream is disposing intern dropout
        /// </summary>
        event Action<IStream> OnDisposing;

        /// <summary>
        /// Fired when stream is disposed
        /// </summary>
        event ProxyStreamDisposedHandler OnDisposed;
    }
}
