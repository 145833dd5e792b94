using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Core.Services
{
    /// <summary>
    /// This class wraps the terminateServices that is used only
    /// in word. Its necessary, because example the runtimePolicyAdapterfactory
    /// must be used only in word and not for example in UploadAddin.
    /// </summary>
    public class ApplicationTerminateService : IApplicationTerminateService
    {
        /// <summary>
        /// Finalizes the service
        /// </summary>
        [MethodTraceLogging]
        public void Terminate()
        {
        }
    }
}
