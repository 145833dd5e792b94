/*
 * Shows a two-column table of label and value rows above a version list that fills the rest of the
 * pane. GetProperties records the item id, starts the version list load, and fetches the item
 * itself in a background worker. The worker's result is shown only if it still belongs to the
 * current item. Show fills the labels and leaves type-specific fields blank when the item is not a
 * tree item or document. Link clicks and version requests are passed on to the host as this pane's
 * events.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Tools.Extensions;

namespace Evdavex.Client.Office.Core.Controls.TaskPane
{
    /// <summary>
    /// Task pane with the dataroom properties of the open document (name, path, status, version,
    /// dates, description) and the list of its versions. Clicking the name raises
    /// DocumentLinkClicked with the item id; a version from the list raises
    /// DocumentVersionOpenRequested.
    /// </summary>
    public class PropertiesPaneControl : UserControl
    {
        private readonly LinkLabel lnkName = new LinkLabel { AutoSize = true, Name = "lnkName" };
        private readonly Label lblPath = new Label { AutoSize = true, Name = "lblPath" };
        private readonly Label lblStatus = new Label { AutoSize = true, Name = "lblStatus" };
        private readonly Label lblVersion = new Label { AutoSize = true, Name = "lblVersion" };
        private readonly Label lblCreated = new Label { AutoSize = true, Name = "lblCreated" };
        private readonly Label lblModified = new Label { AutoSize = true, Name = "lblModified" };
        private readonly Label lblDescription = new Label { AutoSize = true, Name = "lblDescription" };
        private readonly VersionListControl versionList = new VersionListControl { Dock = DockStyle.Fill, Name = "versionList" };
        /// <summary>
        /// -1 until GetProperties runs; link clicks are ignored while the id is not positive.
        /// </summary>
        private int _itemId = -1;

        public PropertiesPaneControl()
        {
            var table = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Top, AutoSize = true, Name = "tblProperties" };
            AddRow(table, "Lbl_Name", lnkName);
            AddRow(table, "Lbl_Path", lblPath);
            AddRow(table, "Lbl_Status", lblStatus);
            AddRow(table, "Lbl_CurrentVersion", lblVersion);
            AddRow(table, "Lbl_Created", lblCreated);
            AddRow(table, "Lbl_Modified", lblModified);
            AddRow(table, "Lbl_Description", lblDescription);

            // Added before the table, so the table docks first at the top and the list fills the
            // space below it.
            Controls.Add(versionList);
            Controls.Add(table);
            Name = "PropertiesPaneControl";

            lnkName.LinkClicked += (sender, e) =>
            {
                var handler = DocumentLinkClicked;
                if (handler != null && _itemId > 0)
                {
                    handler(this, _itemId);
                }
            };
            versionList.DocumentVersionOpenRequested += (sender, e) =>
            {
                var handler = DocumentVersionOpenRequested;
                if (handler != null)
                {
                    // Raised again with this pane as the sender; the event arguments are passed on
                    // unchanged.
                    handler(this, e);
                }
            };
            SizeChanged += (sender, e) =>
            {
                if (WidthChanged != null && Width > 0)
                    WidthChanged(this, Width);
            };
        }

        public event EventHandler<int> DocumentLinkClicked;

        public event EventHandler<DocumentVersionEventArgs> DocumentVersionOpenRequested;

        public event EventHandler<int> WidthChanged;

        /// <summary>
        /// Loads the item's properties and versions from the server in the background.
        /// </summary>
        public void GetProperties(IServer server, int itemId, int version)
        {
            _itemId = itemId;
            // The version list loads on its own; only the property fetch below belongs to this
            // pane.
            versionList.GetVersions(server, itemId);

            var worker = new BackgroundWorker();
            // The version argument chooses which version's properties are fetched.
            worker.DoWork += (sender, e) => e.Result = server.GetItem(itemId, version);
            worker.RunWorkerCompleted += (sender, e) =>
            {
                var result = e.Error == null ? e.Result as IServerRequestResult<BLItem> : null;
                // If GetProperties has since run for another item, itemId no longer matches
                // _itemId and this late answer is dropped. A failed or empty result also returns
                // early and leaves the previous values on screen.
                if (itemId != _itemId || result == null || result.Result != RequestResultCode.Success || result.Data == null)
                {
                    return;
                }

                // The labels are set through UIThread so the update runs on the control's thread.
                this.UIThread(() => Show(result.Data));
            };
            worker.RunWorkerAsync();
        }

        private void Show(BLItem item)
        {
            lnkName.Text = item.Name;
            // Dates are formatted by the default ToString of the current culture.
            lblCreated.Text = item.Created.ToString();
            lblModified.Text = item.Modified.ToString();
            lblDescription.Text = item.Description;
            // Path is filled only for a TreeItem, and version and status only for a Document. For
            // other kinds these labels get empty text, clearing what a previous item left.
            var treeItem = item as TreeItem;
            lblPath.Text = treeItem != null ? treeItem.Path : string.Empty;
            var document = item as Document;
            lblVersion.Text = document != null ? document.Version.ToString() : string.Empty;
            lblStatus.Text = document != null ? document.VersionStatus.ToString() : string.Empty;
        }

        private static void AddRow(TableLayoutPanel table, string labelKey, Control value)
        {
            var label = new Label { AutoSize = true };
            label.SetTranslatedText(labelKey);
            table.Controls.Add(label);
            table.Controls.Add(value);
        }
    }
}
