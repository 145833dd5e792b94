using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evdavex.Client.Tools.Encryption
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Security.Cryptography;
	using System.Text;
	using Evdavex.Security;

	/// <summary>
	/// EncryptionScope derives an initial vector (IV) and a key from a defined password and keeps them per requested length.
	/// It itself is like the EncryptionServiceRijndaelManaged but only implements the needed interfaces to be passed to the
	/// EncryptionServiceRijndaelManaged to make it usable in general. For Encryption and Decryption you may use EncryptionServiceRijndaelManaged.
	/// Use one scope per server and per client.
	/// initialize passwords have to be exactly the same on client (user) and server!
	/// </summary>
	public abstract class EncryptionScope : IDisposable, IEncryptionScopeSimple
	{
		/// <summary>
		/// Derived bytes are cached per requested length, and the cached array itself is returned.
		/// Every call with the same count yields the same instance, so a caller changing it changes
		/// later results.
		/// </summary>
		private readonly Dictionary<int, byte[]> ivs = new Dictionary<int, byte[]>();
		private readonly Dictionary<int, byte[]> keys = new Dictionary<int, byte[]>();
		private DeriveBytes initVectorHelper;
		private DeriveBytes keyHelper;

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				if (this.initVectorHelper != null)
				{
					this.initVectorHelper.Dispose();
				}

				if (this.keyHelper != null)
				{
					this.keyHelper.Dispose();
				}
			}
		}

		/// <summary>
		/// initialize the encryption scope with high cycle count that significantly increases the time needed to derive a key out of the password
		/// </summary>
		/// <param name="keyPassword">The key password.</param>
		/// <param name="keySalt">The key salt.</param>
		/// <param name="vectorPassword">The vector password.</param>
		/// <param name="vectorSalt">The vector salt.</param>
		/// <param name="repeatCycles">The number of cycles to repeat the hash utilized to derive the IV and key.</param>
		public void Initialize(String keyPassword, String keySalt, String vectorPassword, String vectorSalt, UInt32 repeatCycles)
		{
			// Reset disposes earlier helpers and clears both caches, so no bytes derived from a
			// previous password survive a new Initialize.
			this.Reset();

			// Convert.ToInt32 throws OverflowException for repeatCycles above Int32.MaxValue.
			// Rfc2898DeriveBytes requires salts of at least 8 bytes and a cycle count above zero.
			this.initVectorHelper = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(vectorPassword), Encoding.UTF8.GetBytes(vectorSalt), Convert.ToInt32(repeatCycles));
			this.keyHelper = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(keyPassword), Encoding.UTF8.GetBytes(keySalt), Convert.ToInt32(repeatCycles));
		}

		/// <summary>
		/// Clears the released IV's and keys
		/// </summary>
		public void Reset()
		{
			if (this.initVectorHelper != null)
			{
				this.initVectorHelper.Dispose();
				this.initVectorHelper = null;
			}

			if (this.keyHelper != null)
			{
				this.keyHelper.Dispose();
				this.keyHelper = null;
			}

			this.ivs.Clear();
			this.keys.Clear();
		}

		/// <summary>
		/// Gets the IV.
		/// </summary>
		/// <param name="count">number of bytes</param>
		/// <returns>IV as bytes</returns>
		public byte[] GetIv(Int32 count)
		{
			return GetBytes(count, this.initVectorHelper, this.ivs);
		}

		/// <summary>
		/// Gets the key.
		/// </summary>
		/// <param name="count">The count.</param>
		/// <returns>key as bytes</returns>
		public byte[] GetKey(Int32 count)
		{
			return GetBytes(count, this.keyHelper, this.keys);
		}

		/// <summary>
		/// Each new length draws the next bytes from the helper's running output. Asking for 16 and
		/// then 32 bytes gives other 32 bytes than asking for 32 first, so client and server must
		/// request lengths in the same order. Before Initialize or after Reset, an uncached length
		/// throws NullReferenceException.
		/// </summary>
		private static byte[] GetBytes(Int32 numberOfBytes, DeriveBytes deriveBytesHelper, IDictionary<Int32, byte[]> availableBytesOfGivenNumber)
		{
			if (!availableBytesOfGivenNumber.ContainsKey(numberOfBytes))
			{
				availableBytesOfGivenNumber.Add(numberOfBytes, deriveBytesHelper.GetBytes(numberOfBytes));
			}

			return availableBytesOfGivenNumber[numberOfBytes];
		}
	}
}
