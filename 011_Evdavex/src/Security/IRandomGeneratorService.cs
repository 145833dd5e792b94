using Evdavex.Common;

namespace Evdavex.Security
{
    /// <summary>
    /// Service for generating random strings and byte arrays.
    /// </summary>
	public interface IRandomGeneratorService : IService
	{
        /// <summary>
        /// Generates the random  string from a given length.
        /// </summary>
        /// <param name="length">The length.</param>
        /// <returns>Random String.</returns>
		string GenerateString(int length);

	    /// <summary>
	    /// Generates the random string from a subset (chars) and a given length.
	    /// </summary>
	    /// <param name="length">The length.</param>
	    /// <param name="fromSubset">The from subset.</param>
	    /// <returns>Random string.</returns>
	    string GenerateString(int length, string fromSubset);

	    /// <summary>
	    /// Generates a random array of bytes from given length.
	    /// </summary>
	    /// <param name="length">The size of the array to be generated.</param>
	    /// <returns>Returns a randomly generated array of bytes.</returns>
	    byte[] GenerateBytes(int length);
	}
}
