using System;
using System.ComponentModel;
using System.IO;

namespace Evdavex.Client.Common.Service.FileTransfer.Transfers
{
    /// <summary>
    /// Read-through wrapper around a transfer's content that reports the share of the given
    /// length read so far; the user state of each report is the transfer id.
    /// </summary>
    public class ContentStream : Stream
    {
        private readonly Stream stream;
        private readonly Guid id;
        private readonly long length;

        public ContentStream(Stream stream, Guid id, long length)
        {
            this.stream = stream;
            this.id = id;
            this.length = length;
        }

        public event EventHandler<ProgressChangedEventArgs> ProgressHandler;

        public override bool CanRead => stream.CanRead;

        public override bool CanSeek => false;

        public override bool CanWrite => false;

        public override long Length => length;

        /// <summary>
        /// Bytes read so far.
        /// </summary>
        public long ReadCount { get; private set; }

        public override long Position
        {
            get { return ReadCount; }
            // Rewound by the service call's retry (EvdavexServiceInterceptionBehavior) before it sends again.
            set { stream.Position = value; ReadCount = value; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = stream.Read(buffer, offset, count);
            ReadCount += read;

            var handler = ProgressHandler;
            if (read > 0 && handler != null)
            {
                int percentage = length > 0 ? (int)Math.Min(100, ReadCount * 100 / length) : 0;
                handler(this, new ProgressChangedEventArgs(percentage, id));
            }

            return read;
        }

        public override void Flush()
        {
            stream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                stream.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
