/*
 * Handles the Rename entry: it shows a rename dialog for the clicked item and, if the user
 * confirms, renames the item on its server.
 */
using System.Windows.Forms;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Office.Core.Util;

namespace Evdavex.Client.Office.Core.ContextMenu.Handlers
{
    public class MenuRenameItemClickHandler : IContextMenuItemClickHandler
    {
        #region Private fields

        private IRenameItemDialog _renameDialog;

        #endregion

        #region Constructor

        public MenuRenameItemClickHandler(IRenameItemDialog renameDialog)
        {
            RenameDialog = renameDialog;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Settable, so another IRenameItemDialog can be supplied after construction.
        /// </summary>
        public IRenameItemDialog RenameDialog
        {
            get { return _renameDialog; }
            set { _renameDialog = value; }
        }

        #endregion

        #region Event-Handler / Inherited from IContextMenuItemClickHandler

        public ContextMenuClickHandlerResult HandleClick(ItemTag clickedItem, IWin32Window parentWindow, System.Action<bool> beforeServerOperationCallback)
        {
            // The dialog receives the current name and item type and returns whether it was
            // confirmed, along with the new name.
            var renameResult = RenameDialog.ShowDialog(parentWindow, clickedItem.Name, clickedItem.ItemType);

            // On cancel the handler returns before the callback, so the caller's callback never
            // runs.
            if (!renameResult.Result)
            {
                return new ContextMenuClickHandlerResult(false);
            }

            if (beforeServerOperationCallback != null)
            {
                beforeServerOperationCallback.Invoke(true);
            }
            // The callback has already run at this point; without a server the result is false and
            // no error is attached.
            if (clickedItem.Server != null)
            {
                var result = clickedItem.Server.RenameItem(clickedItem.ObjectID, renameResult.Name);

                // A failed rename hands back the server error for the caller to show.
                if (result.Result == Evdavex.Client.Common.ServerOperations.Enums.RequestResultCode.Success)
                {
                    return new ContextMenuClickHandlerResult(true);
                }
                else
                {
                    return new ContextMenuClickHandlerResult(false, result.Error);
                }
            }
            else
            {
                return new ContextMenuClickHandlerResult(false);
            }

        }

        #endregion
    }
}
