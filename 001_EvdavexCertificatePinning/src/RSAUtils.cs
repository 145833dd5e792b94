using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using System;
using System.Globalization;
using System.Text;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Class that contains static helper methods for RSA signatures.
    /// </summary>
    public static class RSAUtils
    {
        /// <summary>
        /// Gets the RSA public key from the cetificate, represented as PEM file
        /// </summary>
        /// <param name="pemValue">The certificate as pem value.</param>
        /// <returns>AsymmetricKeyParameter (RSA) from the certificate</returns>
        public static AsymmetricKeyParameter GetRSAPublicKeyFromX509PemString(string pemValue)
        {
            // Null from here reaches the parser below, whose exception is caught, so a missing or
            // malformed PEM block yields null rather than an exception.
            byte[] certificateByte = GetBytesFromPemStream(pemValue);
            try
            {
                X509CertificateParser parser = new X509CertificateParser();
                return parser.ReadCertificate(certificateByte).GetPublicKey();
            }
            catch (Exception)
            {
                // Any parse failure becomes null; callers must check for null before using the
                // key.
                return null;
            }
        }

        /// <summary>
        /// Get's the certificate in DER Format from a PEM representation
        /// </summary>
        /// <param name="pemValue">THe certificate im pem format</param>
        /// <returns>The PEM value as byte</returns>
        public static byte[] GetBytesFromPemStream(string pemValue)
        {
            if (!string.IsNullOrEmpty(pemValue))
            {
                // Removes literal backslash-n pairs left by JSON escaping, so the Base64 body has
                // no stray characters; real newline characters are left in place.
                pemValue = pemValue.Replace("\\n", "");

                const string BEGIN = "CERTIFICATE";
                const string END = "CERTIFICATE";

                string startDelimiter = string.Format(CultureInfo.InvariantCulture, "-----BEGIN {0}-----", BEGIN);
                string endDelimiter = string.Format(CultureInfo.InvariantCulture, "-----END {0}-----", END);

                if (pemValue.Contains(startDelimiter) && pemValue.Contains(endDelimiter))
                {
                    // The first BEGIN marker counts, and the body starts right after it.
                    int startIndex = pemValue.IndexOf(startDelimiter, StringComparison.Ordinal) + startDelimiter.Length;
                    // The END search starts after the BEGIN marker, so an END placed earlier in
                    // the text is ignored.
                    int length = pemValue.IndexOf(endDelimiter, startIndex, StringComparison.Ordinal) - startIndex;
                    if (startIndex >= 0)
                    {
                        if (length >= 0)
                        {
                            // Invalid Base64 throws FormatException here; this method does not
                            // catch it.
                            return Convert.FromBase64String(pemValue.Substring(startIndex, length));
                        }
                        return null;
                    }
                    return null;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Validates the RSA signature on a TrustedEntitySignature
        /// </summary>
        internal static bool VerifyData(string data, AsymmetricKeyParameter publicKey, TrustedEntitySignature trustedEntitySignature)
        {
            // A message with no signature always fails to verify, never passes.
            if (trustedEntitySignature.Signature != null)
            {
                // The signed bytes are the UTF-8 encoding of the text exactly as given, so one
                // changed character makes verification fail.
                byte[] messageBytes = Encoding.UTF8.GetBytes(data);
                ISigner signatureObj = SignerUtilities.GetSigner("SHA256WithRSA");

                signatureObj.Init(false, publicKey);
                signatureObj.BlockUpdate(messageBytes, 0, messageBytes.Length);
                return signatureObj.VerifySignature(trustedEntitySignature.Signature);
            }
            return false;
        }

    }
}
