/*
 * Wraps an open Office document and links it to a server item through custom document properties
 * named EvdavexID, EvdavexServer, EvdavexFolderId, EvdavexDataroomID and EvdavexCheckedOut. Most
 * link values come from a private field first and fall back to the matching property only when
 * SettingsService.EmbeddedPropertiesEnabled is true; the base Properties returns null, so derived
 * classes must supply the real property collection. UseWithAddin gates the server work: CheckOut
 * only calls the save service when it is true, and Dataroom only fetches when it is true and the
 * server is online. Settings and application info are resolved lazily from the service locator,
 * while check-in and check-out services come from DependencyContainer.Instance.
 */
namespace Evdavex.Client.Office.Core.Object
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using Evdavex.Client.Common;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Forms;
    using Evdavex.Client.Common.Forms.ReturnValues;
    using Evdavex.Client.Common.Office;
    using Evdavex.Client.Common.ServerOperations.Enums;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using Evdavex.Client.Office.Core.MSOffice;
    using Evdavex.Client.Office.Core.Service;
    using Evdavex.Client.Office.Core.Util.IO;
    using Evdavex.DependencyInjection;
    using Microsoft.Office.Core;

    public abstract partial class WrappedObjectBase : IOfficeWrappedObject
    {
        private readonly IServiceLocator serviceLocator;

        private ISettingsService settingsService;

        /// <value>
        /// The service locator.
        /// </value>
        protected IServiceLocator ServiceLocator
        {
            get { return this.serviceLocator; }
        }

        private IApplicationInfo applicationInfo;

        private bool addInOpen = false;
        private bool addInSave = false;
        private bool deleteOnClose = false;

        /// <summary>
        /// Nothing in this part of the class changes this count; it only stores what callers set.
        /// </summary>
        private int counterSaveOperationWhileCheckOut = 0;

        private int? internFolderId;
        private int? internDataroomId;
        private bool? isCheckedOut;
        private IServer server;
        private int version;
        private bool sendAfterSave;
        private Common.Enums.SaveAs objectSaveAs;
        private bool changesDetectionEnabled;
        private IDataroom dataroom;
        /// <summary>
        /// int.MinValue means the ID has not been resolved yet. Once the getter has resolved it,
        /// the cached value (including -1) is returned without reading the property again.
        /// </summary>
        private int itemId = int.MinValue;
        private DateTime? lastSaveTime;

        /// <summary>
        /// Gets or sets the window to own dialogs created by the wrapped object.
        /// </summary>
        /// <value>
        /// The window to use as an owner.
        /// </value>
        public IWin32Window OwnerWindow { get; set; }

        protected string _contentHashcode = null;

        protected DateTime DownloadDate { get; set; }

        protected string TempFile { get; set; }

        protected WrappedObjectBase(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
            // Every wrapped object starts with the AsIs save mode until a caller changes it.
            ObjectSaveAs = Common.Enums.SaveAs.AsIs;
        }

        protected ISettingsService SettingsService
        {
            get
            {
                // The settings service is resolved on first use and reused afterwards.
                return settingsService ?? (settingsService = serviceLocator.GetInstance<ISettingsService>());
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [add in open].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [add in open]; otherwise, <c>false</c>.
        /// </value>
        public bool AddInOpen { get { return this.addInOpen; } set { this.addInOpen = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether [add in save].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [add in save]; otherwise, <c>false</c>.
        /// </value>
        public bool AddInSave { get { return this.addInSave; } set { this.addInSave = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether [delete on close].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [delete on close]; otherwise, <c>false</c>.
        /// </value>
        public bool DeleteOnClose { get { return this.deleteOnClose; } set { this.deleteOnClose = value; } }

        public int CounterSaveOperationWhileCheckOut
        {
            get
            {
                return counterSaveOperationWhileCheckOut;
            }
            set
            {
                counterSaveOperationWhileCheckOut = value;
            }
        }

        protected IApplicationInfo ApplicationInfo
        {
            get
            {
                return applicationInfo ?? (applicationInfo = serviceLocator.GetInstance<IApplicationInfo>());
            }
        }

        /// <summary>
        /// Determines whether this instance is saved.
        /// </summary>
        /// <returns>
        /// true if this instance is saved; otherwise, false.
        /// </returns>
        public abstract bool IsSaved { get; set; }

        /// <summary>
        /// null means the check-out state is unknown, either because embedded properties are
        /// disabled or because EvdavexCheckedOut is blank.
        /// </summary>
        public bool? IsCheckedOut
        {
            get
            {
                // A value read from the property is cached here, so later edits to the property
                // are not seen until the setter assigns null.
                if (isCheckedOut.HasValue) return isCheckedOut.Value;
                if (SettingsService.EmbeddedPropertiesEnabled)
                {
                    String value = OfficeHelpers.GetProperty("EvdavexCheckedOut", Properties);
                    // A blank value is not cached, so the property is read again on the next call.
                    if (String.IsNullOrWhiteSpace(value)) return null;
                    // Convert.ToBoolean accepts only "True" or "False" in any letter case; any
                    // other text throws FormatException to the caller.
                    isCheckedOut = Convert.ToBoolean(value);
                    return isCheckedOut.Value;
                }
                return null;
            }
            set { isCheckedOut = value; }
        }

        /// <summary>
        /// All three must hold: a positive item ID, a server that can be resolved, and a FullName
        /// that does not start with "http".
        /// </summary>
        public bool UseWithAddin => ItemID > 0 && Server != null && !OpenedWithWebDav;

        public bool OpenedWithWebDav => FullName.StartsWith("http");

        public virtual string Name => String.Empty;

        public int ItemID
        {
            get
            {
                if (itemId != int.MinValue) return itemId;
                if (SettingsService.EmbeddedPropertiesEnabled)
                {
                    String value = null;
                    // Any failure while reading the property is ignored and treated as a blank
                    // value, which caches -1 below.
                    try
                    {
                        value = OfficeHelpers.GetProperty("EvdavexID", Properties);
                    }
                    catch (Exception)
                    {
                    }
                    if (String.IsNullOrWhiteSpace(value))
                    {
                        itemId = -1;
                        return -1;
                    }
                    // Non-numeric text throws here, because only the read above is guarded.
                    itemId = Convert.ToInt32(value);
                    return itemId;
                }
                // Nothing is cached when embedded properties are disabled, so enabling them later
                // makes the next call read the property.
                return -1;
            }
            set { itemId = value; }
        }

        /// <summary>
        /// A value set directly wins over the stored EvdavexFolderId. The stored value is read
        /// again on every call, and -1 means none.
        /// </summary>
        public int FolderId
        {
            get
            {
                if (internFolderId.HasValue) return internFolderId.Value;
                if (InternalFolderId.HasValue) return InternalFolderId.Value;
                return -1;
            }
            // The setter takes a plain int, so once it is called the stored property is never
            // consulted again for this instance.
            set { internFolderId = value; }
        }

        public IServer Server
        {
            get
            {
                // A server is cached only after a successful lookup. An empty URL or a failed
                // lookup returns null without caching, so the next call tries again.
                if (server != null) return server;
                if (String.IsNullOrWhiteSpace(InternalServerUrl)) return null;
                try
                {
                    server = ServerHelper.GetServer(InternalServerUrl, serviceLocator);
                    return server;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set { server = value; }
        }

        public int Version { get { return version; } set { version = value; } }

        /// <summary>
        /// Same order as FolderId: the set value first, then EvdavexDataroomID, then -1.
        /// </summary>
        public int DataroomId
        {
            get
            {
                if (internDataroomId.HasValue) return internDataroomId.Value;
                if (InternalDataroomId.HasValue) return InternalDataroomId.Value;
                return -1;
            }
            set { internDataroomId = value; }
        }

        public bool SendAfterSave { get { return this.sendAfterSave; } set { this.sendAfterSave = value; } }

        public Common.Enums.SaveAs ObjectSaveAs
        {
            get { return this.objectSaveAs; }
            set { this.objectSaveAs = value; }
        }

        public bool ChangesDetectionEnabled {get { return this.changesDetectionEnabled; } set { this.changesDetectionEnabled = value; }}

        public virtual DocumentProperties Properties  => null;

        public virtual DocumentProperties BuiltInProperties => null;

        public IDataroom Dataroom
        {
            get
            {
                // Outside add-in mode or while offline, this returns whatever is already cached,
                // possibly null.
                if (!UseWithAddin) return dataroom;
                if (!Server.IsOnline) return dataroom;
                if (dataroom == null)
                {
                    var result = Server.GetDataroom(DataroomId);
                    // If the request fails, nothing is cached, so the next access asks the server
                    // again.
                    if (result.Result == RequestResultCode.Success)
                    {
                        // The custom properties are copied into a dictionary; duplicate keys would
                        // make ToDictionary throw.
                        var customDataroomProperties = result.Data.Properties.ToDictionary(fe => fe.Key, fe => fe.Value);
                        dataroom = new DataContainer.Dataroom(result.Data.ID, customDataroomProperties);
                        return
                            dataroom;
                    }
                }
                return dataroom;
            }
        }

        public DateTime LastSaveTime
        {
            get
            {
                // This reads the document's built-in save time.
                var electronicLastSaveTime = Convert.ToDateTime(OfficeHelpers.GetProperty("Last save time", BuiltInProperties));
                if (!lastSaveTime.HasValue) return electronicLastSaveTime;
                // The later of the two times wins. For example, a stored 10:05 and a document time
                // of 10:00 give 10:05, while a stored 09:55 gives 10:00.
                if (lastSaveTime.Value <= electronicLastSaveTime) return electronicLastSaveTime;
                return lastSaveTime.Value;
            }
            set { lastSaveTime = value; }
        }

        private string InternalServerUrl
        {
            get
            {
                // Returns null both when embedded properties are disabled and when reading the
                // property throws.
                if (!SettingsService.EmbeddedPropertiesEnabled) return null;
                try
                {
                    return OfficeHelpers.GetProperty("EvdavexServer", Properties);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        private int? InternalFolderId
        {
            get
            {
                if (!SettingsService.EmbeddedPropertiesEnabled) return null;
                int folderId;
                // A missing or non-numeric value fails TryParse and yields null, which FolderId
                // turns into -1.
                return !Int32.TryParse(OfficeHelpers.GetProperty("EvdavexFolderId", Properties),
                    out folderId)
                    ? null
                    : new int?(folderId);
            }
        }

        private int? InternalDataroomId
        {
            get
            {
                if (!SettingsService.EmbeddedPropertiesEnabled) return null;
                int dataroomId;
                // This is parsed the same way as the folder ID, giving null when the value is
                // absent or not an integer.
                return !Int32.TryParse(OfficeHelpers.GetProperty("EvdavexDataroomID", Properties),
                    out dataroomId)
                    ? null
                    : new int?(dataroomId);
            }
        }

        public void CheckOut()
        {
            // An unknown state (null) counts as not checked out, so the service is still called.
            if (UseWithAddin && (!IsCheckedOut.HasValue || !IsCheckedOut.Value))
                DependencyContainer.Instance.GetInstance<ISaveDocumentService>().CheckOut(this);
        }

        public void CheckIn()
        {
            // Unsaved changes are saved first, so the check-in works on the current content.
            if (!IsSaved)
                Save();

            CheckInDialogReturnValue returnValue;
            using (var checkInDialog = DependencyContainer.Instance.GetInstance<ICheckInDialog>())
            {
                // The result is copied out before the using block disposes the dialog.
                returnValue = checkInDialog.ShowDialog(OwnerWindow);
            }

            // If the user cancels the dialog, nothing more happens, although the save above has
            // already taken place.
            if (returnValue.CheckIn)
            {
                DependencyContainer.Instance.GetInstance<ISaveDocumentService>()
                    .SaveAndCheckIn(this, returnValue.Description, returnValue.CreateNewVersion);
            }
        }

        public virtual void Delete()
        {
            // The file at FullName is removed only when the object was flagged for deletion on
            // close.
            if (!DeleteOnClose)
                return;
            FileDeleteHelper.DeleteFile(FullName);
        }

        /// <summary>
        /// Returns true only when FullName is not a rooted path.
        /// </summary>
        public virtual bool CanSaveLocally() => !Path.IsPathRooted(FullName);

        public void MarkAsMailAttachment()
        {
            // This uses the server and itemId fields directly rather than the Server and ItemID
            // properties.
            server.GetItem(itemId, Version);
            server.GetSendOptions(itemId);
            // Records the document name, item ID, server URL without protocol and version as a
            // sent item in the settings.
            SettingsService.AddSentItem(new SentItem(Name, itemId, Server.URLWithoutProtocol, Version));
        }

        public void RemoveEvdavexProperties()
        {
            // All Evdavex properties are removed from the collection returned by the Properties
            // override.
            OfficeHelpers.RemoveEvdavexProperties(Properties);
        }

        public void SetProperty(string name, string value)
        {
            // The value is written into the custom Properties collection, so ItemID, IsCheckedOut
            // and Server only see it if their cached fields are still empty.
            OfficeHelpers.SetProperty(name, value, Properties);
        }
    }
}
