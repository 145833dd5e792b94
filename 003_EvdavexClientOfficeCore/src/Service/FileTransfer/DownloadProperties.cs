namespace Evdavex.Client.Office.Core.Service.FileTransfer
{
    using System;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Common.Service.FileTransfer;
    using Evdavex.Client.Common.Service.FileTransfer.Handlers;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using SydaRel.EvdavexServices;
    using PostSharp.Patterns.Diagnostics;

    /// <summary>
    /// The download properties class.
    /// </summary>
    [Log]
    public class DownloadProperties : IDownloadProperties
    {
        /// <summary>
        /// The downloaded
        /// </summary>
        private DateTime downloaded;

        /// <summary>
        /// The file location
        /// </summary>
        private string fileLocation;

        /// <summary>
        /// The item's identifier
        /// </summary>
        private int id;

        /// <summary>
        /// The version
        /// </summary>
        private int version;

        /// <summary>
        /// The wrapped wordobject
        /// </summary>
        private IRecent wrappedObject;

        /// <summary>
        /// The server
        /// </summary>
        private IServer server;

        /// <summary>
        /// The is Document checked out
        /// </summary>
        private bool isCheckedOut;

        /// <summary>
        /// The checked out userid of the Document
        /// </summary>
        private int checkedOutUserID;

        /// <summary>
        /// The check out date of the Document
        /// </summary>
        private DateTime checkOutDate;

        /// <summary>
        /// The version status
        /// </summary>
        private VersionStatus versionStatus;

        /// <summary>
        /// The folder identifier
        /// </summary>
        private int? folderId;

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadProperties" /> class.
        /// </summary>
        /// <param name="fileLocation">The file location.</param>
        /// <param name="server">The server.</param>
        /// <param name="itemId">The item identifier.</param>
        /// <param name="version">The version.</param>
        /// <param name="folderId">The folder identifier.</param>
        /// <param name="wrappedObject">The wrapped object.</param>
        /// <param name="isCheckedOut">if set to <c>true</c> [is checked out].</param>
        /// <param name="checkedOutUserID">The checked out user identifier.</param>
        /// <param name="checkOutDate">The check out date.</param>
        /// <param name="versionStatus">The version status.</param>
        public DownloadProperties(string fileLocation, IServer server, int itemId, int version, int? folderId, IRecent wrappedObject, bool isCheckedOut, int checkedOutUserID, DateTime checkOutDate, VersionStatus versionStatus)
        {
            // The timestamp is taken when the object is built, which is after the transfer has
            // completed, not when it started.
            this.Downloaded = DateTime.Now;
            // The file location holds the full save path, including any "_(vN)" suffix added for
            // older versions.
            this.FileLocation = fileLocation;
            this.Server = server;
            this.ID = itemId;
            // This is the version reported by the completed transfer, not the nullable version
            // that was requested.
            this.Version = version;
            // The folder id stays null when the download came from a recent entry.
            this.FolderId = folderId;
            this.WrappedObject = wrappedObject;
            // The check-out fields are copied from the completion event and the version status
            // from the fresh server lookup, so the two can come from different moments.
            this.IsCheckedOut = isCheckedOut;
            this.CheckedOutUserID = checkedOutUserID;
            this.CheckOutDate = checkOutDate;
            this.VersionStatus = versionStatus;
        }

        /// <summary>
        /// Gets or sets the date when the file was downloaded.
        /// </summary>
        /// <value>The downloaded.</value>
        public DateTime Downloaded
        {
            get { return downloaded; }
            set { downloaded = value; }
        }

        /// <summary>
        /// Gets or sets file location.
        /// </summary>
        /// <value>The file location.</value>
        public string FileLocation
        {
            get { return fileLocation; }
            set { fileLocation = value; }
        }

        /// <summary>
        /// Gets or sets the item's Id on the server.
        /// </summary>
        /// <value>BLId on the server.</value>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets the version of the item.
        /// </summary>
        /// <value>The version of the item.</value>
        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Gets or sets the instance of the wrapped object.
        /// </summary>
        /// <value>The instance of the wrapped object.</value>
        public IRecent WrappedObject
        {
            get { return wrappedObject; }
            set { wrappedObject = value; }
        }

        /// <summary>
        /// Gets or sets the server.
        /// </summary>
        /// <value>The server.</value>
        public IServer Server
        {
            get { return server; }
            set { server = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is checked out] and used by the client.
        /// </summary>
        /// <value><c>true</c> if [is checked out]; otherwise, <c>false</c>.</value>
        public bool IsCheckedOut
        {
            get { return isCheckedOut; }
            set { isCheckedOut = value; }
        }

        /// <summary>
        /// Gets or sets the checked out userid which applies the checked-out status of the object.
        /// </summary>
        /// <value>The checked out userid.</value>
        public int CheckedOutUserID
        {
            get { return checkedOutUserID; }
            set { checkedOutUserID = value; }
        }

        /// <summary>
        /// Gets or sets the datetime when the object was checked-out.
        /// </summary>
        /// <value>The date and time when the object was checked-out.</value>
        public DateTime CheckOutDate
        {
            get { return checkOutDate; }
            set { checkOutDate = value; }
        }

        /// <summary>
        /// Gets or sets the version status of the object.
        /// </summary>
        /// <value>The version status of the object.</value>
        public VersionStatus VersionStatus
        {
            get { return versionStatus; }
            set { versionStatus = value; }
        }

        /// <summary>
        /// Gets or sets the folder identifier.
        /// </summary>
        public int? FolderId
        {
            get { return folderId; }
            set { folderId = value; }
        }
    }
}
