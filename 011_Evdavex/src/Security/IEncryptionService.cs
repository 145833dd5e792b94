using System;

namespace Evdavex.Security
{
    /// <summary>
    /// Interface for the certain encryption implementations
    /// </summary>
    public interface IEncryptionService : IDisposable
    {
        /// <summary>
        /// Gets a value indicating the cryptography algorithm type eg. Aes.AES
        /// </summary>
        string CryptographyAlgorithmType { get; }

        /// <summary>
        /// Gets the encrypted length.
        /// </summary>
        /// <param name="length">The length of the data to be encrypted</param>
        /// <returns>Calculated length</returns>
        int GetEncryptedLength(int length);

        /// <summary>
        /// Gets the decrypted length.
        /// </summary>
        /// <param name="length">The length of the data to be decrypted</param>
        /// <returns>Calculated length</returns>
        int GetDecryptedLength(int length);

        /// <summary>
        /// Encrypts the specified value with specific encoding.
        /// </summary>
        /// <param name="value">The value to encrypt.</param>
        /// <returns>The base64 encoded representation of the encrypted value or null</returns>
        string Encrypt(string value);

        /// <summary>
        /// Encrypts the specified value with specific encryption scope and encoding.
        /// </summary>
        /// <param name="value">The value to encrypt.</param>
        /// <param name="encryptionScope">Encryption scope</param>
        /// <returns>The base64 encoded representation of the encrypted value or null</returns>
        string Encrypt(string value, IEncryptionScope encryptionScope);

        /// <summary>
        /// Encrypts the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The encrypted value.</returns>
        byte[] Encrypt(byte[] value);

        /// <summary>
        /// Encrypts the specified value with specific encryption scope.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="encryptionScope">Encryption scope</param>
        /// <returns>The encrypted value.</returns>
        byte[] Encrypt(byte[] value, IEncryptionScope encryptionScope);

        /// <summary>
        /// Decrypts the specified value with specific encoding.
        /// </summary>
        /// <param name="value">The value as base64 encoded string to decrypt.</param>
        /// <returns>The decrypted value.</returns>
        string Decrypt(string value);

        /// <summary>
        /// Decrypts the specified value with specific encryption scope and encoding.
        /// </summary>
        /// <param name="value">The value as base64 encoded string to decrypt.</param>
        /// <param name="encryptionScope">Encryption scope</param>
        /// <returns>The decrypted value.</returns>
        string Decrypt(string value, IEncryptionScope encryptionScope);

        /// <summary>
        /// Decrypts the specified value.
        /// </summary>
        /// <param name="value">The value to decrypt.</param>
        /// <returns>The decrypted value.</returns>
        byte[] Decrypt(byte[] value);

        /// <summary>
        /// Decrypts the specified value with specific encryption scope.
        /// </summary>
        /// <param name="value">The value to decrypt.</param>
        /// <param name="encryptionScope">Encryption scope</param>
        /// <returns>The decrypted value.</returns>
        byte[] Decrypt(byte[] value, IEncryptionScope encryptionScope);
    }
}
