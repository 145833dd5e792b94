using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Core.Services
{
    /// <summary>
    /// This class wraps the initializeServices that is used only
    /// in word. Its necessary, because example the runtimePolicyAdapterfactory
    /// must be used only in word and not for example in UploadAddin.
    /// </summary>
    public class ApplicationInitializeService : IAplicationInitializeService
    {
        /// <summary>
        /// Initializes the service
        /// </summary>
        [MethodTraceLogging]
        public void Initialize()
        {
            // Get product version and write it to log file.
            ILoggingService logger = UnityResolver.Instance.Resolve<ILoggingService>();
            // Both messages are written at debug level, so the version appears only when debug
            // logging is enabled.
            logger.WriteDebugLogMessage(this.GetType().Assembly, this.GetType().Namespace, "Initialize", "Try to get version of used product...");
            logger.WriteDebugLogMessage(this.GetType().Assembly, this.GetType().Namespace, "Initialize", "Version of used product is '" + BlVersion.GetVersionNumberAndCommitHash() + "'.");
        }
    }
}
