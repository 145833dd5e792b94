/*
 * Implements a toolbar command that creates a folder under the data room or folder held in its
 * ItemTag. ExecuteInner asks for a name in FolderNameDialog, rejects names that the injected
 * lookup reports as taken, and sends the request to the item's server. On failure the error
 * appears in a message and in the status panel. On success it invalidates cached tree data, clears
 * the whole cache, reports success and calls the refresh delegate. The delegates and ItemTag are
 * fixed at construction, so a different target needs a new command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evdavex.Client.Common.Caching;
using Evdavex.Client.Common.Commands;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Globalization;
using Evdavex.Client.Office.Core.Caching.Messages;
using Evdavex.Client.Office.Core.Caching;
using Evdavex.Client.Common.Service;

namespace Evdavex.Client.Office.Core.Commands
{
    /// <summary>
    /// Provides a default command that allows to create folders.
    /// </summary>
    public class CreateFolderCommand : Evdavex.Client.Common.Commands.OfficeAddInCommandBase
    {
        private readonly IWin32Window _win32Window;
        private readonly ICacheEventAggregator _cacheEventAggregator;
        private readonly IStatusPanelOnAddInPaneService _statusPanelOnAddInPaneService;
        /// <summary>
        /// Called with the entered folder name; true stops the command with an already-exists error
        /// before any server call.
        /// </summary>
        private readonly Func<string,bool> _funcContains;
        /// <summary>
        /// Invoked only after a successful creation, as the final step.
        /// </summary>
        private readonly Action _funcRefresh;
        private readonly ItemTag _itemTag;

        public CreateFolderCommand(ITranslationService translationService, IWin32Window win32Window, ICacheEventAggregator cacheEventAggregator, IStatusPanelOnAddInPaneService statusPanelOnAddInPaneService, Func<string,bool> funcContains, Action funcRefresh, ItemTag itemTag)
            : base(translationService)
        {
            _win32Window = win32Window;
            _cacheEventAggregator = cacheEventAggregator;
            _statusPanelOnAddInPaneService = statusPanelOnAddInPaneService;
            _funcContains = funcContains;
            _funcRefresh = funcRefresh;
            _itemTag = itemTag;

            // A single 16-pixel image pair: the active picture for the enabled button and the
            // inactive one for the disabled button.
            this.Images = new List<ICommandImage>()
            {
                new CommandImage(Common.Commands.Enums.CommandImageSize.Pixel16, Common.Properties.Resources.newFolder_aktiv_16, Common.Properties.Resources.newFolder_inaktiv_16),
            };
                
            // AccessibleName holds the translated text, while ToolTipKey keeps the untranslated
            // key.
            this.AccessibleName = this._translationService.Translate("Tooltip_CreateFolder");
            this.ToolTipKey = "Tooltip_CreateFolder";
        }

        protected override void ExecuteInner()
        {
            this._statusPanelOnAddInPaneService.HideError();

            // Folders can only be created in a data room itself or in a folder;
            // otherwise the command silently does nothing.
            if (this._itemTag.IsDataroom || this._itemTag.ItemType == SydaRel.EvdavexServices.ItemType.Folder)
            {
                using (FolderNameDialog dialog = new Forms.FolderNameDialog())
                {
                    if (dialog.ShowDialog(this._win32Window) == DialogResult.OK)
                    {
                        if (this._funcContains(dialog.FolderName))
                        {
                            UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this._win32Window), "MsgText_ObjectAlreadyExists", null, true);
                            return;
                        }

                        // A data room's own ID is not used as the parent: creating at data room
                        // level places the folder in its root folder, otherwise the clicked tree
                        // item is the parent.
                        int parentId = this._itemTag.IsDataroom ? this._itemTag.Dataroom.RootFolderID : this._itemTag.TreeItem.ID;

                        var result = this._itemTag.Server.CreateFolder(parentId, dialog.FolderName, dialog.FolderDescription);

                        if (result.Result != Evdavex.Client.Common.ServerOperations.Enums.RequestResultCode.Success)
                        {
                            // The message falls back in order: the ServerException message, then
                            // any other error's message, then an empty string when no error was
                            // returned.
                            string errStr = string.Empty;
                            var serverException = result.Error as Service.ServerException;

                            if (serverException != null)
                            {
                                errStr = serverException.Message;
                            }
                            else if (result.Error != null)
                            {
                                errStr = result.Error.Message;
                            }

                            UserInteractionHelper.Instance.NotifyInformation(new WindowWrapper(this._win32Window), errStr, null, false);
                            this._statusPanelOnAddInPaneService.ShowError(result.Error);

                            return;
                        }

                        // If Cache is subscribed to this aggregator, it drops the parent's Tree_
                        // and ChildItems_ entries on this message. Clear then empties both the
                        // in-memory and the persistent cache, so the refresh reads fresh server
                        // data.
                        this._cacheEventAggregator.Publish<RemoveTreeFromCacheMessage>(new RemoveTreeFromCacheMessage(this._itemTag.Server.Hash, parentId));
                        Cache.Instance.Clear();

                        // Success
                        this._statusPanelOnAddInPaneService.ShowSuccess(string.Empty, this._translationService.Translate("MsgText_SuccessfulCreateFolderDesc"),true);
                        UserInteractionHelper.Instance.NotifyInformation(new WindowWrapper(this._win32Window), DesignTime.TranslationService.Translate("MsgText_SuccessfulCreateFolderDesc"), null, false);
                        this._funcRefresh();
                    }
                }
            }
        }
    }
}
