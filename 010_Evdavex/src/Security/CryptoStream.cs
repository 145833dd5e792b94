using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evdavex.DataStorage;
using Evdavex.IO;

namespace Evdavex.Security
{
    /// <summary>
    ///     Implements a stream that encrypts or decrypts data in read or write mode.
    /// </summary>
    public class CryptoStream : ProxyStream
    {
        /// <summary>
        /// Header, scope, mode and read block size are fixed in the constructor; only the position
        /// and the pending buffers change afterwards.
        /// </summary>
        private readonly IEncryptionService _encryptionService;
        private readonly IEncryptionScope _encryptionScope;
        private readonly ReadWriteMode _readWriteMode;
        private readonly CryptoHeader _cryptoStreamHeader;
        private readonly int _encryptedReadBlockSize;

        private long _position;
        private byte[] _internalReadBuffer;
        private const int SaltLengthInBytes = 16;
        public const uint DefaultBlockSizeForEncryptionInBytes = 65536;

        /// <summary>
        /// Defines a list of byte arrays (blocks) containing the data to encrypt or decrypt
        /// </summary>
        private readonly LinkedList<byte[]> _blocks = new LinkedList<byte[]>();

        /// <summary>
        /// Instantiates a new <see cref="CryptoStream"/>.
        /// </summary>
        /// <param name="baseStream">
        /// The <see cref="IStream"/> from which to read or write the encrypted data.
        /// </param>
        /// <param name="encryptionService">
        /// The <see cref="IEncryptionService"/> for encryption/decryption.
        /// </param>
        /// <param name="encryptionScope">
        /// The <see cref="IEncryptionScope"/> to use for encryption/decryption.
        /// </param>
        /// <param name="randomGeneratorService">
        /// The <see cref="IRandomGeneratorService"/> for random byte generation.
        /// </param>
        /// <param name="readWriteMode">
        /// The <see cref="ReadWriteMode"/> defining whether data is decrypted or encrypted.
        /// </param>
        public CryptoStream(IStream baseStream, IEncryptionService encryptionService, IEncryptionScope encryptionScope, IRandomGeneratorService randomGeneratorService, ReadWriteMode readWriteMode)
            : base(baseStream)
        {
            _encryptionService = encryptionService;
            _readWriteMode = readWriteMode;

            switch (readWriteMode)
            {
                case ReadWriteMode.Read:
                    // In Read mode the header is read from the start of the base stream, so the
                    // base stream must be positioned at the header when this stream is
                    // constructed.
                    _cryptoStreamHeader = CryptoHeader.FromStream(baseStream);
                    break;
                case ReadWriteMode.Write:
                    // In Write mode a fresh random salt is generated and the header is written
                    // before any data, so every encrypted stream begins with its own salt.
                    _cryptoStreamHeader = CryptoHeader.Create(SaltLengthInBytes, randomGeneratorService.GenerateBytes(SaltLengthInBytes), DefaultBlockSizeForEncryptionInBytes, _encryptionService.CryptographyAlgorithmType);
                    _cryptoStreamHeader.ToStream(baseStream);
                    break;
                default:
                    throw new NotSupportedException(string.Format("ReadWriteMode \"{0}\" is not supported", readWriteMode));
            }

            // The scope is derived from the header salt only when the header asks for key
            // derivation; otherwise the given scope is used unchanged.
            if (_cryptoStreamHeader.UseKeyDerivation > 0)
            {
                _encryptionScope = encryptionScope.Derive(_cryptoStreamHeader.SaltBytes);
            }
            else
            {
                _encryptionScope = encryptionScope;
            }

            // Each plaintext block of BlockSize bytes becomes one encrypted record of this length,
            // so Read can take exactly one record per call to the base stream.
            _encryptedReadBlockSize = _encryptionService.GetEncryptedLength(Convert.ToInt32(_cryptoStreamHeader.BlockSize));
        }

        /// <summary>
        ///     Gets a value if seeking is supported by the stream.
        ///     Specifically after a stream of a ReadWriteMode.Read was encrypted, it is not possible to seek.
        /// </summary>
        public override bool CanSeek
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        ///     Gets a value if reading from the stream is supported.
        /// </summary>
        public override bool CanRead
        {
            get
            {
                return _readWriteMode == ReadWriteMode.Read;
            }
        }

        /// <summary>
        ///     Gets a value if writing to the stream is supported.
        /// </summary>
        public override bool CanWrite
        {
            get
            {
                return _readWriteMode == ReadWriteMode.Write;
            }
        }

        /// <summary>
        /// Gets or sets the position within the current stream.
        /// </summary>
        public override long Position
        {
            get
            {
                return _position;
            }
            set
            {
                throw new NotSupportedException("CryptoStream does not support this function");
            }
        }

