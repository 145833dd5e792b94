/*
 * Checks out the Office document passed as the first parameter on its server, with the server call
 * on a background worker and the result handled in the worker's completion callback. A failed
 * checkout is resolved by re-reading the item: a document locked by another user leads to a
 * wait-or-save-locally dialog. A released or in-progress document that is not auto-versioned gets
 * a new version and a second checkout, and any other failure is reported as an error. Once checked
 * out, a newer server version can replace the open file by closing it and downloading it again.
 * The callback then hands the object to the checkout handler and sets Succeeded and Status.
 */
using System;
using System.ComponentModel;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Service.FileTransfer.Handlers;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Common.Service.Operations.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.Service.FileTransfer;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Common;
using Evdavex.Globalization;

namespace Evdavex.Client.Office.Core.Service.Operations
{
    public class CheckoutOperation : OperationBase
    {
        private readonly IApplicationInfo _applicationInfo;
        private readonly ICheckoutHandler _checkoutHandler;
        /// <summary>
        /// Started with the wrapped object and Run as its callback while the user waits for another
        /// user's lock to be released.
        /// </summary>
        private readonly INotifyOnDocumentUnlockService _notifyOnDocumentUnlockService;
        /// <summary>
        /// Shown only when the document is locked by someone other than the current user; a null
        /// answer leads to neither waiting nor a local save.
        /// </summary>
        private readonly IDocumentLockedDialog _documentLockedDialog;
        private readonly IBackgroundWorkerService _backgroundWorkerService;
        private readonly ISaveDocumentHelper _saveDocumentHelper;
        private readonly IDownloader _downloader;
        private readonly IDownloadHandler _downloadHandler;
        /// <summary>
        /// Asked only after a successful checkout; a true answer keeps Succeeded false even if the
        /// user declines the reload.
        /// </summary>
        private readonly IDocumentVersionService _documentVersionService;

        public CheckoutOperation(IApplicationInfo applicationInfo, ITranslationService translationService, ILoggingService loggingService, ICheckoutHandler checkoutHandler, IDocumentLockedDialog documentLockedDialog, INotifyOnDocumentUnlockService notifyOnDocumentUnlockService, IBackgroundWorkerService backgroundWorkerService, ISaveDocumentHelper saveDocumentHelper, IDownloader downloader, IDownloadHandler downloadHandler, IDocumentVersionService documentVersionService)
            : base(OperationAction.Checkout, loggingService, translationService)
        {
            _applicationInfo = applicationInfo;
            _checkoutHandler = checkoutHandler;
            _documentLockedDialog = documentLockedDialog;
            _notifyOnDocumentUnlockService = notifyOnDocumentUnlockService;
            _backgroundWorkerService = backgroundWorkerService;
            _saveDocumentHelper = saveDocumentHelper;
            _downloader = downloader;
            _downloadHandler = downloadHandler;
            _documentVersionService = documentVersionService;
        }

