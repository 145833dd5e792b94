namespace Evdavex.Client.Office.Core.ContextMenu
{
    using System;
    using System.Windows.Forms;

    using Evdavex.Client.Office.Core.Util;

    /// <summary>interface specifies the contract between the context menu and the context menu helper class</summary>
    public interface IContextMenuItemClickHandler
    {
        /// <summary>Handles the click on the context menu item</summary>
        /// <param name="clickedItem">The clicked item in the dataroom web widget</param>
        /// <param name="parentWindow">The parent window object</param>
        /// <param name="beforeServerOperationCallback">
        /// if the execution of the context menu handler will do a call to a web service they should
        /// call this callback before execution of the call and pass true if there were local changes which were made which could be stored to the database and false if no changes
        /// were done locally
        /// </param>
        /// <returns>the result of the click handling</returns>
        ContextMenuClickHandlerResult HandleClick(ItemTag clickedItem, IWin32Window parentWindow, Action<bool> beforeServerOperationCallback);
    }    
}
