/*
 * Extension methods for WinForms ListViewItem that store an ItemTag in the item's Tag, read it
 * back, choose the item's ImageKey from it, and turn an item into a status row (error, loading, no
 * hits, no servers, back, up). The AddTag overloads each pick one ItemTag constructor, and so one
 * tag kind, and store the new tag. LoadIcon reads the tag back through GetTag. The Args overloads
 * carry a DataLoadEventArgs<T> through a BackgroundWorker: it is stored in DoWork's Result and
 * read from the completed, progress or work event arguments.
 */
namespace Evdavex.Client.Office.Core.Util
{
    #region Imports

    using System.IO;
    using System.Windows.Forms;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using SydaRel.EvdavexServices;
    using System.ComponentModel;
    using Evdavex.Common;

    #endregion

    /// <summary>
    /// ListViewHelper
    /// </summary>
    public static class ListViewHelper
    {
        /// <summary>
        /// ItemTypeMap
        /// </summary>
        private static readonly ItemType[] ItemTypeMap = { ItemType.Folder, ItemType.Document, ItemType.DocCollection };

        /// <summary>
        /// Gets the itemTypeMap
        /// </summary>
        public static ItemType[] ItemTypeArray
        {
            // Returns the shared static array itself, not a copy, so callers see the three entries
            // in the order Folder, Document, DocCollection.
            get { return ItemTypeMap; }
        }

        /// <summary>
        /// AddTag
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <param name="server">IServer</param>
        /// <returns>ItemTag</returns>
        public static ItemTag AddTag(this ListViewItem listViewItem, IServer server)
        {
            // The single-server constructor makes a tag of kind Server with ItemType Unknown, so
            // LoadIcon later shows server.png for it.
            var tag = new ItemTag(server);

            listViewItem.Tag = tag;

            return tag;
        }

        /// <summary>
        /// AddTag
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <param name="server">IServer</param>
        /// <param name="wrappedObject">IRecent</param>
        /// <param name="itemType">ItemType</param>
        /// <returns>IItemTag</returns>
        public static IItemTag AddTag(this ListViewItem listViewItem, IServer server, IRecent wrappedObject, ItemType itemType)
        {
            // ItemTag sets ItemType from wrappedObject.Type, mapping only Folder and Document, and
            // gives the tag the kind Recent.
            IItemTag tag = new ItemTag(server, wrappedObject);

            listViewItem.Tag = tag;

            return tag;
        }

        /// <summary>
        /// AddTag
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <param name="server">IServer</param>
        /// <param name="dataroom">Dataroom</param>
        /// <param name="parentTag">ItemTag</param>
        /// <returns>IItemTag</returns>
        public static IItemTag AddTag(this ListViewItem listViewItem, IServer server, Dataroom dataroom, ItemTag parentTag)
        {
            // The Dataroom constructor reads dataroom.Tree.Root, so the dataroom's tree must
            // already be loaded. The tag gets ItemType Folder and ObjectID is the dataroom's
            // RootFolderID.
            IItemTag tag = new ItemTag(server, dataroom, parentTag);

            listViewItem.Tag = tag;

            return tag;
        }

        /// <summary>
        /// AddTag
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <param name="server">IServer</param>
        /// <param name="dataroom">Dataroom</param>
        /// <param name="item">TreeItem</param>
        /// <param name="parentTag">IItemTag</param>
        /// <returns>IItemTag</returns>
        public static IItemTag AddTag(this ListViewItem listViewItem, IServer server, Dataroom dataroom, TreeItem item, IItemTag parentTag)
        {
            // The tree item's own Type becomes the tag's ItemType, which is what LoadIcon switches
            // on for Item tags.
            IItemTag tag = new ItemTag(server, dataroom, item, parentTag);

            listViewItem.Tag = tag;

            return tag;
        }

        /// <summary>
        /// Args
        /// </summary>
        /// <typeparam name="T">T object</typeparam>
        /// <param name="e">DoWorkEventArgs</param>
        /// <returns>DataLoadEventArgs</returns>
        public static DataLoadEventArgs<T> Args<T>(this DoWorkEventArgs e)
        {
            // The as cast yields null instead of throwing when Argument is null or a
            // DataLoadEventArgs of another T. For example, args built as
            // DataLoadEventArgs<Dataroom> and read as DataLoadEventArgs<TreeItem> give null.
            return e.Argument as DataLoadEventArgs<T>;
        }

