using System.Globalization;
using System.Linq;

namespace Evdavex.Client.Tools.Extensions
{
	/// <summary>
	/// Helper class for easier string manipulation.
	/// </summary>
	public static class StringExtension
	{
		/// <summary>
		/// Converts the first character to upper case.
		/// </summary>
		/// <param name="input">The input string.</param>
		/// <returns>String with first letter upper.</returns>
		public static string FirstCharToUpper(this string input)
		{
			// Only the first character is changed, with invariant-culture casing, e.g. "hello
			// world" gives "Hello world"; null and empty input come back unchanged.
			return string.IsNullOrEmpty(input) ? input : input.First().ToString(CultureInfo.InvariantCulture).ToUpper() + string.Join(string.Empty, input.Skip(1));
		}
	}
}
