namespace Evdavex.Client.Office.Core.Forms
{
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Forms;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Common.UI;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Translations;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Extensions;
    using Evdavex.Client.Tools.Wrappers;
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// Represents the PIN validation window.
    /// </summary>
    public partial class ValidatePINForm : Form, IValidatePinUI
    {
        private int dataroomId;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatePINForm" /> class.
        /// </summary>
        public ValidatePINForm()
        {
            this.InitializeComponent();
            this.LocalizeAndSetAccessible();
        }

        /// <summary>
        /// Gets or sets the dataroom ID.
        /// </summary>
        /// <value>
        /// The dataroom ID.
        /// </value>
        public int DataroomId
        {
            get { return dataroomId; }
            set { dataroomId = value; }
        }

        /// <summary>
        /// Gets or sets the PIN.
        /// </summary>
        /// <value>
        /// The PIN.
        /// </value>
        public string PIN
        {
            get { return enterPinTextBox.Text; }
            set { enterPinTextBox.Text = value; }
        }

        /// <summary>
        /// Gets or sets the receiver.
        /// </summary>
        /// <value>
        /// The receiver.
        /// </value>
        public string Receiver
        {
            get { return receiverLabel.Text; }
            set
            {
                this.receiverLabel.Text = value;
                this.enterPinTextBox.SetTranslatedAccessibleName("Txt_ValidatePin_Pin_AccessibleName", value);
            }
        }

        /// <summary>
        /// Gets or sets the server.
        /// </summary>
        /// <value>
        /// The server.
        /// </value>
        public IServer Server { get; set; }

        /// <summary>
        /// Localizes window controls and sets the current window controls
        /// accessible name respectively to the current culture.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            this.SetTitle("Dialog_ValidatePin");
            this.SetTranslatedAccessibleName("Dialog_ValidatePin");

            this.pinSentToLabel.SetTranslatedText("Lbl_PinSentTo");
            this.receiverLabel.SetTranslatedText("Lbl_Receiver");
            this.enterPinLabel.SetRequiredTranslatedText("Lbl_EnterPin");
            this.resendPINButton.SetTranslatedText("Btn_ResendPIN");
            this.btnOK.SetTranslatedText("Btn_Ok");
            this.btnCancel.SetTranslatedText("Btn_Cancel");
        }

        /// <summary>
        /// Displays the dialog.
        /// </summary>
        /// <returns>
        /// <see cref="ServiceDialogResult.OK" /> if user has clicked the OK button,
        /// <see cref="ServiceDialogResult.Cancel" /> otherwise.
        /// </returns>
        public ServiceDialogResult ShowDialog()
        {
            // Written on the UI thread once the modal dialog returns; null means the dialog is
            // still open.
            DialogResult? dialogResult = null;

            // Using ShowDialog() as it will block the desired thread
            // until the dialog has been closed
            this.UIThread(() => { dialogResult = base.ShowDialog(); });

            // Polls every 100 ms until the dialog closes, so the calling thread blocks for the
            // dialog's whole lifetime. If this method were called on the UI thread itself, the
            // loop would never see a value while the dialog is shown.
            while (!dialogResult.HasValue)
            {
                Thread.Sleep(TimeSpan.FromSeconds(0.1));
            }

            // Anything other than OK, including closing with the window's close box or Escape
            // through the CancelButton, maps to Cancel.
            return dialogResult == DialogResult.OK ? ServiceDialogResult.OK : ServiceDialogResult.Cancel;
        }

        /// <summary>
        /// Clicks the OK button when enter is pressed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs" /> instance containing the event data.</param>
        private void PINForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The form's AcceptButton is also btnOK, so Enter can reach OK by two routes; either
            // way the click still goes through ValidateChildren.
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.btnOK.PerformClick();
            }
        }

        /// <summary>
        /// Validates the pin.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void PIN_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The handler works on the sender rather than the field, so it serves any control it
            // is attached to; focus still returns to enterPinTextBox.
            var ctrl = (Control)sender;

            var pin = ctrl.Text;
            // Empty or whitespace input gets a "required" message instead of a length message.
            // Cancelling validation keeps focus in the field and makes ValidateChildren return
            // false.
            if (string.IsNullOrWhiteSpace(pin))
            {
                UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), "MsgText_PinRequired", null, true);
                this.errorProvider.SetError(ctrl, "MsgText_PinRequired".TranslateKey());
                e.Cancel = true;

                this.enterPinTextBox.Focus();
            }
            else if (pin.Length != 6)
            {
                UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), "MsgText_InvalidPinLength", null, true);
                this.errorProvider.SetError(ctrl, "MsgText_InvalidPinLength".TranslateKey());
                e.Cancel = true;

                this.enterPinTextBox.Focus();
            }
            else
            {
                e.Cancel = false;
                // Clears a marker left by an earlier failed attempt.
                errorProvider.SetError(ctrl, null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // AutoValidate is disabled on the form, so PIN_Validating runs only here. Without this
            // call OK would accept any input.
            if (this.ValidateChildren())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Requests the a new PIN.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void resendPINButton_Click(object sender, EventArgs e)
        {
            // The server call runs off the UI thread so waiting on Result does not freeze the
            // dialog. LongRunning gives it a dedicated thread.
            Task.Factory.StartNew(() =>
            {
                // Only Success counts as sent; every other result code, and a result read after
                // the request ends, is reported as a failure.
                if (this.Server.SMSRequest(this.DataroomId).Result == Evdavex.Client.Common.ServerOperations.Enums.RequestResultCode.Success)
                {
                    UserInteractionHelper.Instance.NotifyInformation(new WindowWrapper(this), "MsgText_NewPINSent", null, true);
                }
                else
                {
                    // This passes an already translated text, unlike the other notifications,
                    // which pass the key.
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), DesignTime.TranslationService.Translate("MsgText_FailedToSendPIN"), null, false);
                }
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Brings the dialog form to front.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void Form_Load(object sender, System.EventArgs e)
        {
            // The form is already TopMost from the designer. Reasserting it one second after load
            // brings the dialog back in front if the host window came up over it.
            this.timer = new System.Windows.Forms.Timer { Interval = 1000 };
            this.timer.Tick += delegate
            {
                this.UIThread(() =>
                {
                    this.BringToFront();
                    this.TopMost = true;

                    // A one-shot timer: it stops after the first tick.
                    this.timer.Stop();
                });
            };

            this.timer.Start();

            // Focus starts in the PIN field so the user can type immediately.
            this.enterPinTextBox.Focus();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
