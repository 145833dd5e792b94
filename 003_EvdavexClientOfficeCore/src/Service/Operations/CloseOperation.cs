/*
 * Closes the Office document passed as the first parameter and reports the operation as complete
 * and successful.
 */
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.Operations.Enums;
using Evdavex.Globalization;
using Evdavex.Common;

namespace Evdavex.Client.Office.Core.Service.Operations
{
    public class CloseOperation : OperationBase
    {
        public CloseOperation(ILoggingService loggingService, ITranslationService translationService)
            : base(OperationAction.Close, loggingService, translationService)
        {
        }

        public override void Run()
        {
            _loggingService.Log(LoggingLevel.Verbose, "CloseOperation.Run()");
            ((IOfficeWrappedObject) (Parameters[0])).Close();
            // No result from Close is checked; an exception from it propagates before Succeeded
            // and Status are set.
            Succeeded = true;
            Status = OperationStatus.Complete;
        }
    }
}