        /// <summary>
        ///     Gets the read/written length in bytes in ReadWriteMode.Write mode.
        /// </summary>
        public override long Length
        {
            get
            {
                if (_readWriteMode == ReadWriteMode.Write)
                {
                    // In Write mode the position is the count of plaintext bytes accepted, which
                    // may be larger than what has reached the base stream while data is still
                    // buffered.
                    return Position;
                }
                throw new NotSupportedException("CryptoStream does not support this function");
            }
        }

        /// <summary>
        ///     Encrypts and writes a sequence of specified bytes to the current stream.
        ///     The stream must be in Write mode. 
        /// </summary>
        /// <param name="buffer">An array of bytes to encrypt and write.</param>
        /// <param name="offset">The zero-based offset in buffer at which to begin copying bytes for encryption.</param>
        /// <param name="count">The number of bytes to be written.</param>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!CanWrite)
            {
                throw new NotSupportedException(string.Format("CryptoStream does not support this function when initialized with ReadWriteMode {0}", _readWriteMode));
            }

            // The caller's bytes are copied, so the caller may reuse its buffer as soon as Write
            // returns.
            byte[] block = new byte[count];
            Buffer.BlockCopy(buffer, offset, block, 0, count);
            
            _blocks.AddLast(block);

            _position +=  block.Length;

            // Data is only encrypted once more than one block is pending, so a small write may
            // produce no output until later writes or Dispose.
            TryEncryptAndWriteBuffer();
        }

        /// <summary>
        ///   Tries to encrypt and writes internal buffer containing data to be written
        /// </summary>
        /// <param name="keepRemaining">Indicates whether remaining buffer data smaller than the block size is kept for later instead of being encrypted and written (false on the dispose call)</param>
        private void TryEncryptAndWriteBuffer(bool keepRemaining = true)
        {
            // With keepRemaining the loop stops once at most BlockSize bytes are pending, so a
            // full last block is held back until Dispose; without it every pending byte is
            // flushed, and the final chunk may be shorter than BlockSize.
            while (_blocks.Any() && (!keepRemaining || _blocks.Sum(b => b.Length) > _cryptoStreamHeader.BlockSize))
            {
                int bytesWritten = 0;
                // The chunk is sized to the smaller of the pending total and BlockSize; for
                // example, 70000 pending bytes with a 65536 block give one 65536-byte chunk and
                // leave 4464 bytes pending.
                byte[] chunk = new byte[Math.Min(_blocks.Sum(b => b.Length), _cryptoStreamHeader.BlockSize)];

                /* Prepare byte array data chunk to be encrypted from the available blocks */
                while (bytesWritten < _cryptoStreamHeader.BlockSize && _blocks.Any())
                {
                    byte[] block = _blocks.First.Value;
                    // A pending array larger than the room left in the chunk is split: its first
                    // part fills the chunk and its tail goes back to the front of the list,
                    // keeping the byte order.
                    int bytesToReadFromBlock = Math.Min(Convert.ToInt32(_cryptoStreamHeader.BlockSize) - bytesWritten, block.Length);
                    Buffer.BlockCopy(block, 0, chunk, bytesWritten, bytesToReadFromBlock);

                    /* Remove the read bytes from the block to prevent duplicate writing */
                    _blocks.RemoveFirst();

                    /* Re-add the remaining unwritten bytes to the start of the internal buffer */
                    if (bytesToReadFromBlock < block.Length)
                    {
                        int remainingBytes = block.Length - bytesToReadFromBlock;
                        byte[] remainingBytesData = new byte[remainingBytes];
                        Buffer.BlockCopy(block, bytesToReadFromBlock, remainingBytesData, 0, remainingBytes);
                        _blocks.AddFirst(remainingBytesData);
                    }

                    bytesWritten += bytesToReadFromBlock;
                }

                /* Encrypt and write data to base stream */
                byte[] encryptedData = _encryptionService.Encrypt(chunk, _encryptionScope);
                base.Write(encryptedData, 0, encryptedData.Length);
            }
        }

        /// <summary>
        /// Decrypts and reads a sequence of specified bytes to the current stream.
        /// The stream must be opened in Read mode. 
        /// </summary>
        /// <param name="buffer">The buffer to receive the read and decrypted data from the base stream.</param>
        /// <param name="offset">The zero-based offset specifying where the data shall be stored in the buffer argument and limiting where data could be read from the stream object.</param>
        /// <param name="count">The length of data to read.</param>
        /// <returns>The number of bytes that where read from the stream.</returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (!CanRead)
            {
                throw new NotSupportedException(string.Format("CryptoStream does not support this function when initialized with ReadWriteMode {0}", _readWriteMode));
            }

            /* Initialize read attempt related variables */
            int remainingBytesToRead = count;
            int currentBufferOffset = offset;

            /* Copy data from the internally buffered decrypted memory data to the buffer param */
            if (_internalReadBuffer != null)
            {
                int bytesCopied;
                // Decrypted bytes left over from the last call are handed out first, before any
                // new record is read.
                ContinousRead(buffer, ref currentBufferOffset, ref remainingBytesToRead, _internalReadBuffer, out bytesCopied, out _internalReadBuffer);
            }

