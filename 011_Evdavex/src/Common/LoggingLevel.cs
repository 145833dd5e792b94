namespace Evdavex.Common
{
    /// <summary>
    /// Defines the severity of the log message
    /// </summary>
    public enum LoggingLevel
    {
        /// <summary>
        /// The error
        /// </summary>
        Error = 1,

        /// <summary>
        /// The warning
        /// </summary>
        Warning = 2,

        /// <summary>
        /// The information
        /// </summary>
        Info = 3,

        /// <summary>
        /// The verbose
        /// </summary>
        Verbose = 4
    }
}
