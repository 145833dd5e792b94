namespace Evdavex.Common
{
    /// <summary>
    /// Service for logging purpose.
    /// The logging messages must be defined as translations. (defined with key and culture code).
    /// If the translation for the default culture is not defined ("[key]" will be displayed on logging).
    /// 
    /// The logger defines a blocked threadsafe message queue.
    /// A dedicated thread is formatting the log message
    /// This dedicated thread will flush log messages that are not written yet to file, when this service is terminated. (OnTerminate())
    /// </summary>
    public interface ILoggingService
    {
        /// <summary>
        /// Logs messages with a specific log level.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="message">The message.</param>
        /// <param name="arguments">The arguments.</param>
        /// <remarks></remarks>
        void Log(LoggingLevel level, string message, params object[] arguments);

        /// <summary>
        /// Logs messages with a specific log level in a non-blocking way.
        /// Do not use it for important information, e.g. exception that must be handled.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="message">The message.</param>
        /// <param name="arguments">The arguments.</param>
        void LogEssential(LoggingLevel level, string message, params object[] arguments);
    }
}