        /// <summary>
        /// Args
        /// </summary>
        /// <typeparam name="T">T object</typeparam>
        /// <param name="e">RunWorkerCompletedEventArgs</param>
        /// <returns>DataLoadEventArgs</returns>
        public static DataLoadEventArgs<T> Args<T>(this RunWorkerCompletedEventArgs e)
        {
            // Reads back what the DoWork handler stored with the Args(e, args) overload. Reading
            // Result on completed event arguments whose Error is set throws instead of returning.
            return e.Result as DataLoadEventArgs<T>;
        }

        /// <summary>
        /// Args
        /// </summary>
        /// <typeparam name="T">T object</typeparam>
        /// <param name="e">DoWorkEventArgs</param>
        /// <param name="args">DataLoadEventArgs</param>
        public static void Args<T>(this DoWorkEventArgs e, DataLoadEventArgs<T> args)
        {
            // The value put in DoWork's Result is the one the BackgroundWorker hands to
            // RunWorkerCompleted.
            e.Result = args;
        }

        /// <summary>
        /// Args
        /// </summary>
        /// <typeparam name="T">T object</typeparam>
        /// <param name="e">ProgressChangedEventArgs</param>
        /// <returns>DataLoadEventArgs</returns>
        public static DataLoadEventArgs<T> Args<T>(this ProgressChangedEventArgs e)
        {
            // UserState is the object passed to ReportProgress along with the percentage. It is
            // null when none was given, and then this returns null.
            return e.UserState as DataLoadEventArgs<T>;
        }

        /// <summary>
        /// GetTag
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <returns>ItemTag</returns>
        public static ItemTag GetTag(this ListViewItem listViewItem)
        {
            // Returns null when Tag is empty or holds an IItemTag that is not an ItemTag, as
            // SetTag and SetNavigateUp allow.
            return listViewItem.Tag as ItemTag;
        }

        /// <summary>
        /// LoadIcon
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <param name="imageList">Imagelist</param>
        /// <returns>ListViewItem</returns>
        public static ListViewItem LoadIcon(this ListViewItem listViewItem, ImageList imageList)
        {
            string imageName;
            // The item must carry an ItemTag. Otherwise tag is null and the first check below
            // throws.
            ItemTag tag = listViewItem.GetTag();

            // Tag kinds are tested before ItemType. A Dataroom tag has ItemType Folder, yet it
            // gets dr.png, not folder.png.
            if (tag.IsServer)
            {
                imageName = "server.png";
            }
            else if (tag.IsDataroom)
            {
                imageName = "dr.png";
            }
            else if (tag.IsGroup)
            {
                imageName = "users.png";
            }
            else if (tag.IsUser)
            {
                imageName = "user.png";
            }
            else
            {
                // Every remaining kind lands here. Tags whose ItemType was left Unknown, such as
                // Error or Loading tags, fall to the default.
                switch (tag.ItemType)
                {
                    case ItemType.Folder:
                        imageName = "folder.png";
                        break;
                    case ItemType.Document:
                        {
                            // GetExtension keeps the leading dot: "report.docx" gives ".docx" and
                            // the key "ext_.docx.png". A name without an extension gives
                            // "ext_.png".
                            var extension = Path.GetExtension(listViewItem.Text);

                            imageName = string.Format("ext_{0}.png", extension);

                            // The image list works as a cache keyed by extension. Once an icon is
                            // added, later documents with the same extension reuse it without
                            // another FileIcon lookup.
                            if (imageList.Images.ContainsKey(imageName))
                            {
                                break;
                            }

                            var iconImage = FileIcon.GetIcon(listViewItem.Text);

                            if (iconImage != null)
                            {
                                // Adding under imageName before it is assigned below lets ImageKey
                                // resolve to the new icon.
                                imageList.Images.Add(imageName, iconImage);
                            }
                            else
                            {
                                // A null icon is not cached, so the next document with that
                                // extension asks FileIcon again.
                                imageName = "document_unknown.png";
                            }

                            break;
                        }

                    case ItemType.DocCollection:
                        imageName = "doccollection.png";
                        break;
                    case ItemType.Article:
                        imageName = "article.png";
                        break;
                    case ItemType.Discussion:
                        imageName = "discussion.png";
                        break;
                    default:
                        imageName = "document_unknown.png";
                        break;
                }
            }

            if (!string.IsNullOrWhiteSpace(imageName))
            {
                listViewItem.ImageKey = imageName;
            }

            return listViewItem;
        }

