using System;

namespace Evdavex.Security
{
    /// <summary>
    /// Interface for encryption scope
    /// Can be used for transparent encryption by the encryption service (<see cref="IEncryptionService" />)
    /// </summary>
    public interface IEncryptionScope
    {
        /// <summary>
        /// Initializes the key and vector with the given passords and salts. Used for a user based cryptography.
        /// </summary>
        /// <param name="keyPassword">Password of the key</param>
        /// <param name="keySalt">Salt of the key</param>
        /// <param name="vectorPassword">Password of the vector</param>
        /// <param name="vectorSalt">Salt of the vector</param>
        /// <param name="deriveIterations">Number of iterations to be used with customized derive method of IV16. Value <see cref="uint.MinValue"/> is not allowed.</param>
        [Obsolete("Use other initialize methods instead")]
        void Initialize(string keyPassword, string keySalt, string vectorPassword, string vectorSalt, uint deriveIterations);

        /// <summary>
        /// Initializes the key and vector with the given password and salt. Vector is handled by Framework.
        /// </summary>
        /// <param name="keyPassword">Password of the key</param>
        /// <param name="keySalt">Salt of the key</param>
        /// <param name="deriveIterations">Number of iterations to be used with customized derive method of IV16. Value <see cref="uint.MinValue"/> is not allowed.</param>
        /// <param name="iv16">Password of the vector, when null or empty byte[16] is handed in, the vector will be generated</param>
        void Initialize(string keyPassword, byte[] keySalt, uint deriveIterations, byte[] iv16);

        /// <summary>
        /// Initializes the with the given password. Vector is handled by Framework.
        /// </summary>
        /// <param name="key32">Key</param>
        /// <param name="iv16">Password of the vector</param>
        void Initialize(byte[] key32, byte[] iv16);

        /// <summary>
        /// Resets this instance.
        /// </summary>
        void Reset();

        /// <summary>
        /// Gets the key32.
        /// </summary>
        /// <returns>Key32</returns>
        byte[] GetKey32();

        /// <summary>
        /// Gets the IV16.
        /// </summary>
        /// <returns>IV16</returns>
        byte[] GetIv16();

        /// <summary>
        /// Derives later with the given new vector password with specified number of derive iterations. <see cref="Initialize(string,byte[],uint,byte[])"/>
        /// </summary>
        /// <param name="iv16">Password of the new vector</param>
        /// <returns>New instance of encryption scope</returns>
        /// <remarks> Key is copied to new encryption scope</remarks>
        IEncryptionScope Derive(byte[] iv16);
    }
}
