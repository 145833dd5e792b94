namespace Evdavex.Client.Office.Core.ContextMenu
{
    using System;
    using System.Windows.Forms;
    using Evdavex.Client.Office.Core.Util;

    /// <summary>
    /// interface for context menu helper functions. This interface was introduced to ease testability
    /// </summary>
    public interface IContextMenuHelper
    {
        #region events

        /// <summary>Event thrown when a context menu item is clicked</summary>
        event EventHandler<MenuItemClickedEventArgs> MenuItemClicked;

        /// <summary>Event thrown when a context menu item is clicked and before a call to the WebServer is made toDeleteItems, RenameItem etc.</summary>
        event EventHandler<MenuItemClickedEventArgs> BeforeClickHandlerServerOperation;
#endregion

        #region properties

        /// <summary>
        /// gets or sets if the context menu is enabled
        /// </summary>
        bool Enabled { get; set; }
        #endregion

        #region methods

        /// <summary>
        /// Gets a ContextMenuStrip to be displayed to the user
        /// </summary>
        /// <param name="menuItems">Menu items to an office document (View, Delete, Rename)</param>
        /// <returns>Returns a ContextMenuStrip for the given menu item</returns>
        ContextMenuStrip GetContextMenu(System.Collections.Generic.IEnumerable<ContextMenuItem> menuItems);

        /// <summary>
        /// Handles the click on a context menu item
        /// </summary>
        /// <param name="document">Item tag of the Item which context menu was clicked</param>
        /// <param name="menuItem">Context menu item which was clicked</param>
        /// <param name="parentWindow">Parent window to the context menu</param>
        /// <returns>the result of the click handling</returns>
        ContextMenuClickHandlerResult HandleClick(ItemTag document, ContextMenuItem menuItem, IWin32Window parentWindow);
        #endregion
    }
}
