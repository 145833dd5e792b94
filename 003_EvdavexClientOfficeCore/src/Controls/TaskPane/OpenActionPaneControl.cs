/*
 * Adapts the shared action pane for opening documents: the save options are hidden, and the main
 * button is wired to raise OpenRequested. Each browser navigation stores the resulting item in
 * SelectedListViewItem. Selection changes enable the Open button and the ViewDocument context
 * entry only when the first selected item is tagged as a Document. Both the button and a
 * double-click add the stored navigated item to the recents as a Folder, ignoring any error. They
 * then raise OpenRequested with the document's tag and a null sender. RefreshBrowser clears all
 * selection state before the browser is set up again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Controls;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Core.ContextMenu;
using Evdavex.Client.Tools.Extensions;
using Evdavex.Client.Office.Core.Converters;
using SydaRel.EvdavexServices;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Accessibility;
using Evdavex.Client.Common.Enums;

namespace Evdavex.Client.Office.Core.Controls.TaskPane
{
    /// <summary>
    /// UserControl for open action
    /// </summary>
    public class OpenActionPaneControl : ActionPaneControl
    {
        private IContainer components = null;

        /// <summary>
        /// Event when a document shall be openend
        /// </summary>
        public event EventHandler<DataLoadEventArgs<IItemTag>> OpenRequested;

        /// <summary>
        /// saves the item to get its tag when the button is performed (since the tag is only avaiable if a item is selected)
        /// </summary>
        private ListViewItem SelectedListViewItem { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenActionPaneControl"/> class.
        /// </summary>
        /// <param name="applicationInfo"></param>
        public OpenActionPaneControl(IApplicationInfo applicationInfo)
            : base(applicationInfo)
        {
            InitializeComponent();
            // Button text and tooltip come from the localization keys Menu_Open and Tooltip_Open,
            // with the tooltip attached through toolTip.
            EvdavexButtonExtension.LocalizeButton(this.btnMainAction, "Menu_Open", "Tooltip_Open", toolTip);
            pnlSaveOptions.Visible = false;
            btnShowRecent.Visible = true;
            btnSearch.Visible = true;
            // Routes the base class's main action to DoOpenRequested, so the button click and a
            // double-click end in the same open flow.
            MainAction += new EventHandler(this.DoOpenRequested);
        }

        /// <summary>
        /// Refresh the view with an updated recent object, that is necessary for the selecting of the recently opened object
        /// </summary>
        /// <param name="recent"></param>
        public void RefreshBrowser(IRecent recent)
        {
            // Clears both selection references and disables the open controls before reloading, so
            // an item from before the refresh can't be opened or recorded as recent.
            SelectedItems = null;
            SelectedListViewItem = null;
            ToggleControl(btnMainAction, false);
            ToggleViewDocumentMenu(false);
            var foundConfigs = DesignTime.SettingsService.GetServers();
            // The configure-server panel is shown only when the settings service returns no
            // servers at all.
            configureServerPanel.SetVisible(!foundConfigs.Any());
            dataroomBrowser.SetUp(recent);
            this.BrowserInitiated = true;
        }

        /// <summary>
        /// to set the selected item when the data has been loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnDataroomBrowserNavigated(object sender, DataLoadEventArgs<ListViewItem> e)
        {
            base.OnDataroomBrowserNavigated(sender, e);

            // Null Data means navigation yielded no item. Any exception is shown, and the stored
            // item is cleared so that no earlier item is later saved as recent.
            if (e.Data == null)
            {
                if (e.Exception != null)
                {
                    ShowError(e.Exception);
                }
                SelectedListViewItem = null;
                return;
            }
            else
            {
                // Both open paths read this item and store it as the Folder recent entry.
                SelectedListViewItem = e.Data;
            }           
        }

        /// <summary>
        /// To catch selection change and enable the open button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnDataroomBrowserSelectionChanged(object sender, DataLoadEventArgs<ListView.SelectedListViewItemCollection> e)
        {
            base.OnDataroomBrowserSelectionChanged(sender, e);
            // A null collection counts as no selection: the button is disabled and the
            // ViewDocument entry is hidden.
            if (e.Data == null)
            {
                ToggleControl(btnMainAction, false);
                ToggleViewDocumentMenu(false);
                return;
            }

            // Reads the SelectedItems property rather than e.Data, and only index 0 is checked, so
            // with several items selected the first one decides.
            var tag = ListViewHelper.GetTag(SelectedItems[0]);
            // For example, a folder tag or a missing tag gives false, which disables the button
            // and hides the ViewDocument entry.
            bool buttonsEnabled = tag != null && tag.ItemType == ItemType.Document;
            ToggleControl(btnMainAction, buttonsEnabled);
            ToggleViewDocumentMenu(buttonsEnabled);
        }

        /// <summary>
        /// context menu settings
        /// </summary>
        protected override void OnShowRecentClick()
        {
            base.OnShowRecentClick();

            // After switching to the recent list, nothing counts as selected, so opening stays
            // unavailable until a new selection is made.
            ToggleViewDocumentMenu(false);
            ToggleControl(btnMainAction, false);
        }

        /// <summary>
        /// Dataroom browsers ListView double click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnDataroomBrowserSelectionDoubleClick(object sender, DataLoadEventArgs<ListViewItem> e)
        {
            if (e.Data == null)
            {
                if (e.Exception != null)
                {
                    ShowError(e.Exception);
                }
                return;
            }
            var tag = ListViewHelper.GetTag(e.Data);

            // Double-clicking a folder or an untagged item does nothing in this control.
            if (tag == null || tag.ItemType != ItemType.Document)
            {
                return;
            }

            // Recording the recent entry is best-effort: any exception is swallowed, so the open
            // request still goes out.
            try
            {
                if (SelectedListViewItem != null)
                {
                    var currentTag = ListViewHelper.GetTag(SelectedListViewItem);
                    // The entry is built from the last navigated item, not from the double-clicked
                    // document, and is typed as Folder for the current application.
                    DesignTime.SettingsService.AddRecent(new Recent(ServerWrappedObjectConverter.ItemTagConvert(currentTag), _applicationInfo.Application, RecentObjectType.Folder), _applicationInfo.Application);
                }

            }
            catch
            {
                // swallow
            }

            if (OpenRequested == null)
            {
                return;
            }

            var args = new DataLoadEventArgs<IItemTag> { Data = tag };
            // The event is raised with a null sender, so handlers must take the document from
            // args.Data.
            OpenRequested(null, args);
        }

        /// <summary>
        /// Main action button click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoOpenRequested(object sender, EventArgs e)
        {
            // Any earlier error is hidden before a new open attempt.
            pnlError.SetVisible(false);
            if (SelectedItems.Count <= 0)
            {
                return;
            }

            var tag = ListViewHelper.GetTag(SelectedItems[0]);
            
            if (tag == null || tag.ItemType != ItemType.Document)
            {
                return;
            }


            try
            {
                if (SelectedListViewItem != null)
                {
                    var currentTag = ListViewHelper.GetTag(SelectedListViewItem);
                    DesignTime.SettingsService.AddRecent(new Recent(ServerWrappedObjectConverter.ItemTagConvert(currentTag), _applicationInfo.Application, RecentObjectType.Folder), _applicationInfo.Application);
                }
               
            }
            catch
            {
                // swallow   
            }


            if (OpenRequested != null)
            {
                var data = new DataLoadEventArgs<IItemTag>();
                data.Data = tag;
                // Copies the delegate to a local before invoking it, so a handler removed between
                // the check and the call can't cause a null invocation.
                EventHandler<DataLoadEventArgs<IItemTag>> handler = this.OpenRequested;

                if (handler != null)
                {
                    handler(null, data);
                }
            }
        }

        /// <summary>
        /// Shows or hides the ViewDocument context entry, found by the enum name as key. Any lookup
        /// failure, or a missing entry, turns the call into a no-op.
        /// </summary>
        private void ToggleViewDocumentMenu(bool toggle)
        {
            ToolStripItem item = null;
            try
            {
                item = dataroomBrowser.ContextMenuStrip.Items[ContextMenuItem.ViewDocument.ToString()];
            }
            catch
            {
                item = null;
            }
            if (item != null)
            {
                item.Visible = toggle;    
            }
        }

        #region IDisposable Support

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base release
        /// its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Adjusts the inherited layout while layout is suspended. It sets the browser's Open mode
        /// and size, and loads the allowed extensions from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OpenActionPaneControl));
            this.pnlButtons.SuspendLayout();
            this.pnlSaveOptions.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSaveOptions
            // 
            this.pnlSaveOptions.Location = new Point(0, 107);
            // 
            // lblErrorDescription
            // 
            this.lblErrorDescription.TabIndex = 0;
            // 
            // dataroomBrowser
            // 
            this.dataroomBrowser.AllowedExtensions = (IEnumerable<string>)resources.GetObject("dataroomBrowser.AllowedExtensions");
            this.dataroomBrowser.Mode = DataroomBrowserViewMode.Open;
            this.dataroomBrowser.Size = new Size(260, 137);
            // 
            // OpenActionPaneControl
            // 
            this.Name = "OpenActionPaneControl";
            this.pnlButtons.ResumeLayout(false);
            this.pnlSaveOptions.ResumeLayout(false);
            this.pnlSaveOptions.PerformLayout();
            this.pnlError.ResumeLayout(false);
            this.pnlError.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
