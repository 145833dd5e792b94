using System.Text;

namespace Evdavex.Common
{
    /// <summary>
    /// Defines settings of the logger
    /// </summary>
    public interface ILoggingSettingsService
    {
        /// <summary>
        /// Gets or sets the logging level.
        /// </summary>
        /// <value>
        /// The logging level.
        /// </value>
        LoggingLevel LoggingLevel { get; set; }

        /// <summary>
        /// Gets the directory where log files will be stored
        /// </summary>
        string DirectoryForLogFiles { get; }

        /// <summary>
        /// Gets a value indicating the flush log identifier of the scheduled action
        /// </summary>
        string ScheduledActionFlusLogIdentifier { get;}

        /// <summary>
        /// Gets a value indicating the maximum of lines per file
        /// </summary>
        int MaxLinesPerFile { get; }

        /// <summary>
        /// Gets a value indicating the new line (to replace \n) 
        /// </summary>
        string NewLine { get; }

        /// <summary>
        /// Gets a value indicating the encoding to be used
        /// </summary>
        Encoding Encoding { get; }
    }
}
