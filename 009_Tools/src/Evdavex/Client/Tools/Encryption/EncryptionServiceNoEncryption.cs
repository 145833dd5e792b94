using System;

namespace Evdavex.Client.Tools.Encryption
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using Evdavex.Security;

	/// <summary>
	/// defines a encryption provider that does nothing and is only a wrapper for an encryption service so to 
	/// delegate to the systems encryption provider
	/// </summary>
	public class EncryptionServiceNoEncryption : IEncryptionServiceSimple, IDisposable
	{
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// No resources are held, so there is nothing to release.
			this.Dispose(true);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"></param>
		[SuppressMessage("Microsoft.Design", "CA1801:ReviewUnusedParameters", MessageId = "disposing")]
		private void Dispose(Boolean disposing)
		{
		}

		/// <summary>
		/// Encrypts the specified bytes.
		/// </summary>
		/// <param name="value">bytes to encrypt.</param>
		/// <param name="encryptionScope">The encryption scope.</param>
		/// <returns>
		/// encrypted bytes
		/// </returns>
		public Byte[] Encrypt(Byte[] value, IEncryptionScopeSimple encryptionScope = null)
		{
			// Returns the same array instance, not a copy, and ignores any scope. Changes to the
			// result also change the input.
			return value;
		}

		/// <summary>
		/// Decrypts the specified string.
		/// </summary>
		/// <param name="value">string to decrypt.</param>
		/// <param name="encryptionScope">The encryption scope.</param>
		/// <returns>
		/// decrypted string
		/// </returns>
		public String Decrypt(String value, IEncryptionScopeSimple encryptionScope = null)
		{
			// Unlike the Rijndael service, there is no Base64 step. Text produced by one service
			// cannot be read by the other.
			return value;
		}

		/// <summary>
		/// Decrypts the specified bytes.
		/// </summary>
		/// <param name="value">byte array to decrypt.</param>
		/// <param name="encryptionScope">The encryption scope.</param>
		/// <returns>
		/// decrypted bytes
		/// </returns>
		public Byte[] Decrypt(Byte[] value, IEncryptionScopeSimple encryptionScope = null)
		{
			// Identity mapping: the output is the input array itself.
			return value;
		}

		/// <summary>
		/// Encrypts the specified string.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="encryptionScope">The encryption scope.</param>
		/// <returns>
		/// encrypted string
		/// </returns>
		public String Encrypt(String value, IEncryptionScopeSimple encryptionScope = null)
		{
			// Identity mapping: the scope is never consulted.
			return value;
		}
	}
}
