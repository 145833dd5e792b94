using System.Collections.Generic;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Core.Services
{
    /// <summary>
    /// Implements the CollectLogFilesService.
    /// </summary>
    public class CollectLogFilesService : ICollectLogFilesService
    {
        /// <summary>
        /// Get all log files
        /// </summary>
        /// <returns>All log files that should be added to the zip file</returns>
        [MethodTraceLogging]
        public List<LogFile> GetLogFiles()
        {
            // Nothing to add
            return new List<LogFile>();
        }
    }
}
