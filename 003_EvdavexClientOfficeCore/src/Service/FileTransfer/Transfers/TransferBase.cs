using System;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Common.Service.FileTransfer;

namespace Evdavex.Client.Office.Core.Service.FileTransfer.Transfers
{
    /// <summary>
    /// Class TransferBase.
    /// </summary>
    public abstract class TransferBase : ITransfer
    {
        /// <summary>
        /// Gets or sets the completed.
        /// </summary>
        /// <value>The completed.</value>
        public DateTime Completed { get; set; }
        /// <summary>
        /// Gets or sets the created.
        /// </summary>
        /// <value>The created.</value>
        public DateTime Created { get; set; }
        /// <summary>
        /// Gets or sets the folder unique identifier.
        /// </summary>
        /// <value>The folder unique identifier.</value>
        public int FolderID { get; set; }
        /// <summary>
        /// Gets or sets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        public Guid ID { get; set; }
        /// <summary>
        /// Gets or sets the item unique identifier.
        /// </summary>
        /// <value>The item unique identifier.</value>
        public int ItemID { get; set; }
        /// <summary>
        /// Gets or sets the local file location.
        /// </summary>
        /// <value>The local file location.</value>
        public string LocalFileLocation { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the server.
        /// </summary>
        /// <value>The server.</value>
        public IServer Server { get; set; }
        /// <summary>
        /// Gets or sets the started.
        /// </summary>
        /// <value>The started.</value>
        public DateTime Started { get; set; }
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public TransferStatus Status { get; set; }
        /// <summary>
        /// Gets or sets the stream.
        /// </summary>
        /// <value>The stream.</value>
        public ContentStream Stream { get; set; }

        /// <summary>
        /// Occurs when [progress handler].
        /// </summary>
        public abstract event EventHandler<System.ComponentModel.ProgressChangedEventArgs> ProgressHandler;
        
        /// <summary>
        /// Occurs when [transfer complete].
        /// </summary>
        public abstract event EventHandler<TransferCompleteEventArgs> TransferComplete;
        
        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>The length.</value>
        public long Length { get; set; }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public abstract void Start();
    }
}