        /// <summary>
        /// Returns without touching Status when the item cannot or need not be checked out;
        /// otherwise Status is set later by the completion handler or by the outer catch.
        /// </summary>
        public override void Run()
        {
            _loggingService.Log(LoggingLevel.Verbose, "CheckOutOperation.Run()");
            var wrappedObject = (IOfficeWrappedObject) (Parameters[0]);

            // A null IsCheckedOut counts as not checked out, so a fresh object with ItemID 5, a
            // server and no status polling active goes on to the checkout.
            if (wrappedObject.ItemID <= 0 || wrappedObject.Server == null || wrappedObject.IsCheckedOut != null && wrappedObject.IsCheckedOut.Value || DesignTimeWrapper.DesignTime.ApplicationHelperService.PollDocumentStatusActive) return;

            try
            {
                DesignTimeWrapper.DesignTime.ApplicationHelperService.ShowProgressStatus(wrappedObject, _translationService.Translate("MsgText_CheckingOutDocument"), true);

                // The request carries only the server and item ID; the worker writes the server's
                // checkout result into its Data.
                var args = new DataLoadEventArgs<IServerRequestResult<bool>> { Server = wrappedObject.Server, BLItem = new BLItem { ID = wrappedObject.ItemID } };
                using (var worker = _backgroundWorkerService)
                {
                    // Declared before it is assigned so the completed handler can unsubscribe
                    // itself by reference.
                    RunWorkerCompletedEventHandler completed = null;
                    DoWorkEventHandler doWork = delegate(object sender, DoWorkEventArgs e)
                    {
                        try
                        {
                            var eventArgs = e.Args<IServerRequestResult<bool>>();
                            // Runs on the worker thread; if it throws, Data stays unset and the
                            // completion handler skips all result processing.
                            eventArgs.Data = eventArgs.Server.CheckoutDocument(eventArgs.BLItem.ID);
                            e.Args(eventArgs);
                        }
                        catch (Exception exception)
                        {
                            UserInteractionHelper.Instance.NotifyError(new WindowWrapper(wrappedObject.OwnerWindow), "MsgText_CheckOutProblem", null, true);
                            _loggingService.Log(LoggingLevel.Error, "Exception on checkout: " + exception.Message + " Stacktrace: " + exception.StackTrace);
                        }
                    };
                    completed = delegate(object sender, RunWorkerCompletedEventArgs e)
                    {
                        // Unsubscribing first keeps the same injected worker service from invoking
                        // these handlers again on a later run, including the re-run started by the
                        // unlock notifier.
                        worker.DoWork -= doWork;
                        worker.RunWorkerCompleted -= completed;
                        try
                        {
                            if (e != null && e.Args<IServerRequestResult<bool>>() != null && e.Args<IServerRequestResult<bool>>().Data != null)
                            {
                                // Stays None unless the error path reads the document; it is
                                // passed to the download properties if the file is reloaded.
                                VersionStatus versionStatus = VersionStatus.None;
                                if (e.Args<IServerRequestResult<bool>>().Data.Error != null)
                                {
                                    // The checkout error alone does not give the holder or version
                                    // state, so the item is read again to get its current status,
                                    // checkout user and version status.
                                    var result = wrappedObject.Server.GetItemNoCache(wrappedObject.ItemID, 0);

                                    if (result.Result == RequestResultCode.Success)
                                    {
                                        var document = (Document) result.Data;
                                        bool? decision = null;
                                        versionStatus = document.VersionStatus;
                                        // True only when the server reports CheckedOut by the
                                        // current user; a lock held by user 7 while CurrentUserID
                                        // is 3 gives false.
                                        wrappedObject.IsCheckedOut = document.Status != null && document.Status == DocumentStatus.CheckedOut && document.CheckOutUser != null &&
                                                            document.CheckOutUser.ID == wrappedObject.Server.CurrentUserID;
                                        // Sub-code InvalidState_CheckedOut is the locked-by-another-user case: the
                                        // user either waits for release or keeps a local copy, and
                                        // the operation always ends as completed but not
                                        // succeeded.
                                        if (e.Args<IServerRequestResult<bool>>().Data.Error.SubCode == EvdavexFaultCode.InvalidState_CheckedOut)
                                        {
                                            // When the lock is this user's own, no dialog appears,
                                            // decision stays null and the flow continues to the
                                            // newer-version check as a checked-out document.
                                            if (!wrappedObject.IsCheckedOut.Value)
                                                decision = _documentLockedDialog.ShowDialog(wrappedObject.OwnerWindow, document.CheckOutUser != null ? document.CheckOutUser.FullName : null);
                                            if (decision != null)
                                                try
                                                {
                                                    if (decision.Value)
                                                    {
                                                        DesignTimeWrapper.DesignTime.ApplicationHelperService.ShowProgressStatus(wrappedObject, _translationService.Translate("MsgText_WaitingForDocument"), true);
                                                        // Run is the callback, so the whole operation starts
                                                        // over later; returning here skips HandleCheckout,
                                                        // but the finally block still marks the operation
                                                        // complete and unsuccessful.
                                                        _notifyOnDocumentUnlockService.Start(wrappedObject, Run);
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        // Declining the wait keeps a local copy in the
                                                        // Evdavex folder under the document's full name; the
                                                        // flow then continues with IsCheckedOut false.
                                                        _saveDocumentHelper.SaveLocally(wrappedObject, DownloadSaveToLocation.EvdavexFolder, wrappedObject.FullName, true, true);
                                                    }
                                                }
                                                finally
                                                {
                                                    Status = OperationStatus.Complete;
                                                    Succeeded = false;
                                                }
                                        }
                                        else if ((document.IsAutoVersioned == null || !document.IsAutoVersioned.Value) &&
                                                 (document.VersionStatus == VersionStatus.StorageReleased || document.VersionStatus == VersionStatus.InProgress))
                                        {
                                            // A new version comes first, then a second checkout
                                            // runs directly inside the completion callback rather
                                            // than on the worker.
                                            var createVersion = wrappedObject.Server.CreateNewItemVersion(wrappedObject.ItemID);
                                            if (createVersion.Result == RequestResultCode.Success)
                                            {
                                                var checkoutResult = wrappedObject.Server.CheckoutDocument(wrappedObject.ItemID);
                                                if (checkoutResult.Result == RequestResultCode.Success)
                                                {
                                                    // Set directly instead of read back, so the version
                                                    // check below treats the new version as checked out.
                                                    wrappedObject.IsCheckedOut = true;
                                                }
                                                else
                                                {
                                                    ProcessErrorMessage(wrappedObject, checkoutResult.Error.Message, "An error on checkout after create new version: " + checkoutResult.Error.Message);
                                                }
                                            }
                                            else
                                            {
                                                ProcessErrorMessage(wrappedObject, createVersion.Error.Message, "An error on create new item version: " + createVersion.Error.Message);
                                            }
                                        }
                                        else
                                        {
                                            // Any other sub-code reports the original checkout
                                            // error unchanged.
                                            ProcessErrorMessage(wrappedObject, e.Args<IServerRequestResult<bool>>().Data.Error.Message, "Error on second check out: " + e.Args<IServerRequestResult<bool>>().Data.Error.Message);
                                        }
                                    }
                                    else
                                    {
                                        ProcessErrorMessage(wrappedObject, result.Error.Message, "Error on check out on GetItem: " + result.Error.Message);
                                    }
                                }
                                else
                                {
                                    // Without an error, the server's boolean result is taken as
                                    // the checkout state.
                                    wrappedObject.IsCheckedOut = (e.Args<IServerRequestResult<bool>>().Data.Data);
                                }

                                var fileIsNewer = false;
                                if (wrappedObject.IsCheckedOut != null && wrappedObject.IsCheckedOut.Value)
                                {
                                    fileIsNewer = _documentVersionService.IsServerVersionNewer(wrappedObject);
                                    // fileIsNewer is set before the question is asked, so
                                    // answering No still leaves Succeeded false below.
                                    if (fileIsNewer && UserInteractionHelper.Instance.AskQuestionYesNo(new WindowWrapper(wrappedObject.OwnerWindow), String.Format(_translationService.Translate("Lbl_Update"), wrappedObject.Name),
                                                                        _translationService.Translate("MsgText_NewerDocument"), UserInteractionResult.Yes, false) == UserInteractionResult.Yes)
                                    {
                                        // Owner window and path are captured before Close so the
                                        // download callbacks still have them after the document is
                                        // closed.
                                        var ownerWindow = wrappedObject.OwnerWindow;
                                        var downloadPath = wrappedObject.FullName;

                                        // The Recent entry is built from the open object before it
                                        // is closed and is later handed to the download handler.
                                        var doc = new Recent(ServerWrappedObjectConverter.OfficeWrappedObjectConvert(wrappedObject), _applicationInfo.Application, RecentObjectType.Document);
                                        // The flag is raised only around Close so the application
                                        // helper can tell that this close belongs to a checkout,
                                        // and it is reset right after.
                                        DesignTimeWrapper.DesignTime.ApplicationHelperService.ClosingOnCheckout = true;
                                        wrappedObject.Close();
                                        DesignTimeWrapper.DesignTime.ApplicationHelperService.ClosingOnCheckout = false;

                                        DesignTimeWrapper.DesignTime.ApplicationHelperService.ShowProgressStatus(wrappedObject, _translationService.Translate("MsgText_ProgressOpeningDocument"));
                                        // Downloads the item again to the same path; progress
                                        // feeds the percentage display and the completion callback
                                        // opens the file or reports the error.
                                        _downloader.Get(downloadPath, wrappedObject.ItemID, null, wrappedObject.Server, delegate(object gs, ProgressChangedEventArgs ge)
                                        {
                                            DesignTimeWrapper.DesignTime.ApplicationHelperService.UpdateProgressStatus(wrappedObject, ge.ProgressPercentage);
                                        }, delegate(object gs, TransferCompleteEventArgs ge)
                                        {
                                            if (ge.Transfer.Status == TransferStatus.Success)
                                            {
                                                // versionStatus here is the one read on the error
                                                // path, or None when the first checkout succeeded
                                                // directly.
                                                _downloadHandler.HandleDownload(
                                                    new DownloadProperties(downloadPath, ge.Server, ge.ItemID, ge.Version, null, doc, ge.IsCheckedOut, ge.CheckedOutUserID, ge.CheckOutDate, versionStatus), true,
                                                    _applicationInfo.Application);
                                                DesignTimeWrapper.DesignTime.ApplicationHelperService.HideProgressStatus(wrappedObject);
                                            }
                                            else if (ge.Transfer.Status == TransferStatus.Error)
                                            {
                                                DesignTimeWrapper.DesignTime.ApplicationHelperService.HideProgressStatus(wrappedObject);
                                                // Uses the captured owner window, since the document
                                                // was closed before the download started.
                                                UserInteractionHelper.Instance.NotifyError(new WindowWrapper(ownerWindow), ge.Exception.Message, null, false);
                                            }
                                        });
                                    }
                                }
                                // Reached for every handled result except the wait-for-unlock
                                // return.
                                _checkoutHandler.HandleCheckout(wrappedObject);
                                // Checked out with no newer server version gives true; checked out
                                // with a newer one gives false even after a successful reload.
                                Succeeded = wrappedObject.IsCheckedOut != null && wrappedObject.IsCheckedOut.Value && !fileIsNewer;
                                Status = OperationStatus.Complete;
                            }
                        }
                        catch (Exception exception)
                        {
                            _loggingService.Log(LoggingLevel.Error, "Error on check out: " + exception.Message);
                            // Any failure while handling the result resets the local checkout
                            // state and marks the operation failed.
                            wrappedObject.IsCheckedOut = false;
                            Status = OperationStatus.Failed;
                        }
                    };
                    worker.DoWork += doWork;
                    worker.RunWorkerCompleted += completed;
                    // Run returns right after starting the worker; Status and Succeeded are set
                    // later in the completion handler.
                    worker.RunWorkerAsync(args);
                }
            }
            catch (Exception)
            {
                // Exceptions while starting the worker hide the progress shown above and mark the
                // operation failed.
                DesignTimeWrapper.DesignTime.ApplicationHelperService.HideProgressStatus(wrappedObject);
                Status = OperationStatus.Failed;
            }
        }
    }
}
