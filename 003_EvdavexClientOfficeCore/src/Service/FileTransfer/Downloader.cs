namespace Evdavex.Client.Office.Core.Service.FileTransfer
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Common.Service;
    using Common.Service.FileTransfer;
    using Common.Service.FileTransfer.Transfers;
    using DependencyInjection;
    using Transfers;

    /// <summary>
    /// The Downloader class.
    /// </summary>
    public class Downloader : IDownloader
    {
        /// <summary>
        /// Gets the specified document item from the server.
        /// </summary>
        /// <param name="saveLocation">The save location.</param>
        /// <param name="itemId">The item identifier.</param>
        /// <param name="version">The version.</param>
        /// <param name="server">The server.</param>
        /// <param name="progressHandler">The progress handler.</param>
        /// <param name="transferCompleteHandler">The transfer complete handler.</param>
        public void Get(string saveLocation, int itemId, int? version, IServer server, EventHandler<ProgressChangedEventArgs> progressHandler, EventHandler<TransferCompleteEventArgs> transferCompleteHandler)
        {
            // The manager is resolved from the container on each call, so every download goes into
            // the queue of that single registered instance.
            var transferManager = DependencyContainer.Instance.GetInstance<ITransferManager>();
            var transfer = new TransferDownload(saveLocation, Path.GetFileName(saveLocation), server, itemId);
            if (version != null)
            {
                transfer.Version = version.Value;
            }

            // Overwriting is required because DocumentDownloader has already cleared the path. A
            // file that appears there in the meantime must not block the download.
            transfer.OverwriteExistingFile = true;
            transfer.SaveEnumeratedName = true;
            transfer.ProgressHandler += progressHandler;
            // This handler is attached before the caller's handler, so the transfer has left the
            // queue by the time the caller reacts to completion.
            transfer.TransferComplete += (sender, e) => transferManager.Remove(transfer.ID);
            transfer.TransferComplete += transferCompleteHandler;
            transferManager.AddToQueue(transfer);
        }
    }
}
