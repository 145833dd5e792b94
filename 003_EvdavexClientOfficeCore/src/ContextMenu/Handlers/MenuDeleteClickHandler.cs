/*
 * Handles the Delete context menu entry: it asks the user to confirm, then deletes the clicked
 * item on its server and reports the outcome as a ContextMenuClickHandlerResult.
 */
using System;
using Evdavex.Client.Office.Core.ContextMenu;
using Evdavex.Globalization;
using Evdavex.Common;
using System.Windows.Forms;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Tools.Wrappers;

namespace Evdavex.Client.Office.Core.ContextMenu.Handlers
{
    public class MenuDeleteClickHandler : IContextMenuItemClickHandler
    {
        #region Private fields

        private readonly ITranslationService _translationService;

        #endregion

        #region Constructors

        public MenuDeleteClickHandler(ITranslationService translationService)
        {
            _translationService = translationService;
        }

        #endregion

        #region Event-Handler / Inherited from IContextMenuItemClickHandler

        /// <summary>
        /// The confirmation text is a format string with the item name inserted as {0}, and Yes is
        /// the preselected answer. Any answer other than Yes ends with a false result and no server
        /// contact.
        /// </summary>
        public ContextMenuClickHandlerResult HandleClick(ItemTag clickedItem, IWin32Window parentWindow, Action<bool> beforeServerOperationCallback)
        {
            // Check what UserInteractionHelper returned and handle it
            if (UserInteractionHelper.Instance.AskQuestionYesNo(new WindowWrapper(parentWindow), string.Format(_translationService.Translate("MsgText_DeleteConfirm"), clickedItem.Name), this._translationService.Translate("MsgTitle_AreYouSure"), UserInteractionResult.Yes, false) ==
                UserInteractionResult.Yes)
            {
                // Runs after confirmation and before the delete request, so the caller can react
                // first.
                if (beforeServerOperationCallback != null)
                {
                    beforeServerOperationCallback.Invoke(true);
                }
                // Without a server the item cannot be deleted; the result is false with no error
                // attached, even though the callback has already run.
                if (clickedItem.Server != null)
                {
                    var result =
                        clickedItem.Server.DeleteItem(clickedItem.ObjectID);

                    // return new object (true or false)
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
            else
            {
                return new ContextMenuClickHandlerResult(false);
            }

        }
        #endregion
    }
}
