using System;
using System.IO;
using System.Text;
using Evdavex.IO;

namespace Evdavex.Security
{
    /// <summary>
    /// The header a <see cref="CryptoStream"/> writes before its encrypted blocks: key derivation flag,
    /// salt, plaintext block size and the algorithm name.
    /// </summary>
    public class CryptoHeader
    {
        public int UseKeyDerivation { get; private set; }

        public byte[] SaltBytes { get; private set; }

        public uint BlockSize { get; private set; }

        public string CryptographyAlgorithmType { get; private set; }

        /// <summary>
        /// A header with a salt asks for key derivation from that salt.
        /// </summary>
        public static CryptoHeader Create(int saltLength, byte[] saltBytes, uint blockSize, string cryptographyAlgorithmType)
        {
            byte[] salt = new byte[saltLength];
            Buffer.BlockCopy(saltBytes, 0, salt, 0, saltLength);
            return new CryptoHeader { UseKeyDerivation = saltLength > 0 ? 1 : 0, SaltBytes = salt, BlockSize = blockSize, CryptographyAlgorithmType = cryptographyAlgorithmType ?? string.Empty };
        }

        public void ToStream(IStream stream)
        {
            using (var writer = new BinaryWriter(new WrappingIStream(stream), Encoding.UTF8, true))
            {
                writer.Write(UseKeyDerivation);
                writer.Write(SaltBytes.Length);
                writer.Write(SaltBytes);
                writer.Write(BlockSize);
                writer.Write(CryptographyAlgorithmType);
            }
        }

        /// <summary>
        /// Reads exactly the header bytes, leaving the stream at the first encrypted block.
        /// </summary>
        public static CryptoHeader FromStream(IStream stream)
        {
            using (var reader = new BinaryReader(new WrappingIStream(stream), Encoding.UTF8, true))
            {
                return new CryptoHeader { UseKeyDerivation = reader.ReadInt32(), SaltBytes = reader.ReadBytes(reader.ReadInt32()), BlockSize = reader.ReadUInt32(), CryptographyAlgorithmType = reader.ReadString() };
            }
        }
    }
}
