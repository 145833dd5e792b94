/*
 * Supplies the file logger's fixed settings (log directory, lines per file, newline, UTF-8
 * encoding and flush action name) and a changeable logging level that starts at Info. As an
 * initialization part, Initialize later copies the level held by ISettingsService onto the
 * registered ILoggingSettingsService. It then records that level with an essential log entry.
 */
using System;
using System.Diagnostics;
using System.Text;
using Evdavex.Client.Common.Setting;
using Evdavex.Common;
using Evdavex.DependencyInjection;
using Evdavex.IO;

namespace Evdavex.Client.Office.Core.Logging
{
    public class LoggingSettingsService : ILoggingSettingsService, IInitializationPart, IProvider
    {
        private readonly IServiceLocator _serviceLocator;
        private LoggingLevel _loggingLevel;
        private readonly string _directoryForLogFiles;
        private readonly string _scheduledActionFlusLogIdentifier;
        private readonly int _maxLinesPerFile;
        private readonly string _newLine;
        private readonly Encoding _encoding;

        public LoggingSettingsService(IPathCombineService pathCombineService, IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator;
            // Stays Info until Initialize replaces it with the stored level.
            LoggingLevel = LoggingLevel.Info;
            // Joins the current user's local application data folder with Evdavex, BSC and Logs
            // through IPathCombineService, so each user gets a separate log directory.
            _directoryForLogFiles = pathCombineService.Combine(new[] { Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Evdavex", "BSC", "Logs" });
            _scheduledActionFlusLogIdentifier = "Flush Log";
            _maxLinesPerFile = 2500;
            _newLine = Environment.NewLine;
            _encoding = Encoding.UTF8;
            PriorityInitialization = PartPriority.Normal;
        }

        #region ILoggingSettingsService Members

        public LoggingLevel LoggingLevel
        {
            get
            {
                return _loggingLevel;
            }
            set
            {
                _loggingLevel = value;
            }
        }

        public string DirectoryForLogFiles
        {
            get { return _directoryForLogFiles; }
        }


        public string ScheduledActionFlusLogIdentifier
        {
            get { return _scheduledActionFlusLogIdentifier; }
        }


        public int MaxLinesPerFile
        {
            get { return _maxLinesPerFile; }
        }


        public string NewLine
        {
            get { return _newLine; }
        }


        public Encoding Encoding
        {
            get { return _encoding; }
        }

        #endregion

        #region IInitializationPart Members

        public void Initialize()
        {
            try
            {
                LoggingLevel loggingLevel = _serviceLocator.GetInstance<ISettingsService>().LoggingLevel;
                // Writes through the locator rather than through this object, so the level lands
                // on whatever instance is registered for ILoggingSettingsService.
                _serviceLocator.GetInstance<ILoggingSettingsService>().LoggingLevel = loggingLevel;
                _serviceLocator.GetInstance<ILoggingService>().LogEssential(LoggingLevel.Info, "The logging level is [ " + loggingLevel + " ]");
            }
            catch (Exception)
            {
                // A failure in any of the three calls is swallowed, so initialization goes on. An
                // attached debugger is stopped here so the failure can be seen.
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        public PartPriority PriorityInitialization { get; set; }

        #endregion

        #region IProvider Members

        public string ProviderName
        {
            get { return "LoggingSettingsService"; }
        }

        #endregion
    }
}
