/*
 * Grants the current user permissions on one dataroom item and then emails the requester about it,
 * running the whole sequence on a background task that PerformAction starts. PerformActionInternal
 * loads the item and its dataroom and uses IsUserInDataroom to confirm membership. It then asks
 * the user for confirmation on the window's dispatcher thread, sets the permission bits and checks
 * them again, and finally builds and sends an HTML Outlook message. The fields document, dataroom,
 * user and result are filled in that order and read by later steps, so IsUserInDataroom needs
 * document to be loaded first. Each path ends the process through Environment.Exit, with 0 only
 * after the mail is sent.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Evdavex.Common;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Helper.Util;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Office.Core;
using SydaRel.EvdavexServices;
using DesignTime = Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime;

namespace Evdavex.Client.Office.Helper.Util
{
    using Outlook = Microsoft.Office.Interop.Outlook; // inside the namespace: 003 declares a namespace Evdavex.Client.Office.Outlook
    /// <summary>
    /// Holds the state of one permission grant; the fields are filled in during a run and never
    /// reset.
    /// </summary>
    public class PermissionsJob
    {
        /// <summary>
        /// A reference to the window where the status indicator should appear.
        /// </summary>
        readonly MainWindow updateWindow;
        /// <summary>
        /// Set from the fetched item; its DataroomID drives both the dataroom lookup and the user
        /// lookup.
        /// </summary>
        Document document = null;
        User user = null;
        /// <summary>
        /// Read only when the mail is built, for its name and its LogoURL property.
        /// </summary>
        Dataroom dataroom = null;
        /// <summary>
        /// Written on the UI thread inside Dispatcher.Invoke and read on the background thread
        /// afterwards; Invoke is synchronous, so the value is set before it is read.
        /// </summary>
        UserInteractionResult result = UserInteractionResult.None;

        /// <summary>
        /// Creates a new updater that acts on a specified window.
        /// </summary>
        /// <param name="updateWindow">The main window that the updater will act on.</param>
        public PermissionsJob(
            MainWindow updateWindow
        )
        {
            this.updateWindow = updateWindow;
        }

        /// <summary>
        /// Starts performing the action.
        /// </summary>
        public void PerformAction()
        {
            // LongRunning hints the scheduler to use a dedicated thread, which keeps the blocking
            // server calls and the wait for the dialog off the window's thread. The returned task
            // is not kept, so errors are handled only by the catch inside PerformActionInternal.
            System.Threading.Tasks.Task.Factory.StartNew(PerformActionInternal, 
                                                        System.Threading.Tasks.TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Loads the dataroom's users and picks the one whose ID equals App.UserID, storing it in
        /// user for the confirmation text and the mail. A failed request shows the server error and
        /// ends the process instead of returning.
        /// </summary>
        private bool IsUserInDataroom()
        {
            IServerRequestResult<UserCollection> res = App.Server.GetUsers(document.DataroomID);
            if (res.Result != RequestResultCode.Success)
            {   
                UserInteractionHelper.Instance.NotifyError(new WindowWrapper(updateWindow), res.Error.Message, null, false);
                Environment.Exit(1);
                return false;
            }

            // Null when App.UserID is not among the listed users, and the caller treats that as
            // not being a member.
            user = res.Data.DataSource.FirstOrDefault(i=> i.ID == App.UserID);
            return user != null;
        }

        private void PerformActionInternal()
        {
            try
            {
                IServerRequestResult<BLItem> reqItem = App.Server.GetItemNoCache(App.ItemId, 0);
                if (reqItem.Result != RequestResultCode.Success)
                {
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(updateWindow), reqItem.Error.Message, null, false);
                    Environment.Exit(1);
                }

                // If the item is not a Document, this cast throws, and the catch below logs the
                // exception and exits with 1.
                document = (Document)reqItem.Data;
                

                var reqDataroom = App.Server.GetDataroom(document.DataroomID);
                if (reqDataroom.Result != RequestResultCode.Success)
                {
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(updateWindow), reqDataroom.Error.Message, null, false);
                    Environment.Exit(1);
                }
                dataroom = reqDataroom.Data;

                // check if user is in dataroom
                if (!IsUserInDataroom())
                {
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(updateWindow), "Error_UserIsNotInDataroom", null, true);
                    Environment.Exit(1);
                }                   

                // Allow user to cancel
                string question = String.Format(DesignTime.TranslationService.Translate("MsgText_PermissionsOpenConfirm"), user.FullName, document.Name);
                // Worked case: "e" picks the edit question, and any other value, including "o",
                // keeps the open question.
                if (App.PermissionsRequested == "e")
                    question = String.Format(DesignTime.TranslationService.Translate("MsgText_PermissionsEditConfirm"), user.FullName, document.Name);
                // The dialog has to run on the window's dispatcher thread; Invoke blocks this
                // background thread until the user answers.
                updateWindow.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(delegate
                {
                    result = UserInteractionHelper.Instance.AskQuestionYesNo(new WindowWrapper(updateWindow), question, DesignTime.TranslationService.Translate("MsgTitle_Confirm"), UserInteractionResult.Yes, false);
                }));

                // Any answer other than Yes exits with 1 before any permission is changed.
                if (result != UserInteractionResult.Yes)
                {
                    // user aborted
                    Environment.Exit(1);
                }

                updateWindow.SetActionLabel(String.Format(DesignTime.TranslationService.Translate("Lbl_SettingPermissions"), 
                    document.Name));
                updateWindow.SetProgressIsIndeterminate(true);

                // Worked case: PermissionsRequested "o" grants View only, while "e" or any other
                // value grants View, Print, Modify, Export and Versioning.
                PermissionBits bits = PermissionBits.View | PermissionBits.Print | PermissionBits.Modify | PermissionBits.Export | PermissionBits.Versioning;
                if (App.PermissionsRequested == "o")
                {
                    bits = PermissionBits.View;
                }
                var req = App.Server.SetPermissionsForUser(
                                                                App.ItemId, 
                                                                App.UserID, 
                                                                bits,
                                                                false
                                                           );     
                
                if (req.Result != RequestResultCode.Success)
                {
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(updateWindow), req.Error.Message, null, false);
                    Logger.Write("Unable to set permissions");
                    Environment.Exit(1);
                } 
                else 
                {
                  
                    // Reads the permissions back with the same bits, so a reported success is
                    // confirmed before the mail announces the grant; a false Data is handled the
                    // same way as a failed request.
                    var req2 = App.Server.HasPermissionsForUser(
                                                                App.ItemId, 
                                                                App.UserID, 
                                                                bits
                                                               );
                    if (req2.Result != RequestResultCode.Success || !req2.Data)
                    {
                        UserInteractionHelper.Instance.NotifyError(new WindowWrapper(updateWindow), req2.Error.Message, null, false);
                        Logger.Write("Unable to set permissions");
                        Environment.Exit(1);
                    }               
                }

                updateWindow.SetActionLabel(DesignTime.TranslationService.Translate("Lbl_PermissionsGrantedSendMail"));

                // Get Outlook session
                Outlook.Application outlook = new Outlook.Application();

                // Create a new e-mail message
                Outlook.MailItem item = (Outlook.MailItem)outlook.CreateItem(Outlook.OlItemType.olMailItem);
                // The mail goes back to App.Sender, and ResolveAll asks Outlook to match the
                // recipients against its address books.
                item.Recipients.Add(App.Sender);
                item.Recipients.ResolveAll();
                item.Subject = string.Format(DesignTime.TranslationService.Translate("Email_PermissionsGrantedSubject"), document.Name);

                // Replacements for text
                Dictionary<string, string> replacements = new Dictionary<string, string>();
                // Null when the dataroom has no LogoURL property or its value is not a string; in
                // that case the null is still added as the replacement.
                string logoUrl = dataroom.Properties.Where(i=>i.Key == "LogoURL").Select(j=>j.Value as string).FirstOrDefault();
                replacements.Add("{DATAROOM_LOGO_URL}", logoUrl);
                replacements.Add("{DATAROOM_NAME}", dataroom.Name);
                replacements.Add("{ITEM_NAME}", document.Name);
                // App.Server.URL is joined to the relative path with no separator, so the link is
                // only well formed when that URL ends with a slash.
                replacements.Add("{ITEM_URL}", App.Server.URL + @"newdr/drcontent.aspx?intObjectID=" + document.ID);
                replacements.Add("{SERVER_URL}", App.Server.URL);
                replacements.Add("{SENDER}", App.Sender);
                replacements.Add("{USER}", user.FullName);

                // Create message body
                item.BodyFormat = Outlook.OlBodyFormat.olFormatHTML;
                // GetText receives the placeholder dictionary together with the embedded
                // template's manifest resource name.
                item.HTMLBody = MailBodyReplacement.GetText(replacements, @"Evdavex.Client.Office.Helper.Resources.Mail.permissions_granted.htm");
                // These custom MAPI properties carry the server address, dataroom ID, item ID,
                // grant flag and requested mode on the message itself.
                item.SetProperty(Properties.MAPIPropEvdavexServer, App.Server.URLWithoutProtocol);
                item.SetProperty(Properties.MAPIPropEvdavexDataroomID, document.DataroomID.ToString());
                item.SetProperty(Properties.MAPIPropEvdavexID, document.ID.ToString());
				item.SetProperty(Properties.MAPIPropEvdavexPermissionGranted, 
                                     true, false);
                item.SetProperty(Properties.MAPIPropEvdavexPermissionsRequested, 
                                     App.PermissionsRequested);
                // Finally send mail
                item.Save();     // always saving is required to send via MAPI! (so that we are authenticated by the CorporateLinkOutlookProxy)
                item.Send();

                // Clears the busy indicator before the confirmation is shown; the process then
                // exits with 0, the only success exit.
                updateWindow.SetProgressIsIndeterminate(false);
                UserInteractionHelper.Instance.NotifyInformation(new WindowWrapper(updateWindow), "MsgText_PermissionsGranted", null, true);

                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast or an Outlook automation error, is logged
                // with its full text and ends the process with 1.
                Logger.Write("PermissionJob.PerformAction() Error: " + ex);
                Environment.Exit(1);
            }
        }
        
    }
}