            /* Read encrypted memory data until the number of requested bytes is read */
            while (remainingBytesToRead > 0 && base.Position < base.Length)
            {
                /* Read encrypted data from the stream */
                byte[] encryptedData = new byte[_encryptedReadBlockSize];
                var encryptedBytesRead = base.Read(encryptedData, 0, encryptedData.Length);
                // The last record may be shorter than a full block, so only the bytes actually
                // read are passed to Decrypt.
                if (encryptedBytesRead < _encryptedReadBlockSize)
                {
                    byte[] trimmedEncryptedData = new byte[encryptedBytesRead];
                    Buffer.BlockCopy(encryptedData, 0, trimmedEncryptedData, 0, encryptedBytesRead);
                    encryptedData = trimmedEncryptedData;
                }

                /* Decrypt the read byte[] from the base stream */
                byte[] decryptedData = _encryptionService.Decrypt(encryptedData, _encryptionScope);

                /* Copy the decrypted bytes to the destination buffer and buffer not copied bytes */
                int bytesCopied;
                // Decrypted bytes that do not fit into the caller's buffer are kept in
                // _internalReadBuffer for the next Read.
                ContinousRead(buffer, ref currentBufferOffset, ref remainingBytesToRead, decryptedData, out bytesCopied, out _internalReadBuffer);
            }

            /* Return the number of bytes actually written to the buffer. This value may be less than the number of bytes requested, if the EOF reached in the stream */
            var bytesRead = count - remainingBytesToRead;

            _position = _position + bytesRead;

            return bytesRead;
        }

        /// <summary>
        /// Copies as many bytes of the source as fit into the remaining destination range and returns the bytes that did not fit.
        /// </summary>
        /// <param name="destination">The buffer to copy the data to.</param>
        /// <param name="destinationOffset">The offset in the destination buffer; advanced by the number of copied bytes.</param>
        /// <param name="remainingBytes">The number of bytes still requested; reduced by the number of copied bytes.</param>
        /// <param name="source">The data to copy.</param>
        /// <param name="bytesCopied">The number of bytes copied.</param>
        /// <param name="remainingSource">The bytes of the source that were not copied, or null if all were copied.</param>
        private static void ContinousRead(byte[] destination, ref int destinationOffset, ref int remainingBytes, byte[] source, out int bytesCopied, out byte[] remainingSource)
        {
            // For example, 10 bytes requested from a 65536-byte source copies 10 and returns the
            // other 65526 as the remainder.
            bytesCopied = Math.Min(remainingBytes, source.Length);
            Buffer.BlockCopy(source, 0, destination, destinationOffset, bytesCopied);
            remainingBytes = remainingBytes - bytesCopied;
            destinationOffset = destinationOffset + bytesCopied;

            if (bytesCopied < source.Length)
            {
                int remainingLength = source.Length - bytesCopied;
                remainingSource = new byte[remainingLength];
                Buffer.BlockCopy(source, bytesCopied, remainingSource, 0, remainingLength);
                return;
            }

            // Null, not an empty array, marks that nothing is left over, which Read tests before
            // reusing the buffer.
            remainingSource = null;
        }

        /// <summary>
        /// Clears all internal stream buffers, causes data to be written into the output stream or read from the input stream, and closes the Stream.
        /// </summary>
        public override void Dispose()
        {
            if (CanWrite)
            {
                // Everything still pending, including a final partial block, must be encrypted
                // before the base stream is disposed, or it is lost.
                TryEncryptAndWriteBuffer(false);
            }

            base.Dispose();
        }

        /// <summary>
        ///  Sets the position within the current stream.
        /// </summary>
        /// <param name="offset">Not supported.</param>
        /// <param name="origin">Not supported.</param>
        /// <returns>Not supported.</returns>
        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException("CryptoStream does not support this function");
        }

        /// <summary>
        /// Sets the length of the current stream.
        /// </summary>
        /// <param name="value">Not supported.</param>
        public override void SetLength(long value)
        {
            throw new NotSupportedException("CryptoStream does not support this function");
        }

        /// <summary>
        /// Reads the bytes from the current stream and writes them to another stream.
        /// </summary>
        /// <param name="toStream">Target stream</param>
        /// <param name="bufferSize">Buffer size</param>
        public override void CopyTo(IStream toStream, int bufferSize)
        {
            // Copying is allowed only from the start, because the stream cannot seek back.
            if (Position != 0)
            {
                throw new NotSupportedException("CryptoStream Position is not zero (0), can not execute copy.");
            }
            byte[] buffer = new byte[bufferSize];
            int bytesRead;
            while ((bytesRead = Read(buffer, 0, bufferSize)) > 0)
            {
                toStream.Write(buffer, 0, bytesRead);
            }
        }
    }
}
