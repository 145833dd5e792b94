/*
 * Builds the list of log file paths to collect. It starts with five fixed add-in log names under
 * the temp folder named by the environment, then adds every .log file in the directory the logging
 * settings give. Only paths that exist when the result is enumerated are returned, always wrapped
 * as a successful result.
 */
namespace Evdavex.Client.Office.Core.Services
{
    using Evdavex.Client.Common.Services;
    using Evdavex.Common;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class CollectLogFilesService : ICollectLogFilesService
    {
        #region Fields

        /// <summary>
        /// Supplies the directory searched for the remaining .log files.
        /// </summary>
        private readonly ILoggingSettingsService _loggingSettingsService;

        #endregion

        #region Class Methods

        /// <summary>
        /// Default constructor initializing class dependencies.
        /// </summary>
        /// <param name="loggingSettingsService">Logging Settings Service</param>
        public CollectLogFilesService(ILoggingSettingsService loggingSettingsService)
        {
            this._loggingSettingsService = loggingSettingsService;
        }

        /// <summary>
        /// Get Log Files
        /// </summary>
        /// <returns> Wrapped Result of Log Files </returns>
        [WrappedResult]
        public IWrappedResult<IEnumerable<string>> GetLogFiles()
        {
            // The {0} slot takes an application name, so "Excel" yields "Evdavex Secure Connector
            // for Microsoft Excel.log" inside the temp folder.
            var logFilesNamePattern = Path.Combine(Environment.GetEnvironmentVariable("temp"), "Evdavex Secure Connector for Microsoft {0}.log");
            var logFiles = new List<string>
            {
                string.Format(logFilesNamePattern, "Office"),
                string.Format(logFilesNamePattern, "Excel"),
                string.Format(logFilesNamePattern, "Outlook"),
                string.Format(logFilesNamePattern, "PowerPoint"),
                string.Format(logFilesNamePattern, "Word"),
            };

            // Only the top level of the directory is searched; .log files in subfolders are not
            // included.
            logFiles.AddRange(Directory.GetFiles(this._loggingSettingsService.DirectoryForLogFiles, "*.log"));

            // Filter for existing files
            var filteredLogFiles = logFiles.Where(File.Exists);

            // The Where query is deferred, so each File.Exists check runs when the caller
            // enumerates the result, not here, and a later enumeration can give a different list.
            return new WrappedResult<IEnumerable<string>>(ex: null, result: filteredLogFiles, succeeded: true);
        }

        #endregion
    }
}
