using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Office.Core.Service.FileTransfer.Transfers;
using Evdavex.Client.Office.Core.Util.Hashing;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Setting;

namespace Evdavex.Client.Office.Core.Service.FileTransfer
{
    /// <summary>
    /// Class Uploader.
    /// </summary>
    public class Uploader : IUploader
    {
        /// <summary>
        /// Uploads the file to the server.
        /// </summary>
        /// <param name="settingsService">The settings service.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="name">The name.</param>
        /// <param name="server">The server.</param>
        /// <param name="itemId">The item unique identifier.</param>
        /// <param name="folderId">The folder unique identifier.</param>
        /// <param name="useTransferManager">if set to <c>true</c> [use transfer manager].</param>
        /// <param name="progressHandler">The progress handler.</param>
        /// <param name="transferCompleteHandler">The transfer complete event.</param>
        public void UploadFile(ISettingsService settingsService, string filename, string name, IServer server, int itemId, int folderId, bool useTransferManager, EventHandler<ProgressChangedEventArgs> progressHandler, EventHandler<TransferCompleteEventArgs> transferCompleteHandler)
        {
            // Item id -1 marks a document that is not yet on the server, so it is uploaded as a
            // new file; any other id uploads a new version of that item. The checksum is always
            // checked.
            var transfer = new TransferUpload(settingsService, filename, name, server, itemId, folderId)
                               {
                                   CreateNewVersion = false,
                                   Mode = itemId == -1 ? TransferUploadMode.FileUpload : TransferUploadMode.FileUploadNewVersion,
                                   CheckCRC = true
                               };

            // Progress is wired on both paths; the completion handler is attached separately by
            // each path because the synchronous path wraps it.
            transfer.ProgressHandler += progressHandler;

            if (useTransferManager)
            {
                UploadFileAsynchron(transfer, transferCompleteHandler);
            }
            else
            {
                UploadFileSynchron(transfer, transferCompleteHandler);
            }
        }


        /// <summary>
        /// Uploads the file asynchronous.
        /// </summary>
        /// <param name="transfer">The transfer.</param>
        /// <param name="transferCompleteHandler">The transfer complete handler.</param>
        private static void UploadFileAsynchron(ITransfer transfer, EventHandler<TransferCompleteEventArgs> transferCompleteHandler)
        {
            // The handler is attached before queuing so a transfer the manager finishes at once
            // still reports completion.
            transfer.TransferComplete += transferCompleteHandler;
            var manager = DependencyContainer.Instance.GetInstance<ITransferManager>();
            manager.AddToQueue(transfer);
        }

        /// <summary>
        /// Uploads the file synchron.
        /// </summary>
        /// <param name="transfer">The transfer.</param>
        /// <param name="transferCompleteHandler">The transfer complete handler.</param>
        private static void UploadFileSynchron(TransferUpload transfer, EventHandler<TransferCompleteEventArgs> transferCompleteHandler)
        {
            Logger.Write("UploadFileSynchron: Start Upload [ " + transfer.ItemID + " ]");
            // The checksum is only computed here when none was set; the fingerprint from the same
            // call is not used.
            if (transfer.CRC == null)
            {
                byte[] fingerprint, crc;
                DocumentFingerprint.Create((new FileInfo(transfer.LocalFileLocation)), out fingerprint, out crc);
                transfer.CRC = crc;
            }

            var transferComplete = false;
            // The caller's handler runs first and the flag is set after it returns, so this method
            // does not return before the handler is done.
            transfer.TransferComplete += (sender, e) =>
            {
                transferCompleteHandler(sender, e);
                transferComplete = true;
            };

            transfer.Start();
            // Blocks the calling thread, polling every 150 ms, until the completion event has
            // fired and the status has left Started and Wait. If the event never fires this loop
            // never ends.
            while (!transferComplete || (transfer.Status == TransferStatus.Started || transfer.Status == TransferStatus.Wait))
            {
                Thread.Sleep(TimeSpan.FromMilliseconds(150));
            }    


            // Any status other than Failed is logged as successful.
            Logger.Write(String.Format("Upload of item [ {0} ] {1}", transfer.ItemID, transfer.Status == TransferStatus.Failed ? "failed." : "was successful."));
        }
    }
}