        /// <summary>
        /// SetError
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <returns>ListViewItem</returns>
        public static ListViewItem SetError(this ListViewItem listViewItem)
        {
            listViewItem.Text = "[ Error ]";
            // The Error kind makes IsError true. The icon is set directly here, so LoadIcon must
            // not run on this row, since its Unknown ItemType would replace error.png.
            listViewItem.Tag = new ItemTag(ItemTagType.Error);

            listViewItem.ImageKey = "error.png";

            return listViewItem;
        }

        /// <summary>
        /// SetLoading
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <returns>ListViewItem</returns>
        public static ListViewItem SetLoading(this ListViewItem listViewItem)
        {
            // The label comes from the translation service by resource key, so it follows the
            // current UI language.
            listViewItem.Text = DesignTime.TranslationService.Translate("Lbl_BrowseLoading");
            listViewItem.Tag = new ItemTag(ItemTagType.Loading);
            listViewItem.ImageKey = "hourglass.png";

            return listViewItem;
        }

        /// <summary>
        /// SetNavigateBack
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <param name="tag">ItemTag</param>
        /// <returns>ListViewItem</returns>
        public static ListViewItem SetNavigateBack(this ListViewItem listViewItem, ItemTag tag)
        {
            listViewItem.Text = DesignTime.TranslationService.Translate("Lbl_BrowseBack");
            // Stores the given tag instance as is, so this row carries the same tag object as the
            // caller holds.
            listViewItem.Tag = tag;
            listViewItem.ImageKey = "nav_back.png";

            return listViewItem;
        }

        /// <summary>
        /// SetNavigateUp
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <param name="tag">IItemTag</param>
        /// <returns>ListViewItem</returns>
        public static ListViewItem SetNavigateUp(this ListViewItem listViewItem, IItemTag tag)
        {
            listViewItem.Text = DesignTime.TranslationService.Translate("Lbl_BrowseUp");
            listViewItem.Tag = tag;
            listViewItem.ImageKey = "nav_up.png";

            return listViewItem;
        }

        /// <summary>
        /// SetNoHits
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <returns>ListViewItem</returns>
        public static ListViewItem SetNoHits(this ListViewItem listViewItem)
        {
            listViewItem.Text = DesignTime.TranslationService.Translate("Lbl_NoSearchResults");
            // The no-results row uses the Loading kind, so IsLoading reports true for it.
            listViewItem.Tag = new ItemTag(ItemTagType.Loading);
            listViewItem.ImageKey = "nothing_found.png";

            return listViewItem;
        }

        /// <summary>
        /// SetNoServers
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <returns>ListViewItem</returns>
        public static ListViewItem SetNoServers(this ListViewItem listViewItem)
        {
            listViewItem.Text = DesignTime.TranslationService.Translate("Lbl_NoServersConfigured");
            // No Is property of ItemTag tests the NoServers kind, so every Is check reports false
            // for this row.
            listViewItem.Tag = new ItemTag(ItemTagType.NoServers);
            listViewItem.ImageKey = "server_edit.png";

            return listViewItem;
        }

        /// <summary>
        /// SetTag
        /// </summary>
        /// <param name="listViewItem">ListViewItem</param>
        /// <param name="tag">IItemTag</param>
        /// <returns>IItemTag</returns>
        public static IItemTag SetTag(this ListViewItem listViewItem, IItemTag tag)
        {
            // Any IItemTag is accepted, but GetTag and LoadIcon only work when it is an ItemTag.
            listViewItem.Tag = tag;

            return tag;
        }
    }
}
