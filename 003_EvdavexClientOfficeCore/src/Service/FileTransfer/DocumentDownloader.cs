namespace Evdavex.Client.Office.Core.Service.FileTransfer
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using SydaRel.EvdavexServices;
    using Common.DataContainer;
    using Common.Enums;
    using Common.Office;
    using Common.Service;
    using Common.Service.FileTransfer;
    using Common.Service.FileTransfer.Handlers;
    using Common.Service.FileTransfer.Transfers;
    using Common.Services;
    using Common.ServerOperations.Enums;
    using Common.ServerOperations.Services;
    using DesignTimeWrapper;
    using Globalization;
    using PostSharp.Patterns.Diagnostics;
    using Util;

    /// <summary>
    /// The document downloader class
    /// </summary>
    [Log]
    public class DocumentDownloader : IDocumentDownloader
    {
        /// <summary>
        /// The background worker service
        /// </summary>
        private IBackgroundWorkerService backgroundWorkerService;

        /// <summary>
        /// The downloader
        /// </summary>
        private IDownloader downloader;

        /// <summary>
        /// The download handler
        /// </summary>
        private IDownloadHandler downloadHandler;

        /// <summary>
        /// The save location service
        /// </summary>
        private ISaveLocationService saveLocationService;

        /// <summary>
        /// The server helper
        /// </summary>
        private IServerHelperService serverHelper;

        /// <summary>
        /// The file service
        /// </summary>
        private IFileService fileService;

        /// <summary>
        /// The translation service
        /// </summary>
        private readonly ITranslationService translationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentDownloader" /> class.
        /// </summary>
        /// <param name="translationService">The translation service.</param>
        /// <param name="downloader">The downloader.</param>
        /// <param name="downloadHandler">The download handler.</param>
        /// <param name="saveLocationService">The save location service.</param>
        /// <param name="serverHelper">The server helper.</param>
        /// <param name="fileService">The file service.</param>
        /// <param name="backgroundWorkerService">The background worker service.</param>
        [Log]
        public DocumentDownloader(ITranslationService translationService, IDownloader downloader, IDownloadHandler downloadHandler, ISaveLocationService saveLocationService, IServerHelperService serverHelper, IFileService fileService, IBackgroundWorkerService backgroundWorkerService)
        {
            // The translation service is the only dependency set through its field; the rest go
            // through the private properties, which hold no logic beyond the field.
            this.translationService = translationService;
            Downloader = downloader;
            DownloadHandler = downloadHandler;
            SaveLocationService = saveLocationService;
            ServerHelper = serverHelper;
            FileService = fileService;
            BackgroundWorkerService = backgroundWorkerService;
        }

        /// <summary>
        /// Gets or sets the background worker service.
        /// </summary>
        /// <value>
        /// The background worker service.
        /// </value>
        private IBackgroundWorkerService BackgroundWorkerService
        {
            get
            {
                return backgroundWorkerService;
            }

            set
            {
                backgroundWorkerService = value;
            }
        }

        /// <summary>
        /// Gets or sets the downloader.
        /// </summary>
        /// <value>
        /// The downloader.
        /// </value>
        private IDownloader Downloader
        {
            get
            {
                return downloader;
            }

            set
            {
                downloader = value;
            }
        }

        /// <summary>
        /// Gets or sets the download handler.
        /// </summary>
        /// <value>
        /// The download handler.
        /// </value>
        private IDownloadHandler DownloadHandler
        {
            get
            {
                return downloadHandler;
            }

            set
            {
                downloadHandler = value;
            }
        }

        /// <summary>
        /// Gets or sets the save location service.
        /// </summary>
        /// <value>
        /// The save location service.
        /// </value>
        private ISaveLocationService SaveLocationService
        {
            get
            {
                return saveLocationService;
            }

            set
            {
                saveLocationService = value;
            }
        }

        /// <summary>
        /// Gets or sets the server helper.
        /// </summary>
        /// <value>
        /// The server helper.
        /// </value>
        private IServerHelperService ServerHelper
        {
            get
            {
                return serverHelper;
            }

            set
            {
                serverHelper = value;
            }
        }

        /// <summary>
        /// Gets or sets the file service.
        /// </summary>
        /// <value>
        /// The file service.
        /// </value>
        private IFileService FileService
        {
            get
            {
                return fileService;
            }

            set
            {
                fileService = value;
            }
        }

        /// <summary>
        /// Downloads files Asynchronous in the background.
        /// </summary>
        /// <param name="referencedObject">The wrapped object on which the file will be opened.</param>
        /// <param name="recent">The recent.</param>
        /// <param name="addin">The add-in.</param>
        public void Get(IOfficeWrappedObject referencedObject, IRecent recent, OneClientComponentType addin)
        {
            // Each call adds a DoWork handler to the same worker service; it removes itself when it
            // runs, so it does not run again on the next RunWorkerAsync.
            DoWorkEventHandler doWork = null;
            doWork = (sender, e) =>
            {
                BackgroundWorkerService.DoWork -= doWork;
                // No server for this recent entry means nothing can be fetched, so the work ends
                // quietly with no progress shown.
                var server = ServerHelper.GetServer(recent);
                if (server == null)
                {
                    return;
                }

                // Fetched without cache so a rename on the server is seen. The recent entry is
                // removed and added again only when the call succeeds and the name differs, which
                // keeps the list showing the current name.
                var reqItemResult = server.GetItemNoCache(recent.ObjectID, 0);
                if (reqItemResult.Result == RequestResultCode.SUCCESS && reqItemResult.Data.Name != recent.Name)
                {
                    recent.Name = reqItemResult.Data.Name;

                    DesignTimeWrapper.DesignTime.ApplicationHelperService.RemoveRecent(recent);
                    DesignTimeWrapper.DesignTime.ApplicationHelperService.AddRecent(recent);
                }

                // Version and folder are passed as null, so the latest version is fetched and the
                // file name gets no version suffix. Passing true asks for the embedded properties
                // to be checked.
                this.Get(referencedObject, recent.Name, recent.ObjectID, null, null, server, recent, true, addin);
            };
            BackgroundWorkerService.DoWork += doWork;
            BackgroundWorkerService.RunWorkerAsync();
        }

        /// <summary>
        /// Downloads files Asynchronous in the background.
        /// </summary>
        /// <param name="referencedObject">The wrapped object on which the file will be opened.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="itemId">The item identifier.</param>
        /// <param name="version">The version.</param>
        /// <param name="folderId">The folder identifier.</param>
        /// <param name="server">The server.</param>
        /// <param name="wrappedObject">The wrapped object.</param>
        /// <param name="includeEmbeddedProperties">if set to <c>true</c> the embedded properties will be checked after downloading.</param>
        /// <param name="addin">The add-in.</param>
        public void Get(IOfficeWrappedObject referencedObject, string filename, int itemId, int? version, int? folderId, Common.Service.IServer server, IRecent wrappedObject, bool includeEmbeddedProperties, OneClientComponentType addin)
        {
            // Older versions are saved under a distinct name so they do not collide with the
            // current document. For example "Report.docx" with version 3 becomes
            // "Report_(v3).docx". When embedded properties are included, the plain name is kept
            // even if a version is given.
            if (version != null && !includeEmbeddedProperties)
            {
                string extension = Path.GetExtension(filename);
                filename = Path.GetFileNameWithoutExtension(filename);
                filename += "_(v" + version.Value + ")";
                filename += extension;
            }

            // A null, empty or blank location is taken as the user cancelling, and nothing is
            // downloaded.
            var saveLocation = SaveLocationService.GetSaveLocation(filename);
            if (string.IsNullOrWhiteSpace(saveLocation))
            {
                return;
            }

            // Any stale local copy must be removed before the download starts. If it cannot be
            // deleted, the user has already been told and the download is skipped.
            if (AreServerUpdatesApplied(saveLocation) == false)
            {
                return;
            }

            // Progress is shown only after the file checks pass. Every path that follows must hide
            // it again.
            DesignTimeWrapper.DesignTime.ApplicationHelperService.ShowProgressStatus(referencedObject, this.translationService.Translate("MsgText_ProgressOpeningDocument"));

            Downloader.Get(
                saveLocation,
                itemId,
                version,
                server,
                (sender, e) => DesignTimeWrapper.DesignTime.ApplicationHelperService.UpdateProgressStatus(referencedObject, e.ProgressPercentage),
                (sender, e) =>
                {
                    // The completion callback queries the server again without cache to read the
                    // current version status. It makes this call even for failed transfers.
                    var reqItemResult = server.GetItemNoCache(itemId, 0);

                    // Both the transfer and the item lookup must succeed before the file is handed
                    // on. The cast assumes the item data is a Document.
                    if (e.Transfer.Status == TransferStatus.Completed && reqItemResult.Result == RequestResultCode.SUCCESS)
                    {
                        var versionStatus = ((Document)reqItemResult.Data).VersionStatus;

                        DownloadHandler.HandleDownload(new DownloadProperties(saveLocation, e.Server, e.ItemID, e.Version, folderId, wrappedObject, e.IsCheckedOut, e.CheckedOutUserID, e.CheckOutDate, versionStatus), includeEmbeddedProperties, addin);

                        DesignTimeWrapper.DesignTime.ApplicationHelperService.HideProgressStatus(referencedObject);
                    }
                    else if (e.Transfer.Status == TransferStatus.Failed || reqItemResult.Result == RequestResultCode.FAILURE)
                    {
                        DesignTimeWrapper.DesignTime.ApplicationHelperService.HideProgressStatus(referencedObject);
                        // The exception passed here is null unless it is a ServerException.
                        DownloadHandler.HandleFailedDownload(wrappedObject, e.Exception as ServerException);
                    }
                });
        }

        /// <summary>
        /// Deletes the local file if it exists.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>True if no local file is left at the path</returns>
        private bool AreServerUpdatesApplied(string path)
        {
            // A blank path returns false, so the caller stops.
            if (!string.IsNullOrWhiteSpace(path))
            {
                if (FileService.FileExists(path))
                {
                    try
                    {
                        FileService.DeleteFile(path);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Only access and I/O errors are reported to the user as "unable to save".
                        // Any other exception is rethrown to the caller.
                        if (ex is UnauthorizedAccessException || ex is IOException)
                        {
                            var process = System.Diagnostics.Process.GetCurrentProcess();
                            UserInteractionHelper.Instance.NotifyError(new Tools.Wrappers.WindowWrapper(process), "MsgText_UnableToSave", null, true);
                            return false;
                        }
                        throw;
                    }
                }

                // There was no file to delete, so the path is already clear.
                return true;
            }

            return false;
        }
    }
}
