/*
 * Ties one Outlook explorer window to a dockable store pane and reacts to that window's events.
 * The constructor keeps the settings service, takes the window handle, builds the pane and hooks
 * selection change, folder switch and close, then reopens the pane if the last explorer left it
 * open. Pane size and visibility changes are written back to the settings, so later explorers
 * start with the same layout. On a folder switch a custom column is added to mail table views, and
 * a single selected mail is handed to the displayed-mail service.
 */
using System;
using System.Windows.Forms;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;

using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Outlook.BL;
using Evdavex.Client.Office.Outlook.Controls;

namespace Evdavex.Client.Office.Outlook
{
    public class WrappedExplorer
    {
        #region Fields

        private readonly CommandBarButton _offlineRecent;
        private readonly CommandBarButton _onlineRecent;
        private readonly CommandBarButton _customRecent;
        private readonly Common.Setting.ISettingsService _settingService;
        private Win32Window _win32Window;
        private ICustomTaskPane _customTaskPane;
        private Explorer _explorer;

        #endregion

        #region Constructor

        /// <summary>
        /// The settings service and the explorer must be assigned before CreateStorePane, because
        /// it adds the pane to CurrentExplorer and UpdatePaneLocation reads the stored sizes.
        /// </summary>
        public WrappedExplorer(Explorer explorer, Common.Setting.ISettingsService settingService)
        {
            _settingService = settingService;
            CurrentExplorer = explorer;
            Win32Window = Win32Window.GetWin32Window(explorer);
            CreateStorePane();

            explorer.SelectionChange += ProcessSelectedMail;
            explorer.BeforeFolderSwitch += SetEvdavexRefColumn;
            // On close, the add-in drops its wrapper for this explorer.
            explorer.Close += () => Globals.AddIn.RemoveWrappedExplorer(explorer);

            // The pane opens as the last explorer left it.
            if (_settingService.StartExplorerPaneOpen)
            {
                ShowStorePane(_settingService.GetLastLocation(OneClientComponentType.Outlook));
            }
        }

        #endregion

        #region Properties

        /// <summary>Whether the store pane is shown.</summary>
        internal bool IsPaneActive
        {
            get { return StorePane != null && StorePane.Visible; }
        }

        public Win32Window Win32Window
        {
            get { return _win32Window; }
            private set { _win32Window = value; }
        }

        internal ICustomTaskPane StorePane
        {
            get { return _customTaskPane; }
            private set { _customTaskPane = value; }
        }

