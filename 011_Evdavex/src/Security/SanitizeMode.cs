namespace Evdavex.Security
{
    /// <summary>
    /// Modes for sanitizing
    /// </summary>
    public enum SanitizeMode
    {
        /// <summary>
        /// Default mode for sanitizing
        /// </summary>
        Default = 0,

        /// <summary>
        /// Mode for sanitizing paths
        /// </summary>
        Path = 1,

        /// <summary>
        /// Mode for sanitizing guid's
        /// </summary>
        /// <remarks>Removes {} and dashes.</remarks>
        Guid = 2,
        
        /// <summary>
        /// Mode for sanitizing Emails.
        /// </summary>
        Email = 3
    }
}
