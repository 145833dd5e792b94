/*
 * Checks that CertificatePinningService accepts a server key stored as valid and refuses any
 * other. It also checks that the stored key survives in a JSON file for a new storage instance,
 * and that marking the key compromised makes it refused. Keys are fresh RSA pairs wrapped in a
 * self-signed certificate built with BouncyCastle, so each run pins different keys. The key file's
 * directory is per instance and is removed in Dispose if it exists.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Evdavex.CertificatePinning;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Evdavex.Tests.SydaRel
{
    public class CertificatePinningTests : IDisposable
    {
        /// <summary>
        /// A JSON envelope with an empty message list, so no pin message applies and only the
        /// stored keys decide.
        /// </summary>
        private const string NoPinMessages = "{\"messages\":[]}";

        private readonly string directory = Path.Combine(Path.GetTempPath(), "sydarel-pinning-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(directory))
            {
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void VerifyConnection_accepts_the_stored_server_key_and_refuses_another()
        {
            // The test never creates the directory, which is why Dispose checks that it exists
            // before deleting it.
            var file = Path.Combine(directory, "TrustedPublicKeys.json");
            var pinned = NewServerKey();
            var other = NewServerKey();

            var storage = new TrustedPublicKeyStorageService(file);
            storage.SetValidPublicKey(pinned.ConnectionKey);
            var pinning = new CertificatePinningService(storage, new TrustedPublicKeyInitializationService());

            Assert.True(pinning.VerifyConnection(pinned.ConnectionKey, NoPinMessages));
            Assert.False(pinning.VerifyConnection(other.ConnectionKey, NoPinMessages));
            // An envelope without messages, or an entry without a signed pin message, falls back to the stored keys.
            Assert.True(pinning.VerifyConnection(pinned.ConnectionKey, "{}"));
            Assert.True(pinning.VerifyConnection(pinned.ConnectionKey, "{\"messages\":[{}]}"));

            // The pin is kept for the next run; a key reported compromised is refused even when pinned.
            var nextRun = new TrustedPublicKeyStorageService(file);
            // A new storage on the same file must read the pin back from disk.
            Assert.True(new CertificatePinningService(nextRun, new TrustedPublicKeyInitializationService()).VerifyConnection(pinned.ConnectionKey, NoPinMessages));
            nextRun.SetCompromisedPublicKey(pinned.SubjectPublicKeyInfo);
            Assert.False(new CertificatePinningService(nextRun, new TrustedPublicKeyInitializationService()).VerifyConnection(pinned.ConnectionKey, NoPinMessages));
        }

        /// <summary>
        /// A server key in the two forms the pinning code uses: as ServiceConnection reads it from the
        /// TLS certificate (base64 of X509Certificate2.GetPublicKey()) and as a DER SubjectPublicKeyInfo.
        /// </summary>
        private static (string ConnectionKey, string SubjectPublicKeyInfo) NewServerKey()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();

            var certificateGenerator = new X509V3CertificateGenerator();
            var name = new X509Name("CN=127.0.0.1");
            certificateGenerator.SetSerialNumber(BigInteger.One);
            certificateGenerator.SetIssuerDN(name);
            certificateGenerator.SetSubjectDN(name);
            // Valid from one day before to one day after now, so the certificate is current
            // whenever the test runs.
            certificateGenerator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certificateGenerator.SetNotAfter(DateTime.UtcNow.AddDays(1));
            certificateGenerator.SetPublicKey(keys.Public);
            var certificate = certificateGenerator.Generate(new Asn1SignatureFactory("SHA256WithRSA", keys.Private));

            // The certificate is loaded into X509Certificate2 so the key bytes are the ones .NET
            // reports. GetPublicKey gives only the key value without the algorithm identifier,
            // which is why this string differs from the DER SubjectPublicKeyInfo below.
            var tlsCertificate = new X509Certificate2(certificate.GetEncoded());
            return (Convert.ToBase64String(tlsCertificate.GetPublicKey()),
                    Convert.ToBase64String(SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(keys.Public).GetDerEncoded()));
        }
    }
}
