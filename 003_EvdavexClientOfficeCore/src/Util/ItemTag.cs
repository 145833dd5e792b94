namespace Evdavex.Client.Office.Core.Util
{
    #region Imports

    using System;
    using Evdavex.Client.Common;
    using Evdavex.Client.Common.DataContainer;
    using SydaRel.EvdavexServices;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Office.Core.Converters;

    #endregion

    /// <summary>
    /// ItemTag
    /// </summary>
    public class ItemTag : IItemTag
    {
        /// <summary>
        /// Dataroom
        /// </summary>
        private Dataroom dataroom;

        /// <summary>
        /// DownloadTag
        /// </summary>
        private IDownloadTag downloadTag;

        /// <summary>
        /// Group
        /// </summary>
        private SecurityGroup group;

        /// <summary>
        /// GroupEmailAddresses
        /// </summary>
        private string[] groupEmailAddresses;

        /// <summary>
        /// ItemType
        /// </summary>
        private ItemType itemType;

        /// <summary>
        /// ParentTag
        /// </summary>
        private IItemTag parentTag;

        /// <summary>
        /// WrappedObject
        /// </summary>
        private IRecent wrappedObject;

        /// <summary>
        /// Server
        /// </summary>
        private IServer server;

        /// <summary>
        /// TreeItem
        /// </summary>
        private TreeItem treeItem;

        /// <summary>
        /// User
        /// </summary>
        private User user;

        /// <summary>
        /// isInternalLoaded
        /// </summary>
        private bool isInternalLoaded;

        /// <summary>
        /// treeSync
        /// </summary>
        private bool treeSync;

        /// <summary>
        /// Itemtag Type
        /// </summary>
        private ItemTagType itemTagType = ItemTagType.Server;

        /// <summary>
        /// Initializes a new instance of the ItemTag class
        /// </summary>
        /// <param name="itemTagType">Tag Type</param>
        public ItemTag(ItemTagType itemTagType)
        {
            // Tags built here carry no server, dataroom or tree item. Name, ObjectID and Path fall
            // through to TreeItem for every type not handled before it, so those three are not
            // usable on these tags.
            this.itemTagType = itemTagType;

            this.ItemType = ItemType.Unknown;
        }

        /// <summary>
        /// Initializes a new instance of the ItemTag class
        /// </summary>
        /// <param name="server">IServer</param>
        public ItemTag(IServer server)
        {
            this.itemTagType = ItemTagType.Server;

            this.Server = server;
            this.ItemType = ItemType.Unknown;
        }

        /// <summary>
        /// Initializes a new instance of the ItemTag class
        /// </summary>
        /// <param name="server">IServer</param>
        /// <param name="wrappedObject">IRecent</param>
        public ItemTag(IServer server, IRecent wrappedObject)
        {
            this.itemTagType = ItemTagType.Recent;

            this.Server = server;

            // Only Folder and Document are mapped. Any other recent type leaves ItemType at the
            // enum's default value, not explicitly at Undefined.
            switch (wrappedObject.Type)
            {
                case RecentObjectType.Folder:
                    this.ItemType = ItemType.Folder;
                    break;
                case RecentObjectType.Document:
                    this.ItemType = ItemType.Document;
                    break;
            }

            this.WrappedObject = wrappedObject;
        }

        /// <summary>
        /// Initializes a new instance of the ItemTag class
        /// </summary>
        /// <param name="server">IServer</param>
        /// <param name="dataroom">Dataroom</param>
        /// <param name="parentTag">IItemTag</param>
        public ItemTag(IServer server, Dataroom dataroom, IItemTag parentTag)
        {
            this.itemTagType = ItemTagType.Dataroom;

            this.Server = server;
            this.Dataroom = dataroom;
            // The dataroom tag stands for the dataroom's root folder, which is why ItemType is
            // Folder. The dataroom and its Tree must not be null here.
            this.TreeItem = dataroom.Tree.Root;
            this.ItemType = ItemType.Folder;
            this.ParentTag = parentTag;
        }

        /// <summary>
        /// Initializes a new instance of the ItemTag class
        /// </summary>
        /// <param name="server">IServer</param>
        /// <param name="dataroom">Dataroom</param>
        /// <param name="treeItem">TreeItem</param>
        /// <param name="parentTag">IItemTag</param>
        public ItemTag(IServer server, Dataroom dataroom, TreeItem treeItem, IItemTag parentTag)
        {
            this.itemTagType = ItemTagType.Item;

            this.Server = server;
            this.Dataroom = dataroom;
            this.TreeItem = treeItem;
            // ItemType is copied once at construction, but Path reads TreeItem.Type live, so a
            // later change to the tree item's type makes the two disagree.
            this.ItemType = treeItem.Type;
            this.ParentTag = parentTag;
        }

        /// <summary>
        /// Initializes a new instance of the ItemTag class
        /// </summary>
        /// <param name="server">IServer</param>
        /// <param name="dataroom">Dataroom</param>
        /// <param name="securityGroup">SecurityGroup</param>
        /// <param name="parentTag">ItemTag</param>
        /// <param name="emailAddresses">String[]</param>
        public ItemTag(IServer server, Dataroom dataroom, SecurityGroup securityGroup, ItemTag parentTag, string[] emailAddresses)
        {
            this.itemTagType = ItemTagType.Group;

            // Group tags set no TreeItem or ItemType, so Name, ObjectID and Path fall through to
            // the null TreeItem.
            this.Server = server;
            this.Dataroom = dataroom;
            this.Group = securityGroup;
            this.GroupEmailAddresses = emailAddresses;
            this.ParentTag = parentTag;
        }

        /// <summary>
        /// Initializes a new instance of the ItemTag class
        /// </summary>
        /// <param name="server">IServer</param>
        /// <param name="dataroom">Dataroom</param>
        /// <param name="user">User</param>
        /// <param name="parentTag">IItemTag</param>
        public ItemTag(IServer server, Dataroom dataroom, User user, IItemTag parentTag)
        {
            this.itemTagType = ItemTagType.User;
            // User tags, like group tags, set no TreeItem or ItemType, so Name, ObjectID and Path
            // are not usable on them.
            this.Server = server;
            this.Dataroom = dataroom;
            this.User = user;
            this.ParentTag = parentTag;
        }

        /// <summary>
        /// Gets or sets the Dataroom
        /// </summary>
        public Dataroom Dataroom
        {
            get
            {
                return this.dataroom;
            }

            set
            {
                this.dataroom = value;
            }
        }

        /// <summary>
        /// Gets or sets the DownloadTag
        /// </summary>
        public IDownloadTag DownloadTag
        {
            get
            {
                return this.downloadTag;
            }

            set
            {
                this.downloadTag = value;
            }
        }

        /// <summary>
        /// Gets or sets the Group
        /// </summary>
        public SecurityGroup Group
        {
            get
            {
                return this.group;
            }

            set
            {
                this.group = value;
            }
        }

        /// <summary>
        /// Gets or sets the GroupEmailAddresses
        /// </summary>
        public string[] GroupEmailAddresses
        {
            get
            {
                return this.groupEmailAddresses;
            }

            set
            {
                this.groupEmailAddresses = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsDataroom
        /// </summary>
        public bool IsDataroom
        {
            get
            {
                return this.itemTagType == ItemTagType.Dataroom;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsError
        /// </summary>
        public bool IsError
        {
            get
            {
                return this.itemTagType == ItemTagType.Error;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsGroup
        /// </summary>
        public bool IsGroup
        {
            get
            {
                return this.itemTagType == ItemTagType.Group;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsLoading
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return this.itemTagType == ItemTagType.Loading;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsRecent
        /// </summary>
        public bool IsRecent
        {
            get
            {
                return this.itemTagType == ItemTagType.Recent;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsServer
        /// </summary>
        public bool IsServer
        {
            get
            {
                return this.itemTagType == ItemTagType.Server;
            }

            set
            {
                // Assigning false does nothing, so this can turn a tag into a server tag but never
                // back. Once set, Name and Path return empty and ObjectID returns -1.
                if (!value)
                {
                    return;
                }

                this.itemTagType = ItemTagType.Server;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsServerListing
        /// </summary>
        public bool IsServerListing
        {
            get
            {
                return this.itemTagType == ItemTagType.ServerListing;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsUser
        /// </summary>
        public bool IsUser
        {
            get
            {
                return this.itemTagType == ItemTagType.User;
            }
        }

        /// <summary>
        /// Gets or sets the ItemType
        /// </summary>
        public ItemType ItemType
        {
            get
            {
                return this.itemType;
            }

            set
            {
                this.itemType = value;
            }
        }

        /// <summary>
        /// Gets the Name
        /// </summary>
        public string Name
        {
            // The tag type is checked first. Group, User, Item and all status types fall back to
            // TreeItem.Name.
            get
            {
                if (this.IsServer)
                {
                    return string.Empty;
                }

                if (this.IsRecent)
                {
                    return this.WrappedObject.Name;
                }

                if (this.IsDataroom)
                {
                    return this.Dataroom.Name;
                }

                return this.TreeItem.Name;
            }
        }

        /// <summary>
        /// Gets the ObjectID
        /// </summary>
        public int ObjectID
        {
            get
            {
                if (this.IsServer)
                {
                    // -1 marks a server tag, which has no object of its own.
                    return -1;
                }

                if (this.IsRecent)
                {
                    return this.WrappedObject.ObjectID;
                }

                if (this.IsDataroom)
                {
                    // A dataroom is identified by its root folder's ID, not by TreeItem.ID,
                    // although TreeItem also points at the root.
                    return this.Dataroom.RootFolderID;
                }

                return this.TreeItem.ID;
            }
        }

        /// <summary>
        /// Gets or sets the ParentTag
        /// </summary>
        public IItemTag ParentTag
        {
            get
            {
                return this.parentTag;
            }

            set
            {
                this.parentTag = value;
            }
        }

        /// <summary>
        /// Gets the Path
        /// </summary>
        public string Path
        {
            get
            {
                if (this.IsServer)
                {
                    return string.Empty;
                }

                if (this.IsRecent)
                {
                    // A recent item has no folder path here, so its Path is only its name.
                    return this.WrappedObject.Name;
                }

                if (this.IsDataroom)
                {
                    // This calls the server object on every read, not once. The returned Data is
                    // appended straight after the dataroom name with no separator, so any
                    // separator must come from Data itself.
                    return this.Dataroom.Name + this.Server.GetRootFolderNameOfDataroom(this.Dataroom.RootFolderID).Data;
                }

                // A folder's Path includes its own name, while a file's Path is its TreeItem.Path
                // unchanged. With Path "/Deals", folder "Reports" gives "/Deals/Reports" and file
                // "a.docx" gives "/Deals".
                return this.TreeItem.Type == ItemType.Folder ? this.TreeItem.Path + "/" + this.TreeItem.Name : this.TreeItem.Path;
            }
        }

        /// <summary>
        /// Gets or sets WrappedObject
        /// </summary>
        public IRecent WrappedObject
        {
            get
            {
                return this.wrappedObject;
            }

            private set
            {
                this.wrappedObject = value;
            }
        }

        /// <summary>
        /// Gets or sets IServer
        /// </summary>
        public IServer Server
        {
            get
            {
                return this.server;
            }

            // Server and WrappedObject are set only by the constructors.
            private set
            {
                this.server = value;
            }
        }

        /// <summary>
        /// Gets or sets TreeItem
        /// </summary>
        public TreeItem TreeItem
        {
            get
            {
                return this.treeItem;
            }

            set
            {
                this.treeItem = value;
            }
        }

        /// <summary>
        /// Gets or sets User
        /// </summary>
        public User User
        {
            get
            {
                return this.user;
            }

            set
            {
                this.user = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsTreeSync
        /// </summary>
        public bool IsTreeSync
        {
            get
            {
                return this.treeSync;
            }

            set
            {
                this.treeSync = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Loaded
        /// </summary>
        public bool Loaded
        {
            get
            {
                // This flag is only stored. Nothing in this class sets or reads it.
                return this.isInternalLoaded;
            }

            set
            {
                this.isInternalLoaded = value;
            }
        }

        /// <summary>
        /// GetRecentFolderRepresentation
        /// </summary>
        /// <param name="applicationInfo">IApplicationInfo</param>
        /// <returns>IRecent</returns>
        public IRecent GetRecentFolderRepresentation(IApplicationInfo applicationInfo)
        {
            // The recent entry is always typed Folder, whatever this tag's ItemType is.
            return new Recent(ServerWrappedObjectConverter.ItemTagConvert(this), applicationInfo.Application, RecentObjectType.Folder);
        }
    }
}
