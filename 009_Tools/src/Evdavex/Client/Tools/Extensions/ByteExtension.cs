using System.Collections.Generic;
using System.Linq;

namespace Evdavex.Client.Tools.Extensions
{
	/// <summary>
	/// Helper class for byte arrays.
	/// </summary>
	public static class ByteExtension
	{
		/// <summary>
		/// Returns the hex representation of the byte array when using the X2 format for each byte.
		/// </summary>
		/// <param name="bytes">The bytes.</param>
		/// <returns>Hex string representation of byte array.</returns>
		public static string ToHexString(this IEnumerable<byte> bytes)
		{
			// Each byte gives two uppercase hex digits, e.g. {10, 255} gives "0AFF"; string
			// concatenation makes this quadratic for large inputs.
			return bytes.Aggregate(string.Empty, (current, b) => current + b.ToString("X2"));
		}
	}
}
