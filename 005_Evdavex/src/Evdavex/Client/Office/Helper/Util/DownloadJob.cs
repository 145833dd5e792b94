/*
 * Downloads one item to a location the user picks and then opens it. When the user lacks access
 * and a sender is known, it instead offers to email that sender a permission request.
 * PerformAction runs DoWork on a long-running task. DoWork loads the item, its dataroom and the
 * current user into fields, checks permissions and queues a transfer whose progress and completion
 * events call back into this class. AskForPermissions reads those fields, so it relies on DoWork
 * having filled them first. Most paths end through Environment.Exit: 0 after opening, asking or a
 * cancelled save, and 1 on errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Constants;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Service.FileTransfer.Transfers;
using Evdavex.Client.Office.Core.Services;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Common;
using Microsoft.Office.Interop.Outlook;
using Application = Microsoft.Office.Interop.Outlook.Application;
using PermissionBits = SydaRel.EvdavexServices.PermissionBits;
using EvdavexFaultCode = SydaRel.EvdavexServices.EvdavexFaultCode;

namespace Evdavex.Client.Office.Helper.Util
{
    public class DownloadJob
    {
        private readonly ISettingsService _settingsService;
        private readonly MainWindow _updateWindow;
        /// <summary>
        /// Answer to the permission question. It is written on the UI thread inside
        /// AskForPermissions and read right after on the calling thread.
        /// </summary>
        private UserInteractionResult _userInteractionResult;
        /// <summary>
        /// Item, dataroom and user loaded by DoWork; they supply the values for the
        /// permission-request email.
        /// </summary>
        private global::SydaRel.EvdavexServices.Document _item;
        private global::SydaRel.EvdavexServices.Dataroom _dataroom;
        private global::SydaRel.EvdavexServices.User _user;

        public DownloadJob(ISettingsService settingsService, MainWindow updateWindow)
        {
            _settingsService = settingsService;
            _updateWindow = updateWindow;
        }

        public void PerformAction()
        {
            // LongRunning asks the scheduler for a dedicated thread, so the blocking server calls
            // in DoWork stay off the UI thread and PerformAction returns at once.
            Task.Factory.StartNew(DoWork, TaskCreationOptions.LongRunning);
        }

        private void DownloadTransferProgress(object sender, ProgressChangedEventArgs e)
        {
            _updateWindow.SetProgress(e.ProgressPercentage);
        }

        private void DownloadTransferComplete(object sender, TransferCompleteEventArgs e)
        {
            Logger.Write("DownloadTransferComplete() transfer completed [ " + e.ID + " ]");
            var extension = Path.GetExtension(e.Filename);

            // Any transfer status other than Active is treated as a failed download.
            if (e.Transfer.Status != TransferStatus.Active)
            {
                // An access-denied server fault with a known sender turns the failure into a
                // permission request. Environment.Exit does not return, so in that case the error
                // message below is never shown.
                if (e.Exception is ServerException se && se.SubCode == EvdavexFaultCode.AccessDenied && !String.IsNullOrWhiteSpace(App.Sender))
                {
                    AskForPermissions();
                    Environment.Exit(0);
                }

                // download document failed
                var text = DesignTime.TranslationService.Translate("MsgText_DownloadDocumentFailed");
                // The exception's own message, when there is one, replaces the translated generic
                // text.
                if (e.Exception != null)
                    text = e.Exception.Message;
                UserInteractionHelper.Instance.NotifyError(new WindowWrapper(_updateWindow), text);
                Environment.Exit(1);
            }

            _updateWindow.SetActionLabel(DesignTime.TranslationService.Translate("Lbl_DownloadCompleteOpening"));

            // Both sides are lowercased, so ".DOCX" matches ".docx". Only Office documents are
            // recorded as sent items, with file name, item ID and server address.
            if (extension != null && FileExtensions.AllOfficeExtensions.Any(p=>p.ToLower() == extension.ToLower()))
            {
                Logger.Write("DownloadTransferComplete() Found Office Extension [ "+ extension + " ] Adding sent item entry [ " + StringUtil.SanitizeFilename(e.Filename) + " ]");
                e.Server.GetItem(e.ItemID);
                _settingsService.AddSentItem(new SentItem(e.Filename, e.ItemID, e.Server.URLWithoutProtocol));
            }

            var psi = new ProcessStartInfo(e.Transfer.LocalFileLocation);

            // Registry, batch, command, internet shortcut and shell link files keep the default
            // verb, and every other file is started with the Edit verb. Example: report.docx gets
            // Edit, setup.bat does not.
            if (!e.Transfer.LocalFileLocation.ToLower().EndsWith(".reg") &&
                !e.Transfer.LocalFileLocation.ToLower().EndsWith(".bat") &&
                !e.Transfer.LocalFileLocation.ToLower().EndsWith(".cmd") &&
                !e.Transfer.LocalFileLocation.ToLower().EndsWith(".url") &&
                !e.Transfer.LocalFileLocation.ToLower().EndsWith(".lnk"))
            {
                psi.Verb = "Edit";
            }

            Process.Start(psi);

            Environment.Exit(0);
        }

        private void AskForPermissions()
        {
            // DoWork runs on a background thread, so the dialog is shown through the window's
            // dispatcher. Invoke waits for it, which means the answer is set before the check
            // below reads it.
            _updateWindow.Dispatcher.Invoke(DispatcherPriority.Normal, (System.Action)(() =>
            {
                _userInteractionResult = UserInteractionHelper.Instance.AskQuestionYesNo(new WindowWrapper(_updateWindow), 
                    string.Format(DesignTime.TranslationService.Translate("MsgText_AskForPermissions"), App.Sender), 
                    DesignTime.TranslationService.Translate("MsgTitle_AccessDenied"), UserInteractionResult.Yes, false);
            }));
            

            // Any answer but Yes returns without sending, and the caller then exits with code 0.
            if (_userInteractionResult != UserInteractionResult.Yes) return;

            // Builds the mail through Outlook automation, addressed to the sender and resolved
            // against Outlook's address book.
            Application outlookApp = new Application();

            MailItem mailItem = outlookApp.CreateItem(OlItemType.olMailItem);
            mailItem.Recipients.Add(App.Sender);
            mailItem.Recipients.ResolveAll();

            mailItem.Subject = string.Format(DesignTime.TranslationService.Translate("Email_AskForPermissionSubject"), _item.Name);

            var textDic = new Dictionary<string, string>();
            // Takes the first dataroom property keyed LogoURL, or null when there is none.
            // HtmlEncode passes null through, and String.Replace with a null value removes the
            // placeholder, so the logo slot ends up empty.
            var logoProperty = _dataroom.Properties.Where(q => q.Key == "LogoURL").Select(r => r.Value as string).FirstOrDefault();

            // Every value is HTML-encoded before it goes into the HTML template.
            textDic.Add("{DATAROOM_LOGO_URL}", System.Net.WebUtility.HtmlEncode(logoProperty));
            textDic.Add("{DATAROOM_NAME}", System.Net.WebUtility.HtmlEncode(_dataroom.Name));
            textDic.Add("{ITEM_NAME}", System.Net.WebUtility.HtmlEncode(_item.Name));
            textDic.Add("{ITEM_URL}", System.Net.WebUtility.HtmlEncode(App.Server.URL + "newdr/drcontent.aspx?intObjectID=" + _item.ID));
            textDic.Add("{SERVER_URL}", System.Net.WebUtility.HtmlEncode(App.Server.URL));
            textDic.Add("{SENDER}", System.Net.WebUtility.HtmlEncode(App.Sender));
            textDic.Add("{USER}", System.Net.WebUtility.HtmlEncode(_user.FullName));

            mailItem.BodyFormat = OlBodyFormat.olFormatHTML;
            // Placeholders such as {ITEM_NAME} in the embedded template are replaced with the
            // values collected above.
            mailItem.HTMLBody = MailBodyReplacement.GetText(textDic, "Evdavex.Client.Office.Helper.Resources.Mail.request_permissions.htm");

            // Named MAPI string properties in one custom property set store on the message the
            // server address, the dataroom, item and user IDs, the requested permissions and a
            // request marker. Save writes them before Send.
            mailItem.SetProperty("http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexServer", App.Server.URLWithoutProtocol);
            mailItem.SetProperty("http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexDataroomID", _item.DataroomID.ToString());
            mailItem.SetProperty("http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexID", _item.ID.ToString());
            mailItem.SetProperty("http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexUserID", App.Server.UserID.ToString());
            mailItem.SetProperty("http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexPermissionsRequested", App.PermissionsRequested);
            mailItem.SetProperty("http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexPermissionRequest", true);
            mailItem.Save();

            mailItem.Send();
        }

        private void DoWork()
        {
            // Each failed server request shows the server's error message and ends the process
            // with code 1. Any exception is logged and also exits with 1.
            try
            {
                // get item from server
                var result = App.Server.GetItemNoCache(App.ItemId);

                if (result.Result != RequestResultCode.Successful)
                {
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(_updateWindow), result.Error.Message);
                    Logger.Write("Unable to get item from server");
                    Environment.Exit(1);
                }
                // The item data is cast to a document, so an item of another type throws and ends
                // up in the catch.
                _item = (global::SydaRel.EvdavexServices.Document)result.Data;

                // get dataroom from server
                var drResult = App.Server.GetDataroom(_item.DataroomID);

                if (drResult.Result != RequestResultCode.Successful)
                {
                    Logger.Write("Unable to get dataroom from server");
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(_updateWindow), drResult.Error.Message);
                    Environment.Exit(1);
                }
                _dataroom = drResult.Data;

                // The current user is fetched in the context of the item's dataroom.
                var userResult = App.Server.GetUser(App.Server.CurrentUserID, _dataroom.ID);

                if (userResult.Result != RequestResultCode.Successful)
                {
                    Logger.Write("Unable to get user from server");
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(_updateWindow), userResult.Error.Message);
                    Environment.Exit(1);
                }
                _user = userResult.Data;

                // The default check is original download plus view. A perms value of "o" replaces
                // it with Modify alone.
                PermissionBits pb = PermissionBits.DocumentDownloadOriginal | PermissionBits.View;
                if (App.PermissionsRequested == "o")
                {
                    pb = PermissionBits.Modify;
                }

                var hasPermissionsResult = App.Server.HasPermissionsForUser(_item.ID, App.Server.UserID, pb);

                if (hasPermissionsResult.Result != RequestResultCode.Successful)
                {
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(_updateWindow), hasPermissionsResult.Error.Message);
                }

                // Without the permission and with a known sender, the user is offered a permission
                // request instead of a download. The process ends with 0 whatever the answer.
                if (!hasPermissionsResult.Data && !string.IsNullOrWhiteSpace(App.Sender))
                {
                    AskForPermissions();
                    Environment.Exit(0);
                }

                _updateWindow.SetActionLabel(String.Format(DesignTime.TranslationService.Translate("Lbl_DownloadProgress"), _item.Name));

                // get save location
                var saveLocation = new SaveLocationService(new SaveFileDialogService(), _settingsService).GetSaveLocation(_item.Name);
                // An empty or blank location, as from a cancelled dialog, ends the process quietly
                // with code 0.
                if (string.IsNullOrWhiteSpace(saveLocation)) Environment.Exit(0);

                // add file to queue
                var td = new TransferDownload(saveLocation, Path.GetFileName(saveLocation), App.Server, App.ItemId);
                td.DiscoverDownloadType = true;
                td.OverwriteExistingFile = true;
                td.SaveEnumeratedName = false;
                td.ProgressHandler += DownloadTransferProgress;
                td.TransferComplete += DownloadTransferComplete;
                // DoWork returns after queuing. The completion handler finishes the job and ends
                // the process.
                DependencyContainer.Instance.GetInstance<ITransferManager>().AddToQueue(td);
            }
            catch (System.Exception e)
            {
                Logger.Write("DownloadJob.PerformAction() Error: " + e);
                Environment.Exit(1);
            }
        }
    }
}
