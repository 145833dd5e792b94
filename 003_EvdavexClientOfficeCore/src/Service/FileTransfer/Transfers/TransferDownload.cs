/*
 * Downloads one server item into a local file on a background task and reports the outcome through
 * TransferComplete. The constructors leave the transfer in Wait with File as the download type.
 * Start then builds the request, optionally asks the server which download types exist, resolves
 * conflicts with an existing local file, retries while the server reports the item as not loaded,
 * streams the content to disk while forwarding progress, applies optional timestamps and fills the
 * completion arguments. Option properties such as OverwriteExistingFile, SaveEnumeratedName and
 * the timestamp values are read inside the task, so they must be set before Start is called.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Tools.Helpers;


namespace Evdavex.Client.Office.Core.Service.FileTransfer.Transfers
{
    /// <summary>
    /// Class TransferDownload.
    /// </summary>
    public class TransferDownload : TransferBase
    {
        /// <summary>
        /// Occurs when [progress handler].
        /// </summary>
        public override event EventHandler<ProgressChangedEventArgs> ProgressHandler;

        /// <summary>
        /// Occurs when [transfer complete].
        /// </summary>
        public override event EventHandler<TransferCompleteEventArgs> TransferComplete;

        /// <summary>
        /// Initializes a new instance of the <see cref="TransferDownload" /> class.
        /// </summary>
        /// <param name="localFileLocation">The local file location.</param>
        /// <param name="name">The name.</param>
        /// <param name="server">The server.</param>
        /// <param name="itemId">The item unique identifier.</param>
        public TransferDownload(string localFileLocation, string name, IServer server, int itemId)
        {
            // Each transfer gets a fresh ID, which Start copies into the completion arguments and
            // passes to the ContentStream so listeners can match events to this transfer.
            ID = Guid.NewGuid();
            this.Created = DateTime.Now;
            // Status stays Wait until Start runs, then moves to Started and finally to Succeed or
            // Failed at the end of the background task.
            this.Status = TransferStatus.Wait;
            // File is the default, and the task replaces it only when DiscoverDownloadType is set
            // and the server lists File or PdfDocument.
            this.DownloadType = SydaRel.EvdavexServices.DownloadType.File;

            LocalFileLocation = localFileLocation;
            Server = server;
            ItemID = itemId;
            Name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransferDownload" /> class.
        /// </summary>
        /// <param name="localFileLocation">The local file location.</param>
        /// <param name="name">The name.</param>
        /// <param name="server">The server.</param>
        /// <param name="itemId">The item unique identifier.</param>
        /// <param name="version">The version.</param>
        public TransferDownload(string localFileLocation, string name, IServer server, int itemId, int version) : this(localFileLocation, name, server, itemId)
        {
            // The other constructor leaves Version null, and then no version is put into the
            // request.
            Version = version;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [overwrite existing file].
        /// </summary>
        /// <value><c>true</c> if [overwrite existing file]; otherwise, <c>false</c>.</value>
        public bool OverwriteExistingFile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [save enumeratedName].
        /// </summary>
        /// <value><c>true</c> if [save enumeratedName]; otherwise, <c>false</c>.</value>
        public bool SaveEnumeratedName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [discover download type].
        /// </summary>
        /// <value><c>true</c> if [discover download type]; otherwise, <c>false</c>.</value>
        public bool DiscoverDownloadType { get; set; }

        /// <summary>
        /// Gets or sets the type of the download.
        /// </summary>
        /// <value>The type of the download.</value>
        public SydaRel.EvdavexServices.DownloadType DownloadType { get; set; }
        
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        public int? Version { get; set; }     

        /// <summary>
        /// Gets or sets the created date time utc.
        /// </summary>
        /// <value>The created date time utc.</value>
        public DateTime? SetCreatedDateTimeUtc { get; set; }
        
        /// <summary>
        /// Gets or sets the modified date time utc.
        /// </summary>
        /// <value>The modified date time utc.</value>
        public DateTime? SetModifiedDateTimeUtc { get; set; }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public override void Start()
        {
            // The arguments object is created before the task starts so that every failure path
            // inside the task can attach its exception, and the ID is present even when nothing
            // else is filled.
            var transferCompleteEventArgs = new TransferCompleteEventArgs { ID = ID };
            Started = DateTime.Now;
            Status = TransferStatus.Started;

            // All server and file work runs on a background task, so Start returns at once, and
            // Status, LocalFileLocation and Completed change later from that thread.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                var request = new DownloadItemRequest();
                request.Parameters = new DownloadItemParameters();
                request.Parameters.ItemID = ItemID;
                request.Parameters.DownloadType = DownloadType;

                // Discovery prefers File over PdfDocument, so when the server lists both types the
                // path keeps its original name.
                if (DiscoverDownloadType)
                {
                    var requestResult = Server.GetDownloadTypes(ItemID);
                    if (requestResult.Result != RequestResultCode.Success)
                    {
                        transferCompleteEventArgs.Exception = requestResult.Error;
                        Status = TransferStatus.Failed;
                        Completed = DateTime.Now;
                    }
                    var response = requestResult.Data;
                    if (response.Any(downloadType => downloadType == SydaRel.EvdavexServices.DownloadType.File))
                    {
                        request.Parameters.DownloadType = SydaRel.EvdavexServices.DownloadType.File;
                    }
                    else if (response.Any( downloadType => downloadType == SydaRel.EvdavexServices.DownloadType.PdfDocument))
                    {
                        request.Parameters.DownloadType = SydaRel.EvdavexServices.DownloadType.PdfDocument;
                        // The whole path gets ".pdf" appended, so "C:\docs\plan.docx" becomes
                        // "C:\docs\plan.docx.pdf". This happens before the overwrite and renaming
                        // steps, so those steps check the final name.
                        LocalFileLocation = LocalFileLocation + ".pdf";
                    }
                }

                if (Version.HasValue)
                {
                    request.Parameters.Version = Version.Value;
                }

                // Overwrite is tried first. If deleting the existing file throws, the code logs
                // the error and switches to enumerated naming instead of failing the transfer.
                if (OverwriteExistingFile)
                {
                    if (File.Exists(LocalFileLocation))
                    {
                        try
                        {
                            File.Delete(LocalFileLocation);
                        }
                        catch (Exception exception)
                        {
                            Logger.Write("TransferDownload.Start(): Not able to delete file [ " + LocalFileLocation + " ] Switch to SaveEnumeratedName-Mode. Error: " + exception);
                            SaveEnumeratedName = true;
                        }
                    }
                }

                if (SaveEnumeratedName)
                {
                    var fileName = LocalFileLocation;
                    // The counter is incremented before its first use, so the first candidate
                    // carries " (2)". For example, if "C:\docs\plan.docx" exists the next
                    // candidate is "C:\docs\plan (2).docx", and if that exists too it becomes
                    // "plan (3).docx". Each candidate is built from the saved original name, so
                    // suffixes do not pile up.
                    var counter = 1;
                    while (File.Exists(LocalFileLocation))
                    {
                        counter++;

                        var path = Path.GetDirectoryName(fileName) + Path.DirectorySeparatorChar;
                        var tempName = Path.GetFileNameWithoutExtension(fileName);

                        tempName = tempName + " (" + counter + ")";
                        // A name without an extension, such as "notes", becomes "notes (2)".
                        if (Path.HasExtension(fileName))
                        {
                            var ext = Path.GetExtension(fileName);
                            tempName = tempName + ext;
                        }

                        LocalFileLocation = path + tempName;
                    }
                }

                // The request is sent only after the local path is settled, because the steps
                // above may have changed LocalFileLocation.
                var serverRequestResult = Server.DownloadItem(request);

                // ItemNotLoaded is treated as temporary. The request is repeated once per second
                // for about one minute and stops early on success or on any other failure. When
                // the deadline passes, the last result is used as it is.
                if (serverRequestResult.Result == RequestResultCode.Failed && serverRequestResult.Error.SubCode == EvdavexFaultCode.ItemNotLoaded)
                {

                    var waitUntil = DateTime.Now.AddMinutes(1);
                    var waitForItem = true;
                    while (waitForItem && DateTime.Now < waitUntil)
                    {
                        Thread.Sleep(1000);
                        serverRequestResult = Server.DownloadItem(request);
                        if (serverRequestResult.Result == RequestResultCode.Success || (serverRequestResult.Result == RequestResultCode.Failed && serverRequestResult.Error.SubCode != EvdavexFaultCode.ItemNotLoaded))
                        {
                            waitForItem = false;
                        }
                    }
                }

                if (serverRequestResult.Result != RequestResultCode.Success)
                {
                    transferCompleteEventArgs.Exception = serverRequestResult.Error;
                    Status = TransferStatus.Failed;
                    Completed = DateTime.Now;
                }
                else
                {
                    try
                    {
                        // FileMode.Create creates the target or truncates an existing one, and
                        // FileShare.Read lets other readers open it during the write.
                        using (var file = File.Open(LocalFileLocation, FileMode.Create, FileAccess.Write, FileShare.Read))
                        {
                            var response = serverRequestResult.Data;

                            // Length comes from the item metadata before any bytes are read, so
                            // the ContentStream can report progress against the full size.
                            this.Length = response.ItemResult.Length;

                            Stream = new ContentStream(response.ContentStream, ID, this.Length);
                            // The handler reads ProgressHandler each time it fires, so subscribers
                            // added or removed during the transfer are respected. Nothing is
                            // raised when there are no subscribers.
                            Stream.ProgressHandler += (sender, e) =>
                            {
                                var progressHandler = this.ProgressHandler;
                                if (progressHandler != null)
                                {
                                    progressHandler(sender, e);
                                }
                            };

                            // The copy runs inside the using block, so the file handle is closed
                            // before the timestamps below are applied. This keeps the close from
                            // overwriting the times set here.
                            IOUtil.ReadWriteStream(Stream, file, true);
                        }

                        if (SetCreatedDateTimeUtc.HasValue)
                        {
                            File.SetCreationTimeUtc(LocalFileLocation, SetCreatedDateTimeUtc.Value);
                        }

                        if (SetModifiedDateTimeUtc.HasValue)
                        {
                            File.SetLastWriteTimeUtc(LocalFileLocation, SetModifiedDateTimeUtc.Value);
                        }
                        Status = TransferStatus.Succeed;
                        Completed = DateTime.Now;
                    }
                    catch (Exception exception)
                    {
                        // Exceptions from the write or from setting the timestamps are wrapped in
                        // a ServerException and mark the transfer Failed, so listeners receive
                        // them through the same Exception field as server errors.
                        Logger.Write("TransferDownload.Start(): Failed: " + exception);
                        transferCompleteEventArgs.Exception = new ServerException(exception);
                        Status = TransferStatus.Failed;
                        Completed = DateTime.Now;
                    }
                }

                // The event is copied to a local before the null check so an unsubscribe on
                // another thread cannot cause a null call. With no subscribers the task ends here
                // and the arguments are not filled further.
                var transferComplete = this.TransferComplete;
                if (transferComplete == null)
                {
                    return;
                }

                transferCompleteEventArgs.Transfer = this;
                transferCompleteEventArgs.Filename = LocalFileLocation;
                transferCompleteEventArgs.Server = Server;
                // Item details are copied only on success, since only then does the server result
                // carry item data.
                if (Status == TransferStatus.Succeed)
                {
                    transferCompleteEventArgs.Version = serverRequestResult.Data.ItemResult.Version;
                    transferCompleteEventArgs.ItemID = serverRequestResult.Data.ItemResult.ItemID;
                    transferCompleteEventArgs.IsCheckedOut = serverRequestResult.Data.ItemResult.IsCheckedOut;
                    if (transferCompleteEventArgs.IsCheckedOut)
                    {
                        if (serverRequestResult.Data.ItemResult.CheckOutDate.HasValue)
                        {
                            transferCompleteEventArgs.CheckOutDate = serverRequestResult.Data.ItemResult.CheckOutDate.Value;
                        }
                        // CheckedOutUserID is -1 when the item is checked out but no user came
                        // back, and CheckOutDate keeps its default when the server sent no date.
                        transferCompleteEventArgs.CheckedOutUserID = serverRequestResult.Data.ItemResult.CheckOutUser != null ? serverRequestResult.Data.ItemResult.CheckOutUser.ID : -1;
                    }
                }
                // The event is raised with a null sender on the background thread, so handlers
                // that touch UI state must marshal the call themselves.
                transferComplete(null, transferCompleteEventArgs);
            });
        }
    }
}
