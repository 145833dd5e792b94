/*
 * Undoes a checkout of the document in Parameters[0] on its server. It then refreshes the
 * document's checkout flag and version from an uncached server read and passes the document to the
 * checkin handler. If the undo call fails, the user is notified unless SuppressErrors is set, and
 * the refresh still runs. The operation is marked Complete and Succeeded once the handler returns,
 * or Failed if the refresh or the handler throws.
 */
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Common.Service.Operations.Enums;
using Evdavex.Common;
using Evdavex.Globalization;
using System;
using Evdavex.Client.Common.Service.FileTransfer.Handlers;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Common;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Common.ServerOperations.Enums;
using SydaRel.EvdavexServices;

namespace Evdavex.Client.Office.Core.Service.Operations
{
    /// <summary>
    ///     Implementation of UndoCheckoutOperation
    /// </summary>
    public class UndoCheckoutOperation : OperationBase
    {
        #region Private fields

        private readonly ICheckinHandler _checkinHandler;

        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="UndoCheckoutOperation" /> class.
        /// </summary>
        /// <param name="translationService">The translation service.</param>
        /// <param name="loggingService">The logging service.</param>
        /// <param name="checkinHandler">The handler triggered after the checkin has finished.</param>
        public UndoCheckoutOperation(ITranslationService translationService, ILoggingService loggingService, ICheckinHandler checkinHandler)
            : base(OperationAction.UndoCheckout, loggingService, translationService)
        {
            _checkinHandler = checkinHandler;
        }

        public override void Run()
        {
            _loggingService.Log(LoggingLevel.Info, "UndoCheckoutOperation.Run()");

            // The cast sits outside any try block, so a missing or wrong parameter escapes Run
            // instead of setting Failed.
            var doc = (IOfficeWrappedObject)Parameters[0];

            DesignTime.ApplicationHelperService.ShowProgressStatus(doc, _translationService.Translate("MsgText_CheckingInDocument"), true);
            try
            {
                // The return value is not inspected; only an exception counts as a failure here.
                doc.Server.UndoCheckoutDocument(doc.ItemID);
            }
            catch (Exception)
            {
                // Whether or not the error is shown, execution continues to the refresh below.
                if (!SuppressErrors)
                {
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(doc.OwnerWindow), "MsgText_CheckInProblem");
                }
            }
            try
            {
                var getItemResult = doc.Server.GetItemNoCache(doc.ItemID);
                if (getItemResult.Result == RequestResultCode.Success)
                {
                    var document = getItemResult.Data as Document;
                    if (document != null)
                    {
                        // True only when the server reports CheckedOut by the current user; a
                        // checkout held by another user, or no status at all, gives false.
                        doc.IsCheckedOut = document.Status.HasValue && document.Status.Value == DocumentStatus.CheckedOut && document.CheckOutUser.ID == doc.Server.CurrentUserID;
                        doc.Version = document.Version;
                    }
                }
                else
                {
                    // A failed read leaves IsCheckedOut and Version unchanged, but the handler
                    // still runs and the operation still completes as Succeeded.
                    ProcessErrorMessage(doc, getItemResult.Error.Message, "UndoCheckoutOperation error with get item: " + getItemResult.Error.Message);
                }

                _checkinHandler.HandleCheckin(doc);

                Succeeded = true;
                Status = OperationStatus.Complete;
            }
            catch (Exception)
            {
                Succeeded = false;
                Status = OperationStatus.Failed;
            }
            finally
            {
                // Runs on both the success and the failure path of the refresh, so the progress
                // shown at the start is always hidden once the undo call has returned or been
                // caught.
                DesignTime.ApplicationHelperService.HideProgressStatus(doc);
            }
        }
    }
}
