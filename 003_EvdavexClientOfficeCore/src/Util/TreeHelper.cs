/*
 * Extension methods that attach ItemTag objects to Windows Forms tree nodes and drive the nodes'
 * look from those tags: icon choice, error and loading placeholder nodes, and check-state
 * propagation. Most methods read the tag back through GetTag, so they expect every node they touch
 * to carry an ItemTag. HideCheckBox goes below Windows Forms and sends a tree-view set-item
 * message to the native control to strip one node's checkbox. SetLoading uses it for its
 * placeholder.
 */
namespace Evdavex.Client.Office.Core.Util
{
    using System;
    using System.Runtime.InteropServices;
    using SydaRel.EvdavexServices;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Service;

    public static class TreeHelper
    {
        // Hide CheckBox structure and constants.
        #region HideCheckBox
        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Auto)]
        private struct TV_ITEM
        {
            /// <summary>
            /// The fields follow the native TVITEM layout field for field and in order, because
            /// SendMessage passes the struct by reference to the control.
            /// </summary>
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref TV_ITEM lParam);

        private const int TV_FIRST = 0x1100;
        private const int TVM_SETITEM = TV_FIRST + 63;
        /// <summary>
        /// Covers the state-image bits of an item's state. Writing zero into them with this mask
        /// set removes the state image, which is what draws the checkbox.
        /// </summary>
        private const int TVIS_STATEIMAGEMASK = 0xF000;
        /// <summary>
        /// Tells the control to apply only the state and stateMask fields of the struct.
        /// </summary>
        private const int TVIF_STATE = 0x8;
        #endregion
        
        public static ItemTag AddTag(this System.Windows.Forms.TreeNode treeNode, IServer server)
        {
            var itemTag = new ItemTag(server);
            treeNode.Tag = itemTag;
            return itemTag;
        }

        public static ItemTag AddTag(this System.Windows.Forms.TreeNode node, IServer server, Dataroom dataroom)
        {
            var itemTag = new ItemTag(server, dataroom, null);
            node.Tag = itemTag;
            return itemTag;
        }

        public static ItemTag GetTag(this System.Windows.Forms.TreeNode node)
        {
            return node.Tag as ItemTag;
        }

        /// <summary>
        /// Does nothing when there is no tree view or when it shows no checkboxes. Any failure in
        /// the native call is logged, not thrown.
        /// </summary>
        public static void HideCheckBox(this System.Windows.Forms.TreeNode node, System.Windows.Forms.TreeView treeView)
        {
            if (treeView == null || !treeView.CheckBoxes)
            {
                return;
            }

            try
            {
                TV_ITEM tvi = new TV_ITEM();
                tvi.hItem = node.Handle;
                tvi.mask = TVIF_STATE;
                tvi.stateMask = TVIS_STATEIMAGEMASK;
                tvi.state = 0;
                SendMessage(treeView.Handle, TVM_SETITEM, IntPtr.Zero, ref tvi);
            }
            catch (Exception ex)
            {
                Logging.Logger.Write("HideCheckBox() Failed: " + ex);
            }
        }

        /// <summary>
        /// Walks up from the node's parent, checking each dataroom ancestor, and stops at the first
        /// ancestor that is not a dataroom. Each ancestor reached must carry an ItemTag, or GetTag
        /// returns null and the call throws.
        /// </summary>
        public static void CheckParents(this System.Windows.Forms.TreeNode node)
        {
            var parent = node.Parent;
            while (parent != null)
            {
                if (!parent.GetTag().IsDataroom)
                {
                    return;
                }

                parent.Checked = true;
                parent = parent.Parent;
            }
        }

        /// <summary>
        /// Sets the same checked state on every descendant, depth first, by recursing into each
        /// child's own Nodes.
        /// </summary>
        public static void CheckChildren(System.Windows.Forms.TreeNode node, bool check)
        {
            foreach (System.Windows.Forms.TreeNode child in node.Nodes)
            {
                child.Checked = check;
                CheckChildren(child, check);
            }
        }

        /// <summary>
        /// Chooses an image key by precedence: server, dataroom, group, user, then item type. A
        /// document key comes from the extension in the node text, dot included, so "report.pdf"
        /// gives "ext_.pdf.png". The first document with each extension adds its icon to the image
        /// list under that key so later nodes reuse it. If no icon is found, the key falls back to
        /// the unknown-document one. The node must carry an ItemTag.
        /// </summary>
        public static System.Windows.Forms.TreeNode LoadIcon(this System.Windows.Forms.TreeNode node, System.Windows.Forms.ImageList imageList)
        {
            string key;
            var tag = node.GetTag();
            if (tag.IsServer)
            {
                key = "server.png";
            }
            else if (tag.IsDataroom)
            {
                key = "dr.png";
            }
            else if (tag.Group != null)
            {
                key = "users.png";
            }
            else if (tag.User != null)
            {
                key = "user.png";
            }
            else
            {
                switch (tag.ItemType)
                {
                case ItemType.Folder:
                    key = "folder.png";
                    break;
                case ItemType.Document:
                    var extension = System.IO.Path.GetExtension(node.Text);
                    key = string.Format("ext_{0}.png", extension);
                    if (!imageList.Images.ContainsKey(key))
                    {
                        var icon = FileIcon.GetIcon(node.Text);
                        if (icon != null)
                        {
                            imageList.Images.Add(key, icon);
                        }
                        else
                        {
                            key = "document_unknown.png";
                        }
                    }

                    break;
                case ItemType.DocCollection:
                    key = "doccollection.png";
                    break;
                case ItemType.Article:
                    key = "article.png";
                    break;
                case ItemType.Discussion:
                    key = "discussion.png";
                    break;
                default:
                    key = "document_unknown.png";
                    break;
                }
            }

            if (!string.IsNullOrWhiteSpace(key))
            {
                node.ImageKey = key;
                node.SelectedImageKey = key;
            }

            return node;
        }

        public static System.Windows.Forms.TreeNode SetError(this System.Windows.Forms.TreeNode node)
        {
            node.Text = "[ Error - Double click to reload ]";
            node.Tag = new ItemTag(ItemTagType.Error);
            node.ImageKey = "error.png";
            return node;
        }

        /// <summary>
        /// Adds a "[ Loading... ]" child only to server, dataroom and folder nodes, the ones whose
        /// children are filled in later, so the tree shows an expand button for them. Throws when
        /// the node has no ItemTag, and treeView must not be null.
        /// </summary>
        public static System.Windows.Forms.TreeNode SetLoading(this System.Windows.Forms.TreeNode node, System.Windows.Forms.TreeView treeView)
        {
            var tag = node.GetTag();
            if (tag == null)
            {
                throw new NullReferenceException("TreeNode Tag is NULL");
            }

            if (tag.IsServer || tag.IsDataroom || tag.ItemType == ItemType.Folder)
            {
                var loadingNode = new System.Windows.Forms.TreeNode("[ Loading... ]");
                loadingNode.Tag = new ItemTag(ItemTagType.Loading);
                loadingNode.ImageKey = "hourglass.png";
                loadingNode.SelectedImageKey = "hourglass.png";
                // The placeholder is added before its checkbox is hidden, because the native item
                // only exists once the node is in the tree.
                node.Nodes.Add(loadingNode);
                if (treeView.CheckBoxes)
                {
                    HideCheckBox(loadingNode, treeView);
                }
            }

            return node;
        }

        public static ItemTag SetTag(this System.Windows.Forms.TreeNode node, IServer server, Dataroom dataroom, TreeItem item)
        {
            var itemTag = new ItemTag(server, dataroom, item, null);
            node.Tag = itemTag;
            return itemTag;
        }
    }
}
