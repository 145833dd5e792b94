/*
 * Writes log files by leaving all writing to FileLoggingService and deciding only each file's
 * name, which starts with the application name from IApplicationInfo.
 */
using System;
using Evdavex.Client.Common;
using Evdavex.Common;
using Evdavex.IO;
using Evdavex.Threading;

namespace Evdavex.Client.Office.Core.Logging
{
    public class LoggingService : FileLoggingService
    {
        private readonly IApplicationInfo _applicationInfo;

        public LoggingService(ILoggingSettingsService loggingSettingsService, IApplicationInfo applicationInfo, IDateTimeService dateTimeService, IPathCombineService pathCombineService, IScheduledTaskService scheduledTaskService, ITaskService taskService, IFileSystemService fileSystemService)
            : base(loggingSettingsService, dateTimeService, pathCombineService, scheduledTaskService, taskService, fileSystemService)
        {
            _applicationInfo = applicationInfo;
        }

        protected override string GetFileName(DateTime nowLocal, int lastFileNumber)
        {
            // The arguments are taken by index: application name, then local time as yyyy-MM-dd
            // HHmmss, then the file number padded to three digits. So number 7 gives "#007", and
            // 1234 keeps all four digits.
            return string.Format("{2} {0:yyyy-MM-dd HHmmss} #{1:000}.log", nowLocal, lastFileNumber, _applicationInfo.Application);
        }
    }
}