        internal Explorer CurrentExplorer
        {
            get { return _explorer; }
            private set { _explorer = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Re-initialises the browser only for an existing, visible pane; a hidden pane is left
        /// alone until ShowStorePane re-initialises it on display.
        /// </summary>
        public void ResetBrowser(IRecent recent)
        {
            if (StorePane != null)
            {
                if (StorePane.Visible)
                {
                    ((DataroomStorePane)StorePane.Control).browseControl.ReInitBrowser(recent);
                }
            }
        }

        /// <summary>
        /// Does nothing without a pane; otherwise shows it first, re-initialises the browser with
        /// the given recent entry, then moves focus to the pane and its browse control.
        /// </summary>
        public void ShowStorePane(IRecent recent)
        {
            if (StorePane == null)
            {
                return;
            }

            StorePane.Visible = true;
            ((DataroomStorePane)StorePane.Control).browseControl.ReInitBrowser(recent);

            SetFocusToStorePane();
            ((DataroomStorePane)StorePane.Control).browseControl.Focus();
        }

        /// <summary>
        /// StorePane must already exist. Docking is unrestricted while the position changes and
        /// restricted again at the end.
        /// </summary>
        public void UpdatePaneLocation()
        {
            StorePane.DockPositionRestrict = DockPositionRestrict.NoRestrict;

            // The pane is docked right with the stored width by default.
            StorePane.DockPosition = DockPosition.Right;
            StorePane.Width = _settingService.OulookStorePaneWidth;

            // Any location other than "Right", null included, moves the pane to the bottom with
            // the stored height.
            if (_settingService.StorePaneLocation != "Right")
            {
                StorePane.DockPosition = DockPosition.Bottom;
                StorePane.Height = _settingService.OulookStorePaneHeight;
            }

            StorePane.DockPositionRestrict = DockPositionRestrict.Restrict;
        }

        /// <summary>Removes the store pane from the window and puts a new, hidden one in its place.</summary>
        public void RemovePane()
        {
            // CreateStorePane then builds the replacement with its docking and handlers set up
            // again.
            Globals.AddIn.CustomTaskPanes.Remove(StorePane);
            CreateStorePane();
        }

        #endregion

        #region Private Methods

        private void CreateStorePane()
        {
            var storePane = new DataroomStorePane(Globals.AddIn.ApplicationInfo);
            // Adding a recent entry makes the ribbon refresh its recents buttons.
            storePane.RecentAdded += (recent, componentType) => Globals.AddIn.AddInRibbon.InvalidateRecentsButtons();
            StorePane = Globals.AddIn.CustomTaskPanes.Add(storePane, AddInPaneType.Outlook, DesignTime.TranslationService.Translate("Lbl_RibbonLabel_showEvdavexOulookStore"), false, CurrentExplorer);
            UpdatePaneLocation();
            // Handlers are attached after UpdatePaneLocation, so the sizes applied during
            // placement are not passed through them.
            StorePane.VisibleChanged += TaskPane_VisibleChanged;
            storePane.SizeChanged += TaskPane_Resize;
        }

        public void SetFocusToStorePane()
        {
            // Focusing goes through the add-in's thread dispatcher rather than running directly on
            // the caller's thread.
            Globals.AddIn.ThreadDispatcherService.Invoke(SetFocus);
        }

        /// <summary>
        /// Runs before each folder switch and adds the reference column once per view, only for
        /// folders whose first item is a mail and whose current view is a table.
        /// </summary>
        private void SetEvdavexRefColumn(object folder, ref bool cancelDefault)
        {
            Folder locFolder = folder as Folder;

            if (locFolder == null)
            {
                return;
            }

            if (locFolder.Items.Count == 0)
            {
                return;
            }

            // Outlook collections are 1-based, so index 1 is the first item.
            if (!(locFolder.Items[1] is MailItem))
            {
                return;
            }

            TableView locTableView = locFolder.CurrentView as TableView;

            if (locTableView == null)
            {
                return;
            }

            bool columnExists = false;

            // Indexing ViewFields throws when the field is missing, so a throw means the column
            // still has to be added.
            try
            {
                // The property is addressed by its MAPI string-namespace path; this path must
                // match the one inserted below.
                ViewField linkField = locTableView.ViewFields["http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexRef"];
                columnExists = true;
            }
            catch
            {
                //Continue
            }

            // we already have this column
            if (!columnExists)
            {
                try
                {
                    ColumnFormat linkColumn;

                    // Inserted at position 4 with a narrow width of 2; Save persists the view and
                    // Apply shows the change in the open window.
                    linkColumn = locTableView.ViewFields.Insert("http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexRef", 4).ColumnFormat;
                    linkColumn.Width = 2;
                    linkColumn.Label = DesignTime.TranslationService.Translate("Lbl_EvdavexLinkColumnHeader");
                    linkColumn.Align = OlAlign.olAlignLeft;

                    locTableView.Save();
                    locTableView.Apply();
                }
                catch
                {
                    // failed == unsupported by server
                }
            }
        }

        #endregion

        #region RibbonXml Event Handling

        private void HelpCommandBar_Click(CommandBarButton sender, ref bool cancelDefault)
        {
            try
            {
                // The help address is built from the Outlook component, the host assembly version
                // and the current language; any failure to start it is ignored.
                System.Diagnostics.Process.Start(_settingService.GetHelpUrl(OneClientComponentType.Outlook, Globals.AddIn.ApplicationInfo.HostAssembly.GetName().Version, _settingService.CurrentLanguage));
            }
            catch
            {
            }
        }

        private void OptionsCommandBar_Click(CommandBarButton sender, ref bool cancelDefault)
        {
            Globals.AddIn.ShowOptionsDialog(false);
        }

        private void StorePaneCommandBar_Click(CommandBarButton sender, ref bool cancelDefault)
        {
            ShowStorePane(_settingService.GetLastLocation(OneClientComponentType.Outlook));
        }

        #endregion

        #region Event for Pane Resizing

        /// <summary>
        /// Stores the user's pane size for the current dock side so the next pane opens with it.
        /// </summary>
        private void TaskPane_Resize(object sender, EventArgs e)
        {
            if (StorePane != null && StorePane.DockPosition == DockPosition.Right)
            {
                if (new Version(Globals.AddIn.ApplicationInfo.ApplicationVersion) >= new Version(15, 0))
                {
                    // On these versions a width below 350 is pushed back to 350 and Escape is
                    // sent, and nothing is stored; e.g. dragging to 300 yields 350, which a later
                    // resize event may store.
                    if (StorePane.Width < 350)
                    {
                        StorePane.Width = 350;
                        SendKeys.Send("{ESC}");
                        return;
                    }
                }

                // The setting is only written when the value actually changed.
                if (_settingService.OulookStorePaneWidth != StorePane.Width)
                {
                    _settingService.OulookStorePaneWidth = StorePane.Width;
                }
            }
            else if (StorePane != null && StorePane.DockPosition == DockPosition.Bottom)
            {
                if (_settingService.OulookStorePaneHeight != StorePane.Height)
                {
                    _settingService.OulookStorePaneHeight = StorePane.Height;
                }
            }
        }

        private void TaskPane_VisibleChanged(object sender, EventArgs e)
        {
            // Stored so the constructor of the next explorer knows whether to open the pane.
            _settingService.SetSetting("StartExplorerPaneOpen", StorePane.Visible);
        }

        #endregion

        #region Folder List Handling

        /// <summary>
        /// Hands the selected mail to the displayed-mail service when the selection changes.
        /// </summary>
        private void ProcessSelectedMail()
        {
            // The Outbox is recognised by comparing folder names with the default Outbox, so
            // selections there are skipped.
            if (CurrentExplorer.CurrentFolder.Name == Globals.AddIn.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderOutbox).Name)
            {
                return;
            }

            // Only a selection of exactly one item is handled; Selection is 1-based.
            if (CurrentExplorer.Selection == null || CurrentExplorer.Selection.Count != 1)
            {
                return;
            }

            MailItem mail = CurrentExplorer.Selection[1] as MailItem;

            if (mail == null)
            {
                return;
            }

            DesignTime.ServiceLocator.GetInstance<IEvdavexDisplayedMail>().Process(mail, true);
        }

        /// <summary>
        /// Any failure while focusing is logged rather than thrown, since it runs from the
        /// dispatcher.
        /// </summary>
        private void SetFocus()
        {
            try
            {
                if (StorePane == null || StorePane.Control == null)
                {
                    return;
                }

                OleWindowHelper.SetFocus(StorePane.Control.Handle);
            }
            catch (System.Exception exception)
            {
                Logger.Write("WrappedExplorer.SetFocusToStorePane() Failed: " + exception);
            }
        }

        #endregion
    }
}
