namespace Evdavex.Security
{
    /// <summary>
    /// Interface for sanitizable strings
    /// </summary>
    public interface ISanitizableString
    {
        /// <summary>
        /// Gets the source string
        /// </summary>
        string Source { get; }

        /// <summary>
        /// Gets the mode of sanitizing
        /// </summary>
        SanitizeMode Mode { get; }
    }
}
