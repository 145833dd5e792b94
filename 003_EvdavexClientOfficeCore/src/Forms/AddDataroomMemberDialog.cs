using System;
using System.Drawing;
using System.Windows.Forms;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Wrappers;
using SydaRel.EvdavexServices;

namespace Evdavex.Client.Office.Core.Forms
{
    /// <summary>
    /// Invites e-mail addresses into a dataroom, into the group the user picks, with an optional
    /// comment for the invitation mail.
    /// </summary>
    public class AddDataroomMemberDialog : InputDialogBase, IAddDataroomMemberDialog
    {
        private readonly TextBox txtEmails = new TextBox { Name = "txtEmails", Multiline = true, Height = 60 };
        private readonly ComboBox cbxGroup = new ComboBox { Name = "cbxGroup", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
        private readonly TextBox txtComment = new TextBox { Name = "txtComment", Multiline = true, Height = 60 };

        public AddDataroomMemberDialog()
            : base("Dialog_AddDataroomMember")
        {
            AddRow("Lbl_Emails", txtEmails);
            AddRow("Lbl_Group", cbxGroup);
            AddRow("Lbl_Comment", txtComment);
            ClientSize = new Size(380, 320);
        }

        private string[] Emails
        {
            get { return txtEmails.Text.Split(new[] { ';', ',', ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>
        /// True when the addresses were invited; a failed request is shown to the user.
        /// </summary>
        public bool ShowDialog(IServer server, Dataroom dataroom)
        {
            var groups = server.GetGroups(dataroom.ID);
            var error = groups.Error;
            // The groups are loaded before the dialog opens. If that fails, the dialog is never
            // shown and only the error appears.
            if (groups.Result == RequestResultCode.OK)
            {
                cbxGroup.Items.AddRange(groups.Data.DataSource);
                // Cancel returns false without any message.
                if (ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                // Language 0: the server's default language for the invitation mail.
                var invited = server.InviteUsersWithEmail(dataroom.ID, Emails, ((SecurityGroup)cbxGroup.SelectedItem).ID, 0, txtComment.Text.Trim());
                if (invited.Result == RequestResultCode.OK)
                {
                    return true;
                }

                error = invited.Error;
            }

            // Reached when either the group request or the invitation fails; the message comes
            // from whichever request failed.
            UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), error.Message, null, false);
            return false;
        }

        protected override bool IsInputValid()
        {
            // At least one address and a chosen group are needed.
            return Emails.Length > 0 && cbxGroup.SelectedItem != null;
        }
    }
}
