/*
 * Handles the ViewInWebBrowser entry by asking IObjectHelper to open the clicked item in the web
 * interface.
 */
using System;
using System.Windows.Forms;
using Evdavex.Client.Office.Core.Util;

namespace Evdavex.Client.Office.Core.ContextMenu.Handlers
{
    class MenuOpenInWebInterfaceClickHandler : IContextMenuItemClickHandler
    {
        private IObjectHelper _objectHelper;

        public MenuOpenInWebInterfaceClickHandler(IObjectHelper objectHelper)
        {
            _objectHelper = objectHelper;
        }

        public ContextMenuClickHandlerResult HandleClick(ItemTag clickedItem, IWin32Window parentWindow, Action<bool> beforeServerOperationCallback)
        {
            // There is no confirmation and the callback is never invoked; any exception becomes a
            // plain false result without the error.
            try
            {
                _objectHelper.OpenObjectInWebInterface(clickedItem.Server, clickedItem.ObjectID);
                return new ContextMenuClickHandlerResult(true);
            }
            catch (Exception)
            {
                return new ContextMenuClickHandlerResult(false);
            }
        }
    }
}
