namespace Evdavex.Security
{
    /// <summary>
    /// Interface for sanitizing strings
    /// </summary>
    public interface ISanitizeService
    {
        /// <summary>
        /// Sanitize a string with "Default" as default mode.
        /// </summary>
        /// <param name="path">String to sanitize</param>
        /// <param name="addHash">Enables or disables adding a hash to sanitized string</param>
        /// <returns>Sanitized path</returns>
        string Sanitize(string path, bool addHash);

        /// <summary>
        /// Sanitize a string - No hash in sanitized string.
        /// </summary>
        /// <param name="path">String to sanitize</param>
        /// <param name="mode">Mode of sanitizing</param>
        /// <returns>Sanitized path</returns>
        string Sanitize(string path, SanitizeMode mode);

        /// <summary>
        /// Sanitize a string
        /// </summary>
        /// <param name="path">String to sanitize</param>
        /// <param name="mode">Mode of sanitizing</param>
        /// <param name="addHash">Enables or disables adding a hash to sanitized string</param>
        /// <returns>Sanitized string</returns>
        string Sanitize(string path, SanitizeMode mode, bool addHash);

        /// <summary>
        /// Sanitize a string with "Default" as default mode
        /// </summary>
        /// <param name="source">String to sanitize</param>
        /// <param name="addHash">Enables or disables adding a hash to sanitized string</param>
        /// <returns>Sanitized path</returns>
        ISanitizableString GetSanitizableString(string source, bool addHash);

        /// <summary>
        /// Sanitize a string - No hash in sanitized string.
        /// </summary>
        /// <param name="source">String to sanitize</param>
        /// <param name="mode">Mode of sanitizing</param>
        /// <returns>Sanitized path</returns>
        ISanitizableString GetSanitizableString(string source, SanitizeMode mode);

        /// <summary>
        /// Sanitize a string
        /// </summary>
        /// <param name="source">String to sanitize</param>
        /// <param name="mode">Mode of sanitizing</param>
        /// <param name="addHash">Enables or disables adding a hash to sanitized string</param>
        /// <returns>Sanitized string</returns>
        ISanitizableString GetSanitizableString(string source, SanitizeMode mode, bool addHash);
    }
}
