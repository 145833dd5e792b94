/*
 * Checks the symmetric encryption service and the hashing helpers by round trips and fixed
 * expected outputs. A scope built from one password feeds the encryption service. The hashing
 * tests run each provider through the same HashingService, over a file path or over a wrapped
 * in-memory stream of nine ASCII digits. They also pin down how a moved stream position, a missing
 * file and an unreadable stream are handled.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Evdavex.Client.Tools.Encryption;
using Evdavex.Client.Tools.Hashing.Provider;
using Evdavex.Client.Tools.Hashing.Services;
using Evdavex.Client.Tools.Helpers;
using Evdavex.IO;
using Evdavex.Security;
using Xunit;

namespace Evdavex.Tests.Foundation
{
    public class PasswordEncryptionScope : EncryptionScope
    {
        public PasswordEncryptionScope(string password)
        {
            // The password is used twice, once as the key secret and once as the vector secret,
            // each with its own salt string; the round-trip tests rely on two scopes made from one
            // password working together.
            Initialize(password, "key-salt", password, "vector-salt", 500U);
        }
    }

    public class EncryptionTests
    {
        [Fact]
        public void EncryptedTextDecryptsWithTheSameScope()
        {
            // Decrypt gets a fresh scope rather than the service's own, so the test shows that the
            // result depends on the password and not on the scope instance.
            using (var service = new EncryptionServiceRijndaelManaged(new PasswordEncryptionScope("secret"), PaddingMode.PKCS7))
            {
                string cipher = service.Encrypt("dataroom password");

                // Rules out a cipher that is just the plain text passed through unchanged.
                Assert.NotEqual("dataroom password", cipher);
                Assert.Equal("dataroom password", service.Decrypt(cipher, new PasswordEncryptionScope("secret")));
            }
        }

        [Fact]
        public void DataLongerThanOneReadChunkRoundTrips()
        {
            // Makes 10000 bytes counting 0 to 255 over and over, since the cast wraps (i = 256
            // gives 0, i = 257 gives 1); this is long enough to span several reads, as the test's
            // name requires.
            byte[] data = Enumerable.Range(0, 10000).Select(i => (byte)i).ToArray();
            // ISO10126 padding fills with random bytes, so only the round trip can be compared,
            // not the cipher text.
            using (var service = new EncryptionServiceRijndaelManaged(new PasswordEncryptionScope("secret"), PaddingMode.ISO10126))
            {
                Assert.Equal(data, service.Decrypt(service.Encrypt(data)));
            }
        }
    }

    public class HashingTests
    {
        /// <summary>
        /// Every expected hex string in these tests is the digest of exactly these nine bytes.
        /// </summary>
        private static readonly byte[] Data = Encoding.ASCII.GetBytes("123456789");

        /// <summary>
        /// Each call wraps a new MemoryStream over the same array, so no two tests share a stream
        /// position.
        /// </summary>
        private static IStream Stream() => new WrappingSystemStream(new MemoryStream(Data));

        [Fact]
        public void ProvidersHashThroughTheHashingService()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, Data);
                // The CRC32 result is compared in the service's formatted form, grouped with
                // dashes, not as plain hex.
                Assert.Equal("CBF4-3926-097", new HashingService(new CRC32ReflectedProvider()).GetFormatedHash(file));
            }
            finally
            {
                File.Delete(file);
            }

            Assert.Equal("25F9E794323B453885F5181F1B624D0B", new HashingService(new Md5Provider()).GetFormatedHash(Stream()));
            Assert.Equal("15E2B0D3C33891EBB0F1EF609EC419420C20E320CE94C65FBC8C3312448EB225", new HashingService(new SHA256Provider()).GetFormatedHash(Stream()));
        }

        [Fact]
        public void StringHashKeepsEveryByteOfTheDigest()
        {
            // This is the same SHA-256 string the service gives, so the string helper must write
            // every digest byte as two upper-case hex digits and drop none.
            Assert.Equal("15E2B0D3C33891EBB0F1EF609EC419420C20E320CE94C65FBC8C3312448EB225", StringUtil.ComputeHash("123456789"));
        }

        [Fact]
        public void StreamsAreHashedFromTheStartAndMissingFilesGiveEmpty()
        {
            var service = new HashingService(new Md5Provider());
            IStream stream = Stream();
            // The position is moved into the data, yet the expected hash is the digest of the
            // whole data, so the service must hash from position 0.
            stream.Position = 5;

            Assert.Equal("25F9E794323B453885F5181F1B624D0B", service.GetFormatedHash(stream));
            // A path to a file that does not exist is expected to give an empty string rather than
            // an exception.
            Assert.Equal(string.Empty, service.GetFormatedHash(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".missing")));
            // A GZipStream in compress mode can be neither read nor sought, and the service is
            // expected to reject it with ArgumentException.
            Assert.Throws<ArgumentException>(() => service.GetFormatedHash(new WrappingSystemStream(new GZipStream(new MemoryStream(), CompressionMode.Compress))));
        }
    }
}
