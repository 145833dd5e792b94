namespace Evdavex.Common
{
    /// <summary>
    /// Settings for surveillance
    /// </summary>
    public interface ISurveillanceSettingsService
    {
        /// <summary>
        /// Gets the logging level.
        /// </summary>
        LoggingLevel LoggingLevel { get; }

        /// <summary>
        /// Gets the prefix method entrance.
        /// </summary>
        string PrefixMethodEntrance { get; }

        /// <summary>
        /// Gets the prefix method exit.
        /// </summary>
        string PrefixMethodExit { get; }

        /// <summary>
        /// Gets the duration in milliseconds format string.
        /// </summary>
        string DurationInMillisecondsFormatString { get; }
    }
}
