using System;
using System.Drawing;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Controls.Options;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Common;

namespace Evdavex.Client.Office.Core.Forms
{
    /// <summary>
    /// The options dialog of the add-ins: servers, general options, attachments, collaboration and
    /// about, one tab each. The tabs save their settings as they change; the dialog only closes.
    /// </summary>
    public class OptionsFormAllAddins : Form, IOptionsForm
    {
        private readonly TabControl tabControl;
        private readonly TabPage tabServers;

        public OptionsFormAllAddins(IApplicationInfo applicationInfo, IDateTimeService dateTimeService, IEmailService emailService)
        {
            var serverOptions = new ServerOptionsControl(applicationInfo) { Dock = DockStyle.Fill };
            var officeAddInOptions = new OfficeAddInOptionsControl(applicationInfo) { Dock = DockStyle.Fill };
            var collabOptions = new CollabOptionsControl { Dock = DockStyle.Fill };

            // The "send log files" button of the general options mails the log files.
            officeAddInOptions.SendDebugEmail += () => emailService.SendLogFilesViaEmail(false);
            // The handler is copied first, so one removed between the null check and the call is
            // not invoked through null.
            collabOptions.CollabSyncStart += () =>
            {
                var collabSyncStart = CollabSyncStart;
                if (collabSyncStart != null)
                {
                    collabSyncStart();
                }
            };

            tabControl = new TabControl { Dock = DockStyle.Fill, Name = "tabControl" };
            // Kept so that Load can switch to this tab.
            tabServers = AddTab("Lbl_ServerOptions", serverOptions);
            AddTab("Lbl_Options", officeAddInOptions);
            AddTab("Lbl_AttachmentStrippingOptions", new AttachmentOptionsControl { Dock = DockStyle.Fill });
            AddTab("lbl_collabretrievaloptions", collabOptions);
            AddTab("Lbl_About", new AboutControl(applicationInfo, dateTimeService) { Dock = DockStyle.Fill });

            // This is both the accept and the cancel button, so Enter and Esc both close the
            // dialog with OK.
            var btnClose = new Button { DialogResult = DialogResult.OK, Name = "btnClose", Size = new Size(75, 23) };
            btnClose.SetTranslatedText("lbl_Close");
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 38, Padding = new Padding(4) };
            buttons.Controls.Add(btnClose);

            Controls.Add(tabControl);
            // The buttons are added last, so they dock at the bottom first and the tabs fill the
            // rest.
            Controls.Add(buttons);
            AcceptButton = btnClose;
            CancelButton = btnClose;
            ClientSize = new Size(640, 560);
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "OptionsFormAllAddins";
            this.SetTitle("Lbl_Options");
            Load += (sender, e) =>
            {
                // Read on Load, so it must be set before the form is shown.
                if (ShowServersByDefault)
                {
                    tabControl.SelectedTab = tabServers;
                }
            };
        }

        public event Action CollabSyncStart;

        public bool ShowServersByDefault { get; set; }

        private TabPage AddTab(string titleKey, Control content)
        {
            // The tab is named after its content's type, e.g. "ServerOptionsControl".
            var tab = new TabPage { Name = content.GetType().Name };
            tab.SetTranslatedText(titleKey);
            tab.Controls.Add(content);
            tabControl.TabPages.Add(tab);
            return tab;
        }
    }
}
