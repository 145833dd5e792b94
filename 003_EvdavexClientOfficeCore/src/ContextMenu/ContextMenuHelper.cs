/*
 * Builds WinForms context menus from ContextMenuItem values and runs the handler that belongs to a
 * chosen item. GetContextMenu creates the strip, translates each entry and wires its click to
 * MenuItemClicked, which only reports the chosen item. The actual work happens when a caller
 * passes that item to HandleClick. HandleClick picks a handler for the item and raises
 * BeforeClickHandlerServerOperation when that handler is about to contact the server, so listeners
 * can react before the request starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Globalization;
using Evdavex.Client.Office.Core.ContextMenu.Handlers;

namespace Evdavex.Client.Office.Core.ContextMenu
{
    public class ContextMenuHelper : IContextMenuHelper
    {
        #region Private fields

        private readonly ITranslationService _translationService;

        #endregion

        #region Public properties

        /// <summary>
        /// Occurs when a menu item is clicked.
        /// </summary>
        public event EventHandler<MenuItemClickedEventArgs> MenuItemClicked;

        /// <summary>
        /// Occurs before a click handler with a server operation is executed. E.g. Delte item
        /// </summary>
        public event EventHandler<MenuItemClickedEventArgs> BeforeClickHandlerServerOperation;
        
        /// <summary>
        /// Gets or set whether the context menu strip and its items are enabled for user interaction.
        /// </summary>
        public bool Enabled
        {
            get { return _contextMenu.Enabled; }
            set { _contextMenu.Enabled = value; }
        }

        #endregion

        #region Private properties

        /// <summary>
        /// Replaced on every GetContextMenu call; Enabled reads and writes whichever strip was
        /// built last, so GetContextMenu must be called first.
        /// </summary>
        private ContextMenuStrip _contextMenu { get; set; }

        #endregion

        #region Constructor

        public ContextMenuHelper(ITranslationService translationService)
        {
            _translationService = translationService;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Each enum value becomes one entry named after the value, with its text looked up under a
        /// Menu_ prefix; for example, Rename uses the key Menu_Rename. The value is also stored in
        /// Tag so the click handler can recover it, and the entries keep the order of menuItems.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip GetContextMenu(IEnumerable<ContextMenuItem> menuItems)
        {

            _contextMenu = new ContextMenuStrip();

            foreach (ContextMenuItem item in menuItems)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem()
                {
                    Name = item.ToString(),
                    Text = this._translationService.Translate("Menu_" + item.ToString())
                };

                SetShortKeys(item,menuItem);

                menuItem.Tag = item;
                menuItem.Click += OnMenuItemClickedEvent;
                _contextMenu.Items.Add(menuItem);
            }

            return _contextMenu;
        }

        /// <summary>
        /// Only Delete and Rename get a visible shortcut, the Delete key and F2 respectively; all
        /// other items have none.
        /// </summary>
        private static void SetShortKeys(ContextMenuItem menuItem, ToolStripMenuItem toolStripMenuItem)
        {
            switch (menuItem)
            {
                case ContextMenuItem.Delete:
                    toolStripMenuItem.ShowShortcutKeys = true;
                    toolStripMenuItem.ShortcutKeys = Keys.Delete;
                    break;

                case ContextMenuItem.Rename:
                    toolStripMenuItem.ShowShortcutKeys = true;
                    toolStripMenuItem.ShortcutKeys = Keys.F2;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Performs the appropriate action for a single menu item.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="menuItem"></param>
        /// <param name="parentWindow"></param>
        /// <returns>Returns the result of the current menu item handler.</returns>
        public ContextMenuClickHandlerResult HandleClick(ItemTag document, ContextMenuItem menuItem, IWin32Window parentWindow)
        {
            // A new handler is created on every call; items without a case here, even ones shown
            // in the menu, throw NotImplementedException.
            IContextMenuItemClickHandler menuItemClickHandler;

            switch (menuItem)
            {
                case ContextMenuItem.Delete:
                    menuItemClickHandler = new MenuDeleteClickHandler(DependencyContainer.Instance.GetInstance<ITranslationService>());
                    break;

                case ContextMenuItem.Rename:
                    menuItemClickHandler = new MenuRenameItemClickHandler(new Evdavex.Client.Office.Core.Forms.RenameItemDialog());
                    break;

                case ContextMenuItem.ViewInWebBrowser:
                    menuItemClickHandler = new MenuOpenInWebInterfaceClickHandler(DependencyContainer.Instance.GetInstance<IObjectHelper>());
                    break;

                default:
                    throw new NotImplementedException("HandlClick of " + menuItem + " not found");
            }
            // The handlers invoke this callback right before their server request and never when
            // the user cancels first. The bool they pass is ignored, and the event carries only
            // the menu item.
            return menuItemClickHandler.HandleClick(document, parentWindow, res =>
            {
                if (BeforeClickHandlerServerOperation != null)
                {
                    BeforeClickHandlerServerOperation.Invoke(this, new MenuItemClickedEventArgs(menuItem));
                }
            });

        }
        #endregion

        #region Private methods

        /// <summary>
        /// The sender must be a ToolStripMenuItem whose Tag holds a ContextMenuItem, as
        /// GetContextMenu sets up; without subscribers nothing happens.
        /// </summary>
        private void OnMenuItemClickedEvent(object sender, EventArgs e)
        {
            if (MenuItemClicked != null)
            {
                ContextMenuItem contextMenuItem = (ContextMenuItem)((ToolStripMenuItem)sender).Tag;
                MenuItemClicked(sender, new MenuItemClickedEventArgs(contextMenuItem));
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries the clicked ContextMenuItem for both MenuItemClicked and
    /// BeforeClickHandlerServerOperation.
    /// </summary>
    public class MenuItemClickedEventArgs : EventArgs
    {
        #region Public properties

        /// <summary>
        /// Gets the <see cref="ContextMenuItem"/> that has been clicked.
        /// </summary>
        public ContextMenuItem MenuItem { get; private set; }

        #endregion

        #region Constructor

        public MenuItemClickedEventArgs(ContextMenuItem menuItem)
        {
            MenuItem = menuItem;
        }

        #endregion
    }

}
