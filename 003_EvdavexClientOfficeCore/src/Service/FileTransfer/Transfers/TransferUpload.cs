using System;
using System.ComponentModel;
using System.IO;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Util.Hashing;

namespace Evdavex.Client.Office.Core.Service.FileTransfer.Transfers
{
    /// <summary>
    /// Uploads a local file to a dataroom folder as a new document (<see cref="TransferUploadMode.FileUpload"/>)
    /// or as a new version of an existing document (<see cref="TransferUploadMode.FileUploadNewVersion"/>).
    /// </summary>
    public class TransferUpload : TransferBase
    {
        private readonly ISettingsService settingsService;

        public override event EventHandler<ProgressChangedEventArgs> ProgressHandler;

        public override event EventHandler<TransferCompleteEventArgs> TransferComplete;

        /// <summary>
        /// Initializes a new instance of the <see cref="TransferUpload" /> class.
        /// </summary>
        /// <param name="settingsService">The settings service.</param>
        /// <param name="localFileLocation">The local file to upload.</param>
        /// <param name="name">The name of the document on the server.</param>
        /// <param name="server">The server.</param>
        /// <param name="itemId">The item to add a version to, -1 for a new document.</param>
        /// <param name="folderId">The folder of a new document.</param>
        public TransferUpload(ISettingsService settingsService, string localFileLocation, string name, IServer server, int itemId, int folderId)
        {
            this.settingsService = settingsService;
            ID = Guid.NewGuid();
            Created = DateTime.Now;
            // Like a download, a new upload waits in the queue until it is started.
            Status = TransferStatus.Queued;

            LocalFileLocation = localFileLocation;
            Name = name;
            Server = server;
            ItemID = itemId;
            FolderID = folderId;
        }

        /// <summary>
        /// Gets or sets the upload mode: new document or new version.
        /// </summary>
        public TransferUploadMode Mode { get; set; }

        /// <summary>
        /// Gets or sets whether the server creates a new version instead of replacing the current one.
        /// </summary>
        public bool CreateNewVersion { get; set; }

        /// <summary>
        /// Gets or sets whether the content checksum is taken before the upload.
        /// </summary>
        public bool CheckCRC { get; set; }

        /// <summary>
        /// Gets or sets the content checksum of the local file (see <see cref="DocumentFingerprint"/>).
        /// </summary>
        public byte[] CRC { get; set; }

        /// <summary>
        /// Gets or sets whether the local file is deleted once the upload has ended (for temporary copies).
        /// </summary>
        public bool DeleteSourceAfterUpload { get; set; }

        /// <summary>
        /// Starts the upload on a task-pool thread; TransferComplete is raised from there.
        /// </summary>
        public override void Start()
        {
            // The manager's timer ticks can overlap on a busy thread pool: a transfer starts once.
            lock (this)
            {
                if (Status != TransferStatus.Queued)
                {
                    return;
                }

                Status = TransferStatus.Started;
            }

            var transferCompleteEventArgs = new TransferCompleteEventArgs { ID = ID };
            Started = DateTime.Now;

            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                IServerRequestResult<UploadItemResponse> serverRequestResult = null;
                try
                {
                    var fileInfo = new FileInfo(LocalFileLocation);
                    if (CheckCRC && CRC == null)
                    {
                        byte[] fingerprint, crc;
                        DocumentFingerprint.Create(fileInfo, out fingerprint, out crc);
                        CRC = crc;
                    }

                    // Other programs may keep the file open (Office holds the saved document).
                    using (var file = File.Open(LocalFileLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        Length = file.Length;
                        Stream = new ContentStream(file, ID, Length);
                        Stream.ProgressHandler += (sender, e) =>
                        {
                            var progressHandler = this.ProgressHandler;
                            if (progressHandler != null)
                            {
                                progressHandler(sender, e);
                            }
                        };

                        var parameters = new UploadItemParameters
                        {
                            FileName = Name,
                            Length = Length,
                            CreateNewVersion = CreateNewVersion
                        };
                        if (Mode == TransferUploadMode.FileUploadNewVersion)
                        {
                            parameters.ItemID = ItemID;
                        }
                        else
                        {
                            parameters.FolderID = FolderID;
                        }

                        serverRequestResult = Server.UploadItem(new UploadItemRequest(parameters, Stream));
                    }

                    if (serverRequestResult.Result == RequestResultCode.Success)
                    {
                        Status = TransferStatus.Succeed;
                    }
                    else
                    {
                        transferCompleteEventArgs.Exception = serverRequestResult.Error;
                        Status = TransferStatus.Failed;
                    }
                }
                catch (Exception exception)
                {
                    Logger.Write("TransferUpload.Start(): Failed: " + exception);
                    transferCompleteEventArgs.Exception = new ServerException(exception);
                    Status = TransferStatus.Failed;
                }

                if (DeleteSourceAfterUpload)
                {
                    try
                    {
                        File.Delete(LocalFileLocation);
                    }
                    catch (Exception exception)
                    {
                        Logger.Write("TransferUpload.Start(): Not able to delete source: " + exception);
                    }
                }

                Completed = DateTime.Now;

                var transferComplete = this.TransferComplete;
                if (transferComplete == null)
                {
                    return;
                }

                transferCompleteEventArgs.Transfer = this;
                transferCompleteEventArgs.Filename = LocalFileLocation;
                transferCompleteEventArgs.Server = Server;
                // The item id is only reported on success; the upload handlers read an id above
                // zero as success.
                if (Status == TransferStatus.Succeed)
                {
                    var result = serverRequestResult.Data.Result;
                    ItemID = result.ItemID ?? ItemID;
                    transferCompleteEventArgs.ItemID = ItemID;
                    transferCompleteEventArgs.Version = result.ItemVersion ?? 0;
                }

                transferComplete(null, transferCompleteEventArgs);
            });
        }
    }
}
