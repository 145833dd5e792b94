namespace Evdavex.Client.Office.Core.Services
{
    using System;

    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Forms;
    using Evdavex.Client.Common.Forms.ReturnValues;
    using Evdavex.Client.Common.Office;
    using Evdavex.Client.Common.ServerOperations.Enums;
    using Evdavex.Client.Common.Service.FileTransfer;
    using Evdavex.Client.Common.Service.FileTransfer.Handlers;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Service.FileTransfer;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Wrappers;

    using SydaRel.EvdavexServices;

    /// <summary>
    /// Service to check for new versions
    /// </summary>
    public class DocumentVersionService : IDocumentVersionService
    {
        /// <summary>
        /// The <see cref="INewVersionOptionsDialog"/> dialog instance
        /// </summary>
        private readonly INewVersionOptionsDialog newVersionOptionsDialog;
        
        /// <summary>
        /// The <see cref="IDownloader"/> instance
        /// </summary>
        private readonly IDownloader downloader;
        
        /// <summary>
        /// The <see cref="IDownloadHandler"/> instance
        /// </summary>
        private readonly IDownloadHandler downloadHandler;

        /// <summary>
        /// The <see cref="IApplicationInfo"/> instance
        /// </summary>
        private readonly IApplicationInfo applicationInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentVersionService" /> class. 
        /// </summary>
        /// <param name="newVersionOptionsDialog">
        /// The new version options dialog.
        /// </param>
        /// <param name="downloader">
        /// The file downloader
        /// </param>
        /// <param name="downloadHandler">
        /// The download handler
        /// </param>
        /// <param name="applicationInfo">
        /// The application info
        /// </param>
        public DocumentVersionService(INewVersionOptionsDialog newVersionOptionsDialog, IDownloader downloader, IDownloadHandler downloadHandler, IApplicationInfo applicationInfo)
        {
            this.newVersionOptionsDialog = newVersionOptionsDialog;
            this.downloader = downloader;
            this.downloadHandler = downloadHandler;
            this.applicationInfo = applicationInfo;
        }

        /// <summary>
        /// Determines whether the server contains a newer version of the specified document.
        /// </summary>
        /// <param name="document">The document in question.</param>
        /// <returns>
        ///     <c>true</c> if the server contains a newer version; otherwise, <c>false</c>.
        /// </returns>
        public bool IsServerVersionNewer(IOfficeWrappedObject document)
        {
            Document serverDocument;
            // The server copy is fetched but discarded here; only the comparison result matters to
            // callers that merely want to know.
            return IsNewerVersionOnServer(document, out serverDocument);
        }

        /// <summary>
        /// Determines whether the server contains a newer version of the specified document.
        /// </summary>
        /// <param name="document">The document in question.</param>
        /// <param name="serverDocument">The server document.</param>
        /// <returns>
        ///     <c>true</c> if the server contains a newer version; otherwise, <c>false</c>.
        /// </returns>
        private bool IsNewerVersionOnServer(IOfficeWrappedObject document, out Document serverDocument)
        {
            // The no-cache lookup reads the current server state, so a newer version saved by
            // someone else since opening is seen; the meaning of the second argument is left as
            // passed.
            var result = document.Server.GetItemNoCache(document.ItemID, 0);
            if (result.Result == RequestResultCode.Success)
            {
                // The ping gives the server clock so the offset between server and local UTC time
                // can be applied; if it fails the offset stays zero and the times are compared
                // unadjusted.
                var serverTimeResult = document.Server.Ping();
                var serverOffset = TimeSpan.Zero;
                if (serverTimeResult.Result == RequestResultCode.Success)
                {
                    // Example: server time 10:05:00 and local UTC 10:03:30 give an offset of
                    // +1:30, which is subtracted from the server modification time below.
                    serverOffset = serverTimeResult.Data.ServerTime.Subtract(DateTime.UtcNow);
                }

                // Only set on success; on failure the out value is null, and callers must not read
                // it in that case.
                serverDocument = (Document)result.Data;
                var serverModificationTime = serverDocument.ContentModified;
                
                // truncate to minutes, because somehow the millisecs diff
                serverModificationTime = new DateTime(serverModificationTime.Year, serverModificationTime.Month, serverModificationTime.Day, serverModificationTime.Hour, serverModificationTime.Minute, 0, serverModificationTime.Kind);

                // On a successful lookup the out value stays assigned even when the server copy is
                // not newer.
                var documentLastSaveTime = document.LastSaveTime;

                // If the file on the server is newer than the opened document
                if (serverModificationTime.Subtract(serverOffset) > documentLastSaveTime)
                {
                    return true;
                }
            }
            else
            {
                serverDocument = null;
            }

            return false;
        }

        /// <summary>
        /// If a newer version is available then prompt the user and open the new version after download
        /// </summary>
        /// <param name="document">The document that is opened atm</param>
        /// <returns>If the document handling should be cancelled</returns>
        public bool CheckForNewVersion(IOfficeWrappedObject document)
        {
            Document serverDocument;
            if (IsNewerVersionOnServer(document, out serverDocument))
            {
                var dialogResult = this.newVersionOptionsDialog.ShowDialog(document.OwnerWindow);
                if (dialogResult == NewVersionOptionsReturnValue.OpenServerVersion || dialogResult == NewVersionOptionsReturnValue.OpenServerVersionDontAskMeAgain)
                {
                    // Only the plain "open server version" choice downloads now; the "don't ask
                    // again" choice still returns true without closing or downloading the
                    // document.
                    bool getNewDocument = dialogResult == NewVersionOptionsReturnValue.OpenServerVersion;                  

                    if (getNewDocument)
                    {
                        // The name is captured before closing, because the document is no longer
                        // usable for it after Close.
                        var name = document.FullName;

                        // If document on disk get it from server and open this version
                        // Document needs to get closed otherwise server download does not know whether the file is locked or not.
                        DesignTime.ApplicationHelperService.ClosingOnCheckout = true;
                        // The flag is raised only around Close so the close handlers can tell this
                        // close apart from one the user started.
                        document.Close();
                        DesignTime.ApplicationHelperService.ClosingOnCheckout = false;

                        // The download runs asynchronously; this method returns before the
                        // callbacks fire, and the closed document is only reopened from the
                        // completion callback.
                        downloader.Get(name, document.ItemID, null, document.Server, (s, args) => DesignTime.ApplicationHelperService.UpdateProgressStatus(document, args.ProgressPercentage), (s, args) =>
                        {
                            if (args.Transfer.Status == TransferStatus.Finished)
                            {
                                // serverDocument is captured by the closure; it is non-null here
                                // because this branch is only reached after a successful server
                                // lookup.
                                downloadHandler.HandleDownload(new DownloadProperties(name, args.Server, args.ItemID, args.Version, null, null, args.IsCheckedOut, args.CheckedOutUserID, args.CheckOutDate, serverDocument.VersionStatus), true, applicationInfo.Application);

                                DesignTime.ApplicationHelperService.HideProgressStatus(document);
                            }
                            else if (args.Transfer.Status == TransferStatus.Error)
                            {
                                DesignTime.ApplicationHelperService.HideProgressStatus(document);
                                // The progress indicator is hidden before the error is shown so it
                                // does not stay on screen behind the message.
                                UserInteractionHelper.Instance.NotifyError(new WindowWrapper(document.OwnerWindow), args.Exception.Message, null, false);
                            }
                        });
                    }

                    // True tells the caller to stop its own handling of the document, whether it
                    // was closed for download or the user chose not to be asked again.
                    return true;
                }
            }

            return false;
        }
    }
}
