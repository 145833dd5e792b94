/*
 * Checks a wrapped Office document in on the server. It then re-reads the item to bring the local
 * checked-out flag and version in line, and passes the object to the injected check-in handler.
 * Run expects Parameters in the order wrapped object, reason, policy-confirmed flag. If the
 * check-in is refused or the item read fails, Status ends as Failed; only when neither fails does
 * Run set Succeeded and Complete.
 */
using System;

using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.FileTransfer.Handlers;
using Evdavex.Client.Common.Service.Operations.Enums;
using static Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Common;
using Evdavex.Globalization;

namespace Evdavex.Client.Office.Core.Service.Operations
{
    public class CheckinOperation : OperationBase
    {
        private readonly ICheckinHandler _checkinHandler;

        public CheckinOperation(ITranslationService translationService, ILoggingService loggingService, ICheckinHandler checkinHandler)
            : base(Common.Service.Operations.Enums.OperationAction.Checkin, loggingService, translationService)
        {
            _checkinHandler = checkinHandler;
        }

        /// <summary>
        /// Runs the operation.
        /// </summary>
        public override void Run()
        {
            _loggingService.Log(LoggingLevel.Verbose, "CheckInOperation.Run()");
            // These casts run before any try block, so a missing or mistyped parameter throws
            // straight to the caller and the progress status is never shown.
            var wrappedObject = (IOfficeWrappedObject)Parameters[0];
            var reason = (string)Parameters[1];
            var gocPolicyConfirmed = (bool)Parameters[2];
            // Shown here and hidden only in the finally of the second try, which covers the item
            // read and the handler call.
            ApplicationHelperService.ShowProgressStatus(wrappedObject, _translationService.Translate("MsgText_CheckingInDocument"), true);
            try
            {
                // The server's refusal comes back as the result's error, and is handled as a throw.
                var checkinResult = wrappedObject.Server.CheckinDocument(wrappedObject.ItemID, reason, gocPolicyConfirmed);
                if (checkinResult.Error != null)
                    throw checkinResult.Error.Exception;
            }
            catch
            {
                // A failed check-in is reported and fails the operation; the refresh below still
                // runs so local state matches the server either way.
                Status = OperationStatus.Failed;
                if (!SuppressErrors)
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(wrappedObject.OwnerWindow), "MsgText_CheckInProblem", null, true);
            }
            try
            {
                // Re-reads the item after the check-in attempt, whatever its outcome, so the
                // fields below reflect the server's current state.
                var project = wrappedObject.Server.GetItemNoCache(wrappedObject.ItemID, 0);

                if (project.Result == Common.ServerOperations.Enums.RequestResultCode.Succeeded)
                {
                    // If Data is not a Document, the as-cast yields null and both local fields
                    // keep their old values.
                    var doc = project.Data as SydaRel.EvdavexServices.Document;

                    if (doc != null)
                    {
                        // True only when the server reports the document checked out and its
                        // checkout user is the current user; a checkout held by someone else reads
                        // as false.
                        wrappedObject.IsCheckedOut = doc.Status == SydaRel.EvdavexServices.DocumentStatus.CheckedOut && doc.CheckOutUser.ID == wrappedObject.Server.CurrentUserID;
                        wrappedObject.Version = doc.Version;
                    }
                }
                else
                    ProcessErrorMessage(wrappedObject, project.Error.Message, "Check-in error with get item: " + project.Error.Message);

                // Runs even after a failed check-in or get-item; a Failed status set by either
                // stays.
                _checkinHandler.HandleCheckin(wrappedObject);

                // Succeeded is only ever set true here; the first catch leaves it at its prior
                // value.
                if (Status != OperationStatus.Failed)
                {
                    Succeeded = true;
                    Status = OperationStatus.Complete;
                }

            }
            catch (Exception)
            {
                // Covers throws from the item read, the Document fields and the handler; unlike
                // the first catch, no error is shown to the user here.
                Succeeded = false;
                Status = OperationStatus.Failed;
            }
            finally
            {
                ApplicationHelperService.HideProgressStatus(wrappedObject);
            }
        }
    }
}
