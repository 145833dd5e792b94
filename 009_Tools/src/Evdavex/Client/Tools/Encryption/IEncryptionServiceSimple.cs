using System;
namespace Evdavex.Client.Tools.Encryption
{
    /// <summary>
    /// Interface for the encryption service.
    /// </summary>
    public interface IEncryptionServiceSimple : IDisposable
    {
        /// <summary>
        /// Encrypts a byte array depending on the chosen algorithm.
        /// </summary>
        /// <param name="value">Byte array to be encrypted.</param>
        /// <param name="encryptionScope">Used encyption scope.</param>
        /// <returns>Encrypted byte array.</returns>
        byte[] Encrypt(byte[] value, IEncryptionScopeSimple encryptionScope = null);

        /// <summary>
        /// Decrypts a string depending on the chosen algorithm.
        /// </summary>
        /// <param name="value">String to be decrypted.</param>
        /// <param name="encryptionScope">Used encyption scope.</param>
        /// <returns>Decrypted string.</returns>
        string Decrypt(string value, IEncryptionScopeSimple encryptionScope = null);

        /// <summary>
        /// Decrypts a byte array depending on the chosen algorithm.
        /// </summary>
        /// <param name="value">Byte array to be decrypted.</param>
        /// <param name="encryptionScope">Used encyption scope.</param>
        /// <returns>Decrypted byte array.</returns>
        byte[] Decrypt(byte[] value, IEncryptionScopeSimple encryptionScope = null);

        /// <summary>
        /// Encrypts a string depending on the chosen algorithm.
        /// </summary>
        /// <param name="value">String to be encrypted.</param>
        /// <param name="encryptionScope">Used encyption scope.</param>
        /// <returns>Encrypted string.</returns>
        string Encrypt(string value, IEncryptionScopeSimple encryptionScope = null);
    }
}
