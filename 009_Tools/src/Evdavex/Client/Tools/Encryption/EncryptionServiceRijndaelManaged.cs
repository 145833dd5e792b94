using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evdavex.Client.Tools.Encryption
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Security.Cryptography;
	using System.Text;
	using Evdavex.Security;

	/// <summary>
	/// defines a encryption provider using the rijndael algorithm with cbc mode and a block size of 128 bits 
	/// and a key size of 256 bits.
	/// </summary>
	public class EncryptionServiceRijndaelManaged : IEncryptionServiceSimple, IDisposable
	{
		private readonly IEncryptionScopeSimple encryptionScopeDefault;
		private readonly PaddingMode paddingMode;
		private readonly Encoding textEncoding = Encoding.UTF8;

		/// <summary>
		/// Initializes a new instance of the <see cref="EncryptionServiceRijndaelManaged"/> class.
		/// </summary>
		/// <param name="securityIdentityService">The security identity service.</param>
		/// <param name="paddingMode">The padding mode.</param>
		public EncryptionServiceRijndaelManaged(ISecurityIdentityService securityIdentityService, PaddingMode paddingMode)
		{
			// The scope built here is reset on Dispose, as is a scope passed to the other
			// constructor.
			this.encryptionScopeDefault = new IdentityEncryptionScope(securityIdentityService);
			this.paddingMode = paddingMode;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EncryptionServiceRijndaelManaged"/> class.
		/// </summary>
		/// <param name="encryptionScopeDefault">The encryption scope default.</param>
		/// <param name="paddingMode">The padding mode.</param>
		public EncryptionServiceRijndaelManaged(IEncryptionScopeSimple encryptionScopeDefault, PaddingMode paddingMode)
		{
			// A null scope here leads to NullReferenceException in CreateRijndaelManaged whenever
			// no per-call scope is given.
			this.encryptionScopeDefault = encryptionScopeDefault;
			this.paddingMode = paddingMode;
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		}

		/// <summary>
		/// Encrypts the specified string.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="encryptionScope">The encryption scope.</param>
		/// <returns>encrypted string</returns>
		public String Encrypt(String value, IEncryptionScopeSimple encryptionScope = null)
		{
			// Text becomes UTF-8 bytes and the cipher bytes become Base64. Decrypt(String)
			// reverses both, so input that is not Base64 throws FormatException there.
			return Convert.ToBase64String(this.Encrypt(this.textEncoding.GetBytes(value), encryptionScope));
		}

		/// <summary>
		/// Encrypts the specified bytes.
		/// </summary>
		/// <param name="value">bytes to encrypt.</param>
		/// <param name="encryptionScope">The encryption scope.</param>
		/// <returns>encrypted bytes</returns>
		public Byte[] Encrypt(Byte[] value, IEncryptionScopeSimple encryptionScope = null)
		{
			// A per-call scope takes precedence over the default one.
			var scopeTmp = encryptionScope ?? this.encryptionScopeDefault;

			byte[] bytesCrypted;
			using (var rijndaelManaged = this.CreateRijndaelManaged(scopeTmp))
			{
				var encryptor = rijndaelManaged.CreateEncryptor();
				using (var memoryStream = new MemoryStream())
				{
					// The CryptoStream must be disposed before ToArray, since disposing writes the
					// final padded block. With PKCS7, 20 input bytes give 32 output bytes. With
					// PaddingMode.None, the input length must be a multiple of 16.
					using (var cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
					{
						cryptoStream.Write(value, 0, value.Length);
					}

					bytesCrypted = memoryStream.ToArray();
				}
			}

			return bytesCrypted;
		}

		/// <summary>
		/// Decrypts the specified string.
		/// </summary>
		/// <param name="value">string to decrypt.</param>
		/// <param name="encryptionScope">The encryption scope.</param>
		/// <returns>decrypted string</returns>
		public String Decrypt(String value, IEncryptionScopeSimple encryptionScope = null)
		{
			return this.textEncoding.GetString(this.Decrypt(Convert.FromBase64String(value), encryptionScope));
		}

		/// <summary>
		/// Decrypts the specified bytes.
		/// </summary>
		/// <param name="value">byte array to decrypt.</param>
		/// <param name="encryptionScope">The encryption scope.</param>
		/// <returns>decrypted bytes</returns>
		public Byte[] Decrypt(Byte[] value, IEncryptionScopeSimple encryptionScope = null)
		{
			var scopeTmp = encryptionScope ?? this.encryptionScopeDefault;

			byte[] unCryptedBytes;
			using (var rijndaelManaged = this.CreateRijndaelManaged(scopeTmp))
			using (var memoryStream = new MemoryStream(value))
			{
				var decryptor = rijndaelManaged.CreateDecryptor();
				using (var cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
				{
					var bytecollection = new List<Byte[]>();

					// The maximum size of a string array is just under 1024*1024*1024 characters,
					// so the data is read in chunks to handle larger input.
					while (true)
					{
						var buffer = new Byte[4096];
						var read = 0;
						int chunk;
						// Read may return fewer bytes than asked, so reading repeats until the
						// 4096-byte buffer is full or the stream ends.
						while (read < 4096 && (chunk = cryptoStream.Read(buffer, read, 4096 - read)) > 0)
						{
							read += chunk;
						}
						// A buffer that is not full means the stream has ended. For 9000 bytes:
						// two full chunks plus 808 bytes, giving 2*4096+808 = 9000. For exactly
						// 8192 bytes the third pass reads 0 bytes and the array is 8192 long.
						if (read < 4096)
						{
							unCryptedBytes = new byte[(bytecollection.Count * 4096) + read];
							for (var index = 0; index < bytecollection.Count; index++)
							{
								Buffer.BlockCopy(bytecollection[index], 0, unCryptedBytes, index * 4096, 4096);
							}

							Buffer.BlockCopy(buffer, 0, unCryptedBytes, bytecollection.Count * 4096, read);
							break;
						}

						bytecollection.Add(buffer);
					}
				}
			}

			return unCryptedBytes;
		}

		/// <summary>
		/// Creates the rijndael managed.
		/// </summary>
		/// <param name="encryptionScope">The encryption scope.</param>
		/// <returns></returns>
		private RijndaelManaged CreateRijndaelManaged(IEncryptionScopeSimple encryptionScope)
		{
			// KeySize and BlockSize are set before Key and IV because their lengths, 32 and 16
			// bytes, are what the scope is asked for.
			var rm = new RijndaelManaged { Mode = CipherMode.CBC, KeySize = 256, BlockSize = 128 };
			rm.Key = encryptionScope.GetKey(rm.KeySize / 8);
			rm.IV = encryptionScope.GetIv(rm.BlockSize / 8);
			rm.Padding = this.paddingMode;
			return rm;
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(Boolean disposing)
		{
			// Resetting the default scope also affects every other user of that scope instance.
			if (disposing)
			{
				if (this.encryptionScopeDefault != null)
				{
					this.encryptionScopeDefault.Reset();
				}
			}
		}
	}
}
