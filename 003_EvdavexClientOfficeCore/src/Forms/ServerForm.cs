/*
 * A modal dialog that collects a server URL and one of three authentication methods (username and
 * password, client certificate, SAML login), validates the input and builds an IServerConfig from
 * it. ServerFormLoad fills the known servers and pre-fills every field from an existing Config.
 * BtnOkClick runs the Validating handlers through ValidateChildren and builds Config from the
 * selected tab. When AttemptConnection is set, it then registers the server with
 * ServerHelper.AddServer and connects on a BackgroundWorker, and ConnectRunWorkerCompleted either
 * closes the dialog with OK or reports the error. The "do not ask again" check box skips
 * validation and the connection, and its inverse is saved to the AskForServerCredentials setting
 * on both OK and Cancel.
 */
namespace Evdavex.Client.Office.Core.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.DirectoryServices.AccountManagement;
    using System.Linq;
    using System.Security.Principal;
    using System.ServiceModel;
    using System.Windows.Forms;
    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Controls;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Extensions;
    using Evdavex.Client.Common.Forms;
    using Evdavex.Client.Common.ServerOperations.Enums;
    using Evdavex.Client.Common.ServerOperations.Services;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Common.UI;
    using Evdavex.Client.Office.Core.Accessibility;
    using Evdavex.Client.Office.Core.DataContainer;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Service;
    using Evdavex.Client.Office.Core.Translations;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Extensions;
    using Evdavex.Client.Tools.Helpers;
    using Evdavex.Client.Tools.Wrappers;
    using Evdavex.Common;
    using Evdavex.DependencyInjection;

    /// <summary>
    /// Config, DenyChangingAuthenticationMethod and ShowConnectionWarning are read in
    /// ServerFormLoad, so callers must set them before the dialog is shown. Config and Server hold
    /// the result after OK.
    /// </summary>
    public class ServerForm : Form, IServerUI, ISupportLocalization
    {
        #region fields
        #region private fields

        /// <summary>
        /// When a failed connection reports this sub code and the username tab is selected,
        /// ConnectRunWorkerCompleted reveals the forgotten-password link.
        /// </summary>
        private const int ResetPasswordSubCode = 6000;

        /// <summary>
        /// Read only in GetConnection, which resolves IApplicationInfo from it for the user agent.
        /// </summary>
        private readonly IServiceLocator serviceLocator;
        /// <summary>
        /// ServerFormLoad sets this to true, so a value assigned before the dialog loads does not
        /// survive. While it is true, OK starts a connection attempt after building Config.
        /// </summary>
        private bool attemptConnection;
        /// <summary>
        /// Null means a new server is being entered. A non-null value locks the URL in
        /// ServerFormLoad and turns off the duplicate-URL check in ValidateServer. Every OK that
        /// passes validation replaces it.
        /// </summary>
        private IServerConfig config;
        /// <summary>
        /// Applies only when Config is set: ServerFormLoad then removes every tab except the one
        /// that matches Config.Mode.
        /// </summary>
        private bool denyChangingAuthenticationMethod;
        /// <summary>
        /// Assigned by BtnOkClick from ServerHelper.AddServer before the worker starts.
        /// ConnectDoWork connects through it and changes its timeout and prompt level.
        /// </summary>
        private IServer server;
        /// <summary>
        /// When false, ServerFormLoad hides the warning panel and shrinks the form by that panel's
        /// height. When true, the same text is also shown in a warning message box.
        /// </summary>
        private bool showConnectionWarning;
        #endregion

        #region designer fields
        /// <summary>
        /// Owns errorProvider and timer, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private TabControl authenticationTabControl;
        private TabPage tabUsername;
        private EvdavexTextBox txtPassword;
        private Label lblPassword;
        private EvdavexTextBox txtUsername;
        private Label lblUsername;
        private TabPage tabCertificate;
        private TabPage tabSaml;
        private Panel pnlButtons;
        private EvdavexButton btnCancel;
        private EvdavexButton btnOK;
        private EvdavexComboBox cbServer;
        private Label lblServer;
        private Label lblAuthentication;
        private Panel pnlProgress;
        private Label lblProgress;
        private ProgressBar prgConnection;
        private EvdavexButton btnSelectCertificate;
        private EvdavexTextBox txtSamlLogin;
        private Label samlUsernameLabl;
        private ErrorProvider errorProvider;
        /// <summary>
        /// Enabled from construction with a 500 ms interval. CheckNewServerAddress disables it on
        /// its first tick, so it fires only once.
        /// </summary>
        private Timer timer;
        private Panel connectionWarningPanel;
        private Panel panel1;
        private TextBox warningText;
        private PictureBox warningPicture;
        private Panel authenticationPane;
        private Panel warningPanel;
        private Panel serverPanel;
        private TextBox txtCertificateSubject;
        private Label lblCertSubject;
        private TextBox txtCertificateIssuer;
        private Label lblCertIssuer;
        /// <summary>
        /// Hidden in ServerFormLoad and shown only by ShowResetPasswordLink. Clicking it opens the
        /// text of cbServer.
        /// </summary>
        private LinkLabel forgottenPasswordLink;
        private Panel pnlDontAskMeAgain;
        /// <summary>
        /// The "do not ask me again" box. Its Checked value is always the inverse of the
        /// AskForServerCredentials setting. While checked, every validator passes and OK closes the
        /// dialog without building a Config.
        /// </summary>
        private CheckBox asknewSerCredentials;
        public CheckBox cbRememberPassword;
        public TextBox txtCertificateSerialnumer;
        private Label lblCertSerialnumer;
        private CheckBox cbEnableCertificatePinning;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txtServerDisplayText;
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// InitializeComponent must run before LocalizeAndSetAccessible, because the controls that
        /// method translates are created there.
        /// </summary>
        public ServerForm(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
            InitializeComponent();
            LocalizeAndSetAccessible();
            asknewSerCredentials.Checked = !DesignTime.SettingsService.AskForServerCredentials;
        }
        #endregion

        #region Properties

        public bool AttemptConnection
        {
            get 
            {
                return this.attemptConnection;
            }
            set
            {
                this.attemptConnection = value;
            }
        }

        public IServerConfig Config
        {
            get
            {
                return this.config;
            }
            set
            {
                this.config = value;
            }
        }

        public bool DenyChangingAuthenticationMethod
        {
            get
            {
                return this.denyChangingAuthenticationMethod;
            }
            set
            {
                this.denyChangingAuthenticationMethod = value;
            }
        }

        public IServer Server 
        {
            get
            {
                return this.server;
            }
            set
            {
                this.server = value;
            }
        }

        public bool ShowConnectionWarning
        {
            get
            {
                return this.showConnectionWarning;
            }
            set
            {
                this.showConnectionWarning = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds a new connection on every read. It returns null while Config is null.
        /// </summary>
        public SydaRel.ServiceConnection Connection
        {
            get
            {
                return GetConnection();
            }
        }

        public void CloseWithSuccess()
        {
            this.UIThread(CloseWithSuccessIntern);
        }

        public void ProgressComplete()
        {
            this.UIThread(FadeOutProgressIntern);
        }

        public void ProgressText(string text)
        {
            this.UIThread(() => lblProgress.Text = text);
        }

        /// <summary>
        /// Hides Form.ShowDialog. Only DialogResult.OK maps to ServiceDialogResult.OK; any other
        /// result, including closing the window, maps to Cancel.
        /// </summary>
        public ServiceDialogResult ShowDialog()
        {
            if (base.ShowDialog() == DialogResult.OK)
            {
                return ServiceDialogResult.OK;
            }
            return ServiceDialogResult.Cancel;
        }

        /// <summary>
        /// The user agent comes from IApplicationInfo, which is resolved through the service
        /// locator on each call.
        /// </summary>
        internal SydaRel.ServiceConnection GetConnection()
        {
            if (Config == null) return null;
            return ServerHelper.GetConnection(Config, serviceLocator.GetInstance<IApplicationInfo>().UserAgent);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Runs on the worker thread. Data starts as false, so any path that does not reach the
        /// successful Connect reports failure. A thrown exception is wrapped in a ServerException
        /// that carries the server URL without its protocol and is stored in the args, not
        /// rethrown.
        /// </summary>
        protected void ConnectDoWork(object sender, DoWorkEventArgs e)
        {
            var args = e.Args<bool>();
            args.Data = false;

            // Days, hours, minutes, seconds: the connect attempt gets a 20-second limit. Except
            // for SAML logins, the prompt level is also set to Never.
            this.Server.SetTimeout(new TimeSpan(0, 0, 0, 20));
            if (Config.Mode != LoginMethods.Saml)
            {
                this.Server.SetPromptLevel(AuthenticationPrompt.Never);
            }
            try
            {
                this.Server.Connect(true);
                args.Data = true;
            }
            catch (Exception ex)
            {
                args.Exception = new Evdavex.Client.Office.Core.Service.ServerException(this.Server.URLWithoutProtocol, ex);
            }
            // Reached on success and on failure, because the catch above absorbs the exception.
            // The TimeSpan here is hours, minutes, seconds, so an APITimeout of 5 gives 00:05:00.
            this.Server.SetTimeout(new TimeSpan(0, DesignTime.SettingsService.APITimeout, 0));
            e.Args(args);
            // Always restored to CapiPrompt, whichever login mode set it above.
            this.Server.SetPromptLevel(AuthenticationPrompt.CapiPrompt);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// The form may already be disposed when the worker finishes, so nothing is touched then.
        /// On success the dialog closes with OK. On failure it first offers a save-and-close, then
        /// handles the reset-password sub code and ProtocolException, and shows a general error for
        /// anything else.
        /// </summary>
        protected void ConnectRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            this.btnOK.Enabled = true;
            ProgressComplete();
            var args = e.Args<bool>();
            if (args.Data)
            {
                CloseWithSuccess();
                return;
            }
            // Asked only if the do-not-ask box is checked when the attempt ends, with Yes as the
            // default answer. Yes closes the dialog with OK and keeps the Config built for this
            // attempt.
            if (asknewSerCredentials.Checked && UserInteractionHelper.Instance.AskQuestionYesNo(new WindowWrapper(this), "MsgBox_Text_CloseAndSaveServerConfigOnError", null, UserInteractionResult.Yes, true) == UserInteractionResult.Yes)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            var handled = false;
            var serverException = args.Exception as Evdavex.Client.Office.Core.Service.ServerException;
            if (serverException != null)
            {
                // This check does not stop error handling: the ProtocolException check and the
                // general error below still run.
                if ((int)serverException.SubCode == ResetPasswordSubCode)
                {
                    this.UIThread(ShowResetPasswordLink);
                }
                // A ProtocolException inside the wrapper gets its own translated message and
                // suppresses the general error below.
                if (serverException.Exception is ProtocolException)
                {
                    handled = true;
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), DesignTime.TranslationService.Translate("MsgError_ProtocolException"), null, false);
                }
            }
            if (!handled)
            {
                if (args.Exception != null)
                {
                    // The selected tab's caption is read through UIThread into this local, then
                    // formatted into the translated title. For example, a failure on the SAML tab
                    // puts "SAML" into the title.
                    var currentTabPageName = string.Empty;
                    this.UIThread(() => currentTabPageName = authenticationTabControl.SelectedTab.Text);
                    var title = string.Format(DesignTime.TranslationService.Translate("Msg_ServerForm_Title_GeneralErrorServerConfiguration"), currentTabPageName);
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), args.Exception.Message, title, false);
                    this.UIThread(() => authenticationTabControl.SelectedTab.Focus());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The choice is saved on Cancel too. btnCancel's DialogResult is Cancel, so ShowDialog
        /// reports ServiceDialogResult.Cancel.
        /// </summary>
        private void BtnCancelClick(object sender, EventArgs e)
        {
            Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.SettingsService.AskForServerCredentials = !asknewSerCredentials.Checked;
            this.Close();
        }

        /// <summary>
        /// Passes the URL text as it stands to Process.Start, which hands it to the shell to open.
        /// </summary>
        private void ForgottenPasswordLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(cbServer.Text);
        }

        /// <summary>
        /// The setting is saved before anything else, so it persists even when validation fails
        /// below.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.SettingsService.AskForServerCredentials = !asknewSerCredentials.Checked;

            // Closes with OK without validating, so Config keeps its previous value, which is null
            // for a new server.
            if (this.asknewSerCredentials.Checked)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            string address;
            bool enablePinning;

            // AutoValidate is Disable, so the Validating handlers run only here. Each handler sets
            // or clears its own errorProvider entry, and the block below reads those entries.
            if (!this.ValidateChildren())
            {
                // Messages are gathered in a fixed order: username, password, SAML login,
                // certificate, server. Focus goes to the first control with an error in that
                // order. For example, an empty username and password give two lines joined by a
                // newline, and focus goes to txtUsername.
                var errors = new List<string>();
                Control errorControl = null;
                if (!string.IsNullOrEmpty(errorProvider.GetError(txtUsername)))
                {
                    errors.Add(errorProvider.GetError(txtUsername));
                    errorControl = txtUsername;
                }
                if (!string.IsNullOrEmpty(errorProvider.GetError(txtPassword)))
                {
                    errors.Add(errorProvider.GetError(txtPassword));
                    if (errorControl == null)
                    {
                        errorControl = txtPassword;
                    }
                }
                if (!string.IsNullOrEmpty(errorProvider.GetError(txtSamlLogin)))
                {
                    errors.Add(errorProvider.GetError(txtSamlLogin));
                    if (errorControl == null)
                    {
                        errorControl = txtSamlLogin;
                    }
                }
                if (!string.IsNullOrEmpty(errorProvider.GetError(btnSelectCertificate)))
                {
                    errors.Add(errorProvider.GetError(btnSelectCertificate));
                    if (errorControl == null)
                    {
                        errorControl = btnSelectCertificate;
                    }
                }
                if (!string.IsNullOrEmpty(errorProvider.GetError(cbServer)))
                {
                    errors.Add(errorProvider.GetError(cbServer));
                    if (errorControl == null)
                    {
                        errorControl = cbServer;
                    }
                }

                string allErrorsMsg = string.Join(Environment.NewLine, errors);
                string title = String.Format(DesignTime.TranslationService.Translate("Msg_ServerForm_Title_ValidationErrorConnectionToServer"), authenticationTabControl.SelectedTab.Text);
                UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), allErrorsMsg, title, false);

                if (errorControl != null)
                {
                    errorControl.Focus();
                }
                return;
            }

            if (!this.cbServer.Text.EndsWith("/"))
            {
                this.cbServer.Text = this.cbServer.Text + "/";
            }
            address = this.cbServer.Text;
            enablePinning = this.cbEnableCertificatePinning.Checked;
            // The certificate and SAML tabs are matched explicitly, and any other tab falls
            // through to username and password. In that case the password is converted to a
            // SecureString before it is stored in Config.
            if (this.authenticationTabControl.SelectedTab == this.tabSaml)
            {
                Config = new ServerConfig(address, enablePinning, txtSamlLogin.Text);
            }
            else if (this.authenticationTabControl.SelectedTab == this.tabCertificate)
            {
                Config = new ServerConfig(address, enablePinning, txtCertificateSubject.Text, txtCertificateIssuer.Text, txtCertificateSerialnumer.Text);
            }
            else
            {
                var password = SecurityUtil.GetSecureString(this.txtPassword.Text);
                Config = new ServerConfig(address, enablePinning, txtUsername.Text, password, true);
            }
            // The server is registered before connecting, and OK stays disabled until
            // ConnectRunWorkerCompleted enables it again. This stops a second attempt from
            // starting in parallel.
            if (AttemptConnection)
            {
                this.TopMost = false;
                Server = ServerHelper.AddServer(Config, Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.ServiceLocator);
                this.btnOK.Enabled = false;

                ShowConnectionProgress();
                using (var backgroundWorker = new BackgroundWorker())
                {
                    backgroundWorker.DoWork += ConnectDoWork;
                    backgroundWorker.RunWorkerCompleted += ConnectRunWorkerCompleted;
                    // The same DataLoadEventArgsBase<bool> is read back through the Args extension
                    // in ConnectDoWork and ConnectRunWorkerCompleted, where it carries the result
                    // flag and any exception.
                    var args = new DataLoadEventArgsBase<bool>();
                    backgroundWorker.RunWorkerAsync(args);
                }
            }
        }
        #region SSL-Certificate
        /// <summary>
        /// Wired to the button's Click event. The server URL and this window's handle are passed to
        /// the certificate prompt, and the title and message are translated only when the prompt
        /// asks for them. A null result, such as a cancelled prompt, leaves the fields unchanged.
        /// Otherwise the three read-only boxes are filled; apart from ServerFormLoad this is the
        /// only place they are set.
        /// </summary>
        private void BtnSelectCertificateEnter(object sender, EventArgs e)
        {
            string uri = cbServer.Text;
            var hwnd = this.Handle;
            Func<string> title = () => DesignTime.TranslationService.Translate("MsgText_SelectCertificate");
            Func<string> message = () => DesignTime.TranslationService.Translate("MsgText_SelectCertificateDescription");

            var selectedCertificate = CertificateUtil.PromptForCertificate(uri, hwnd, title, message);
            if (selectedCertificate == null)
            {
                return;
            }

            txtCertificateIssuer.Text = selectedCertificate.Issuer;
            txtCertificateSubject.Text = selectedCertificate.Subject;
            txtCertificateSerialnumer.Text = selectedCertificate.GetSerialNumberString();
        }

        /// <summary>
        /// Attached to the button because the certificate boxes are read-only. All three values
        /// must be non-blank, but only on the certificate tab and only while the do-not-ask box is
        /// unchecked. In every other case the error is cleared, so it does not appear in
        /// BtnOkClick's list.
        /// </summary>
        private void BtnSelectCertificateValidating(object sender, CancelEventArgs e)
        {
            var control = (Control)sender;
            if (!asknewSerCredentials.Checked && authenticationTabControl.SelectedTab == tabCertificate)
            {
                if (String.IsNullOrWhiteSpace(txtCertificateIssuer.Text) ||
                    String.IsNullOrWhiteSpace(txtCertificateSerialnumer.Text) ||
                    String.IsNullOrWhiteSpace(txtCertificateSubject.Text))
                {
                    errorProvider.SetError(control, DesignTime.TranslationService.Translate("Validation_PleaseGiveCertificate"));
                    e.Cancel = true;
                    return;
                }
            }
            errorProvider.SetError(control, null);
            e.Cancel = false;
        }
        #endregion
        private void ShowConnectionProgress()
        {
            this.UIThread(FadeInProgressIntern);
        }

        /// <summary>
        /// Runs once when the dialog loads: it shows or hides the warning, fills the server list,
        /// pre-fills the SAML login, applies an existing Config and drops disabled tabs.
        /// </summary>
        private void ServerFormLoad(object sender, EventArgs e)
        {
            AttemptConnection = true;
            if (!ShowConnectionWarning)
            {
                warningPanel.Visible = false;
                this.Height -= warningPanel.Height;
            }
            else
            {
                UserInteractionHelper.Instance.NotifyWarning(new WindowWrapper(this), warningText.Text, null, false);
            }
            forgottenPasswordLink.Visible = false;

            foreach (var knownServer in DesignTime.SettingsService.GetKnownServers())
            {
                cbServer.Items.Add(knownServer);
            }
            // Preselects the first known server; with none, the combo box stays empty.
            if (DesignTime.SettingsService.GetKnownServers().Any())
            {
                cbServer.Text = DesignTime.SettingsService.GetKnownServers().First();
            }

            // Pre-fills the SAML login with the current Windows user's domain e-mail address. Any
            // failure, such as no reachable domain, leaves the field empty. It runs before the
            // Config block, so a saved SAML username overwrites it.
            try
            {
                var context = new PrincipalContext(ContextType.Domain);
                var identity = WindowsIdentity.GetCurrent();
                if (identity != null)
                {
                    var user = UserPrincipal.FindByIdentity(context, identity.Name);
                    if (user != null)
                    {
                        txtSamlLogin.Text = user.EmailAddress;
                    }
                }
            }
            catch
            {
            }

            // An existing server cannot be renamed: the combo box is hidden and disabled, but its
            // text still holds the URL that OK validates and saves.
            if (Config != null)
            {
                cbServer.Visible = false;
                txtServerDisplayText.Visible = true;
                txtServerDisplayText.Focus();
                cbServer.Text = Config.URL;
                txtServerDisplayText.Text = cbServer.Text;
                cbServer.Enabled = false;
                // Modes other than these three leave the selected tab as it is. The stored
                // password is turned back into plain text so the box can show it.
                switch (Config.Mode)
                {
                    case LoginMethods.UsernamePassword:
                        txtUsername.Text = Config.Username;
                        txtPassword.Text = SecurityUtil.GetStringFromSecure(Config.Password);
                        authenticationTabControl.SelectedTab = tabUsername;
                        break;
                    case LoginMethods.Saml:
                        txtSamlLogin.Text = Config.Username;
                        authenticationTabControl.SelectedTab = tabSaml;
                        break;
                    case LoginMethods.Certificate:
                        txtCertificateIssuer.Text = Config.CertificateIssuer;
                        txtCertificateSubject.Text = Config.CertificateSubject;
                        txtCertificateSerialnumer.Text = Config.CertificateSerialNumber;
                        authenticationTabControl.SelectedTab = tabCertificate;
                        break;
                }
                cbEnableCertificatePinning.Checked = Config.EnableCertificatePinning;
                // The pages are collected first and removed in a second loop, because removing
                // from TabPages while enumerating it would invalidate the enumeration.
                if (DenyChangingAuthenticationMethod)
                {
                    var pagesToRemove = new List<TabPage>();
                    foreach (TabPage page in authenticationTabControl.TabPages)
                    {
                        if (page != authenticationTabControl.SelectedTab)
                        {
                            pagesToRemove.Add(page);
                        }
                    }
                    foreach (var page in pagesToRemove)
                    {
                        authenticationTabControl.TabPages.Remove(page);
                    }
                }
            }

            // A disabled method's tab is kept when it is the selected one, so a loaded Config that
            // uses that method still shows its fields.
            if (!DesignTime.SettingsService.AuthenticationWithCertificateEnabled && authenticationTabControl.SelectedTab != tabCertificate)
            {
                authenticationTabControl.TabPages.Remove(tabCertificate);
            }
            if (!DesignTime.SettingsService.AuthenticationWithSamlEnabled && authenticationTabControl.SelectedTab != tabSaml)
            {
                authenticationTabControl.TabPages.Remove(tabSaml);
            }
            cbServer.Focus();
        }

        /// <summary>
        /// Runs on the timer's single tick, about 500 ms after construction, and lifts the dialog
        /// to the front. BtnOkClick clears TopMost again before connecting.
        /// </summary>
        private void CheckNewServerAddress(object sender, EventArgs e)
        {
            this.BringToFront();
            TopMost = true;

            timer.Enabled = false;
        }

        /// <summary>
        /// Enter ('\r') in the password box triggers OK.
        /// </summary>
        private void TxtPasswordKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnOK.PerformClick();
            }
        }

        /// <summary>
        /// Same pattern as the other validators: the check applies only on its own tab and only
        /// while the do-not-ask box is unchecked. Otherwise the error is cleared, so a stale
        /// message from another tab never reaches BtnOkClick.
        /// </summary>
        private void TxtPasswordValidating(object sender, CancelEventArgs e)
        {
            var control = (Control)sender;
            if (!asknewSerCredentials.Checked && authenticationTabControl.SelectedTab == tabUsername)
            {
                if (String.IsNullOrWhiteSpace(control.Text))
                {
                    errorProvider.SetError(control, DesignTime.TranslationService.Translate("Validation_PleaseGivePassword"));
                    e.Cancel = true;
                    return;
                }
            }
            errorProvider.SetError(control, null);
            e.Cancel = false;
        }

        /// <summary>
        /// Return released in the SAML box triggers OK.
        /// </summary>
        private void TxtSamlLoginKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK.PerformClick();
            }
        }

        private void TxtSamlLoginValidating(object sender, CancelEventArgs e)
        {
            var control = (Control)sender;
            if (!asknewSerCredentials.Checked && authenticationTabControl.SelectedTab == tabSaml)
            {
                if (String.IsNullOrWhiteSpace(control.Text))
                {
                    errorProvider.SetError(control, DesignTime.TranslationService.Translate("Validation_PleaseGiveUsername"));
                    e.Cancel = true;
                    return;
                }
            }
            errorProvider.SetError(control, null);
            e.Cancel = false;
        }

        private void TxtUsernameValidating(object sender, CancelEventArgs e)
        {
            var control = (Control)sender;
            if (!asknewSerCredentials.Checked && authenticationTabControl.SelectedTab == tabUsername)
            {
                if (String.IsNullOrWhiteSpace(control.Text))
                {
                    errorProvider.SetError(control, DesignTime.TranslationService.Translate("Validation_PleaseGiveUsername"));
                    e.Cancel = true;
                    return;
                }
            }
            errorProvider.SetError(control, null);
            e.Cancel = false;
        }

        private void ValidateServer(object sender, CancelEventArgs e)
        {
            var control = (Control)sender;
            if (String.IsNullOrWhiteSpace(control.Text))
            {
                errorProvider.SetError(control, DesignTime.TranslationService.Translate("Validation_PleaseGiveAURL"));
                e.Cancel = true;
                return;
            }

            var address = cbServer.Text;
            if (!address.ToLower().StartsWith("https://"))
            {
                errorProvider.SetError(control, DesignTime.TranslationService.Translate("Validation_ServerMustStartHTTPS"));
                e.Cancel = true;
                return;
            }

            Uri tmp;
            if (!Uri.TryCreate(address, UriKind.RelativeOrAbsolute, out tmp))
            {
                errorProvider.SetError(control, DesignTime.TranslationService.Translate("Validation_EnterValidURL"));
                e.Cancel = true;
                return;
            }
            if (this.Config == null)
            {
                foreach (var server in DesignTime.SettingsService.GetServers())
                {
                    if (server.URL.TrimEnd('/') == address.TrimEnd('/'))
                    {
                        errorProvider.SetError(control, DesignTime.TranslationService.Translate("Validation_ServerAlreadyExists"));
                        e.Cancel = true;
                        return;
                    }
                }
            }
            errorProvider.SetError(control, null);
            e.Cancel = false;
        }

        /// <summary>
        /// DoEvents lets the progress panel paint before the worker starts.
        /// </summary>
        private void FadeInProgressIntern()
        {
            pnlProgress.Visible = true;
            prgConnection.Style = ProgressBarStyle.Marquee;
            Application.DoEvents();
        }

        private void FadeOutProgressIntern()
        {
            pnlProgress.Visible = false;
        }

        /// <summary>
        /// Only the username tab shows the link.
        /// </summary>
        private void ShowResetPasswordLink()
        {
            if (authenticationTabControl.SelectedTab == tabUsername)
            {
                if (!forgottenPasswordLink.Visible)
                {
                    forgottenPasswordLink.Visible = true;
                }
            }
        }

        /// <summary>
        /// Shows the saved-configuration notice before closing with OK, so ShowDialog reports
        /// ServiceDialogResult.OK.
        /// </summary>
        private void CloseWithSuccessIntern()
        {
            UserInteractionHelper.Instance.NotifyInformation(new WindowWrapper(this), "MsgText_ServerConfigurationSaved", null, true);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Applies translated texts and accessible names to the form and its controls. Labels of
        /// required fields use SetRequiredTranslatedText, and the serial-number label is set to a
        /// fixed text. It is called from the constructor, before ServerFormLoad fills cbServer.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            this.SetTitle("Dialog_ConfigureServer");
            this.SetTranslatedAccessibleName("Dialog_ConfigureServer");

            lblServer.SetTranslatedText("Lbl_ServerUrl");
            this.cbServer.SetTranslatedAccessibleName("Cbo_ServerForm_Server_AccessibleName");
            this.txtServerDisplayText.SetTranslatedAccessibleName("Cbo_ServerForm_Server_AccessibleName");

            warningText.SetTranslatedText("Txt_ServerConnectionFailed");

            lblAuthentication.SetTranslatedText("Lbl_Authentication");

            this.authenticationTabControl.SetTranslatedAccessibleName("TabCtrl_ServerForm_Authentication_AccessibleName");
            tabUsername.SetTranslatedText("Tab_UsernameAndPassword");
            lblUsername.SetRequiredTranslatedText("Lbl_Username");
            this.txtUsername.SetTranslatedAccessibleName("RequiredField_AccessibleName", "Txt_ServerForm_UsernamePassword_Username_AccessibleName".TranslateKey());
            lblPassword.SetRequiredTranslatedText("Lbl_Password");
            this.txtPassword.SetTranslatedAccessibleName("RequiredField_AccessibleName", "Txt_ServerForm_UsernamePassword_Password_AccessibleName".TranslateKey());
            cbRememberPassword.SetTranslatedText("RememberPassword");
            forgottenPasswordLink.SetTranslatedText("Lbl_ForgotPassword");
            this.forgottenPasswordLink.SetTranslatedAccessibleName("Link_ServerForm_UsernamePassword_ForgotPassword_AccessibleName", this.forgottenPasswordLink.Text, this.cbServer.Text, false);

            tabCertificate.SetTranslatedText("Tab_Certificate");
            lblCertIssuer.SetRequiredTranslatedText("Lbl_CertIssuer");
            this.txtCertificateIssuer.SetTranslatedAccessibleName("Txt_ServerForm_Certificate_Issuer_AccessibleName", "Txt_ServerForm_Certificate_SelectCertificate_AccessibleName".TranslateKey());
            lblCertSubject.SetRequiredTranslatedText("Lbl_Subject");
            this.txtCertificateSubject.SetTranslatedAccessibleName("RequiredField_AccessibleName", "Txt_ServerForm_Certificate_Subject_AccessibleName".TranslateKey());
            lblCertSerialnumer.Text = "SN: *";
            this.txtCertificateSerialnumer.SetTranslatedAccessibleName("RequiredField_AccessibleName", "Txt_ServerForm_Certificate_Sn_AccessibleName".TranslateKey());
            this.btnSelectCertificate.SetTranslatedAccessibleName("Txt_ServerForm_Certificate_SelectCertificate_AccessibleName");

            tabSaml.SetTranslatedText("Tab_Saml");
            samlUsernameLabl.SetRequiredTranslatedText("Lbl_Username");
            this.txtSamlLogin.SetTranslatedAccessibleName("RequiredField_AccessibleName", "Txt_ServerForm_Saml_Username_AccessibleName".TranslateKey());

            cbEnableCertificatePinning.SetTranslatedText("EnableCertificatePinningForTheServer");
            asknewSerCredentials.SetTranslatedText("DoNotAskMeAgain");
            lblProgress.SetTranslatedText("Lbl_ProgressConnecting");

            this.btnOK.SetTranslatedAccessibleName("Btn_ServerForm_Ok_AccessibleName");
            this.btnCancel.SetTranslatedAccessibleName("Btn_ServerForm_Cancel_AccessibleName");
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout and wires every event handler used above. AutoValidate Disable keeps
        /// validation for BtnOkClick. btnOK is the AcceptButton and btnCancel the CancelButton.
        /// Load is wired to ServerFormLoad, and the timer to CheckNewServerAddress.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(ServerForm));
            this.authenticationTabControl = new TabControl();
            this.tabUsername = new TabPage();
            this.forgottenPasswordLink = new LinkLabel();
            this.cbRememberPassword = new CheckBox();
            this.txtPassword = new EvdavexTextBox();
            this.txtUsername = new EvdavexTextBox();
            this.lblPassword = new Label();
            this.lblUsername = new Label();
            this.tabCertificate = new TabPage();
            this.txtCertificateSerialnumer = new TextBox();
            this.lblCertSerialnumer = new Label();
            this.txtCertificateSubject = new TextBox();
            this.lblCertSubject = new Label();
            this.txtCertificateIssuer = new TextBox();
            this.lblCertIssuer = new Label();
            this.btnSelectCertificate = new EvdavexButton();
            this.tabSaml = new TabPage();
            this.txtSamlLogin = new EvdavexTextBox();
            this.samlUsernameLabl = new Label();
            this.pnlButtons = new Panel();
            this.pnlProgress = new Panel();
            this.lblProgress = new Label();
            this.prgConnection = new ProgressBar();
            this.btnCancel = new EvdavexButton();
            this.btnOK = new EvdavexButton();
            this.cbServer = new EvdavexComboBox();
            this.lblServer = new Label();
            this.lblAuthentication = new Label();
            this.errorProvider = new ErrorProvider(this.components);
            this.asknewSerCredentials = new CheckBox();
            this.cbEnableCertificatePinning = new CheckBox();
            this.timer = new Timer(this.components);
            this.connectionWarningPanel = new Panel();
            this.panel1 = new Panel();
            this.warningText = new TextBox();
            this.warningPicture = new PictureBox();
            this.serverPanel = new Panel();
            this.txtServerDisplayText = new TextBox();
            this.warningPanel = new Panel();
            this.authenticationPane = new Panel();
            this.pnlDontAskMeAgain = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.authenticationTabControl.SuspendLayout();
            this.tabUsername.SuspendLayout();
            this.tabCertificate.SuspendLayout();
            this.tabSaml.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.connectionWarningPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.warningPicture).BeginInit();
            this.serverPanel.SuspendLayout();
            this.warningPanel.SuspendLayout();
            this.authenticationPane.SuspendLayout();
            this.pnlDontAskMeAgain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // authenticationTabControl
            // 
            this.authenticationTabControl.AccessibleDescription = "";
            this.authenticationTabControl.AccessibleName = "";
            this.authenticationTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.authenticationTabControl.Controls.Add(this.tabUsername);
            this.authenticationTabControl.Controls.Add(this.tabCertificate);
            this.authenticationTabControl.Controls.Add(this.tabSaml);
            this.authenticationTabControl.Location = new System.Drawing.Point(117, 5);
            this.authenticationTabControl.Name = "authenticationTabControl";
            this.authenticationTabControl.SelectedIndex = 0;
            this.authenticationTabControl.Size = new System.Drawing.Size(489, 133);
            this.authenticationTabControl.TabIndex = 1;
            // 
            // tabUsername
            // 
            this.tabUsername.AccessibleDescription = "";
            this.tabUsername.AccessibleName = "";
            this.tabUsername.Controls.Add(this.forgottenPasswordLink);
            this.tabUsername.Controls.Add(this.cbRememberPassword);
            this.tabUsername.Controls.Add(this.txtPassword);
            this.tabUsername.Controls.Add(this.txtUsername);
            this.tabUsername.Controls.Add(this.lblPassword);
            this.tabUsername.Controls.Add(this.lblUsername);
            this.tabUsername.Location = new System.Drawing.Point(4, 22);
            this.tabUsername.Name = "tabUsername";
            this.tabUsername.Padding = new Padding(3);
            this.tabUsername.Size = new System.Drawing.Size(481, 107);
            this.tabUsername.TabIndex = 0;
            this.tabUsername.Text = "Username & Password";
            this.tabUsername.UseVisualStyleBackColor = true;
            // 
            // forgottenPasswordLink
            // 
            this.forgottenPasswordLink.AutoSize = true;
            this.forgottenPasswordLink.Location = new System.Drawing.Point(8, 91);
            this.forgottenPasswordLink.Name = "forgottenPasswordLink";
            this.forgottenPasswordLink.Size = new System.Drawing.Size(129, 13);
            this.forgottenPasswordLink.TabIndex = 5;
            this.forgottenPasswordLink.TabStop = true;
            this.forgottenPasswordLink.Text = "Forgotten your password?";
            this.forgottenPasswordLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ForgottenPasswordLinkClicked);
            // 
            // cbRememberPassword
            // 
            this.cbRememberPassword.Checked = true;
            this.cbRememberPassword.CheckState = CheckState.Checked;
            this.cbRememberPassword.Location = new System.Drawing.Point(143, 64);
            this.cbRememberPassword.Name = "cbRememberPassword";
            this.cbRememberPassword.Size = new System.Drawing.Size(329, 20);
            this.cbRememberPassword.TabIndex = 4;
            this.cbRememberPassword.Text = "Remember password?";
            this.cbRememberPassword.UseVisualStyleBackColor = true;
            this.cbRememberPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassword.Location = new System.Drawing.Point(143, 38);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(306, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.KeyPress += new KeyPressEventHandler(this.TxtPasswordKeyPress);
            this.txtPassword.Validating += new CancelEventHandler(this.TxtPasswordValidating);
            // 
            // txtUsername
            // 
            this.txtUsername.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUsername.Location = new System.Drawing.Point(143, 12);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(306, 20);
            this.txtUsername.TabIndex = 1;
            this.txtUsername.Validating += new CancelEventHandler(this.TxtUsernameValidating);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(6, 38);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(131, 20);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password:*";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new System.Drawing.Point(6, 12);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(131, 20);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Username:*";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabCertificate
            // 
            this.tabCertificate.AccessibleDescription = "";
            this.tabCertificate.AccessibleName = "";
            this.tabCertificate.Controls.Add(this.txtCertificateSerialnumer);
            this.tabCertificate.Controls.Add(this.lblCertSerialnumer);
            this.tabCertificate.Controls.Add(this.txtCertificateSubject);
            this.tabCertificate.Controls.Add(this.lblCertSubject);
            this.tabCertificate.Controls.Add(this.txtCertificateIssuer);
            this.tabCertificate.Controls.Add(this.lblCertIssuer);
            this.tabCertificate.Controls.Add(this.btnSelectCertificate);
            this.tabCertificate.Location = new System.Drawing.Point(4, 22);
            this.tabCertificate.Name = "tabCertificate";
            this.tabCertificate.Padding = new Padding(3);
            this.tabCertificate.Size = new System.Drawing.Size(481, 107);
            this.tabCertificate.TabIndex = 1;
            this.tabCertificate.Text = "Certificate";
            this.tabCertificate.UseVisualStyleBackColor = true;
            // 
            // txtCertificateSerialnumer
            // 
            this.txtCertificateSerialnumer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCertificateSerialnumer.Location = new System.Drawing.Point(143, 64);
            this.txtCertificateSerialnumer.Name = "txtCertificateSerialnumer";
            this.txtCertificateSerialnumer.ReadOnly = true;
            this.txtCertificateSerialnumer.Size = new System.Drawing.Size(166, 20);
            this.txtCertificateSerialnumer.TabIndex = 5;
            // 
            // lblCertSerialnumer
            // 
            this.lblCertSerialnumer.Location = new System.Drawing.Point(6, 64);
            this.lblCertSerialnumer.Name = "lblCertSerialnumer";
            this.lblCertSerialnumer.Size = new System.Drawing.Size(131, 20);
            this.lblCertSerialnumer.TabIndex = 4;
            this.lblCertSerialnumer.Text = "SN:";
            this.lblCertSerialnumer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCertificateSubject
            // 
            this.txtCertificateSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCertificateSubject.Location = new System.Drawing.Point(143, 38);
            this.txtCertificateSubject.Name = "txtCertificateSubject";
            this.txtCertificateSubject.ReadOnly = true;
            this.txtCertificateSubject.Size = new System.Drawing.Size(311, 20);
            this.txtCertificateSubject.TabIndex = 3;
            // 
            // lblCertSubject
            // 
            this.lblCertSubject.Location = new System.Drawing.Point(6, 38);
            this.lblCertSubject.Name = "lblCertSubject";
            this.lblCertSubject.Size = new System.Drawing.Size(131, 20);
            this.lblCertSubject.TabIndex = 2;
            this.lblCertSubject.Text = "Subject:";
            this.lblCertSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCertificateIssuer
            // 
            this.txtCertificateIssuer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCertificateIssuer.Location = new System.Drawing.Point(143, 12);
            this.txtCertificateIssuer.Name = "txtCertificateIssuer";
            this.txtCertificateIssuer.ReadOnly = true;
            this.txtCertificateIssuer.Size = new System.Drawing.Size(311, 20);
            this.txtCertificateIssuer.TabIndex = 1;
            // 
            // lblCertIssuer
            // 
            this.lblCertIssuer.Location = new System.Drawing.Point(6, 12);
            this.lblCertIssuer.Name = "lblCertIssuer";
            this.lblCertIssuer.Size = new System.Drawing.Size(131, 20);
            this.lblCertIssuer.TabIndex = 0;
            this.lblCertIssuer.Text = "Issuer:";
            this.lblCertIssuer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectCertificate
            // 
            this.btnSelectCertificate.AccessibleName = "";
            this.btnSelectCertificate.Location = new System.Drawing.Point(315, 64);
            this.btnSelectCertificate.Name = "btnSelectCertificate";
            this.btnSelectCertificate.Size = new System.Drawing.Size(139, 23);
            this.btnSelectCertificate.TabIndex = 6;
            this.btnSelectCertificate.Text = "Zertifikat auswählen";
            this.btnSelectCertificate.TextKeyAccessibleName = "";
            this.btnSelectCertificate.TextKeyName = "Btn_Select_Certificate";
            this.btnSelectCertificate.UseVisualStyleBackColor = true;
            this.btnSelectCertificate.Click += new EventHandler(this.BtnSelectCertificateEnter);
            this.btnSelectCertificate.Validating += new CancelEventHandler(this.BtnSelectCertificateValidating);
            // 
            // tabSaml
            // 
            this.tabSaml.AccessibleDescription = "";
            this.tabSaml.AccessibleName = "";
            this.tabSaml.Controls.Add(this.txtSamlLogin);
            this.tabSaml.Controls.Add(this.samlUsernameLabl);
            this.tabSaml.Location = new System.Drawing.Point(4, 22);
            this.tabSaml.Name = "tabSaml";
            this.tabSaml.Size = new System.Drawing.Size(481, 107);
            this.tabSaml.TabIndex = 2;
            this.tabSaml.Text = "SAML";
            this.tabSaml.UseVisualStyleBackColor = true;
            // 
            // txtSamlLogin
            // 
            this.txtSamlLogin.Location = new System.Drawing.Point(143, 12);
            this.txtSamlLogin.Name = "txtSamlLogin";
            this.txtSamlLogin.Size = new System.Drawing.Size(305, 20);
            this.txtSamlLogin.TabIndex = 1;
            this.txtSamlLogin.KeyUp += new KeyEventHandler(this.TxtSamlLoginKeyUp);
            this.txtSamlLogin.Validating += new CancelEventHandler(this.TxtSamlLoginValidating);
            // 
            // samlUsernameLabl
            // 
            this.samlUsernameLabl.Location = new System.Drawing.Point(6, 12);
            this.samlUsernameLabl.Name = "samlUsernameLabl";
            this.samlUsernameLabl.Size = new System.Drawing.Size(131, 20);
            this.samlUsernameLabl.TabIndex = 0;
            this.samlUsernameLabl.Text = "Username:";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlButtons.Controls.Add(this.pnlProgress);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Location = new System.Drawing.Point(0, 344);
            this.pnlButtons.Margin = new Padding(0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(620, 37);
            this.pnlButtons.TabIndex = 4;
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.lblProgress);
            this.pnlProgress.Controls.Add(this.prgConnection);
            this.pnlProgress.Location = new System.Drawing.Point(3, 0);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(337, 34);
            this.pnlProgress.TabIndex = 0;
            this.pnlProgress.Visible = false;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(181, 8);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(70, 13);
            this.lblProgress.TabIndex = 1;
            this.lblProgress.Text = "Connecting...";
            // 
            // prgConnection
            // 
            this.prgConnection.Location = new System.Drawing.Point(3, 2);
            this.prgConnection.Name = "prgConnection";
            this.prgConnection.Size = new System.Drawing.Size(172, 23);
            this.prgConnection.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(532, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.TextKeyAccessibleName = "";
            this.btnCancel.TextKeyName = "Btn_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.BtnCancelClick);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "";
            this.btnOK.Location = new System.Drawing.Point(451, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.TextKeyAccessibleName = "";
            this.btnOK.TextKeyName = "Btn_Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOkClick);
            // 
            // cbServer
            // 
            this.cbServer.AccessibleDescription = "";
            this.cbServer.AccessibleName = "";
            this.cbServer.FormattingEnabled = true;
            this.cbServer.Location = new System.Drawing.Point(121, 8);
            this.cbServer.Name = "cbServer";
            this.cbServer.Size = new System.Drawing.Size(481, 21);
            this.cbServer.TabIndex = 1;
            this.cbServer.Validating += new CancelEventHandler(this.ValidateServer);
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(3, 11);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(113, 13);
            this.lblServer.TabIndex = 0;
            this.lblServer.Text = "Evdavex Server URL:";
            // 
            // lblAuthentication
            // 
            this.lblAuthentication.AccessibleName = "";
            this.lblAuthentication.AutoSize = true;
            this.lblAuthentication.Location = new System.Drawing.Point(3, 5);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(78, 13);
            this.lblAuthentication.TabIndex = 0;
            this.lblAuthentication.Text = "Authentication:";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // asknewSerCredentials
            // 
            this.asknewSerCredentials.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.asknewSerCredentials.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.errorProvider.SetIconAlignment(this.asknewSerCredentials, ErrorIconAlignment.TopRight);
            this.asknewSerCredentials.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.asknewSerCredentials.Location = new System.Drawing.Point(117, 6);
            this.asknewSerCredentials.Name = "chbDontAskMeAgain";
            this.asknewSerCredentials.Size = new System.Drawing.Size(489, 40);
            this.asknewSerCredentials.TabIndex = 0;
            this.asknewSerCredentials.Text = "DoNotAskMeAgain I am not using the dataroom .... check it with are very long text (may over two lines)";
            this.asknewSerCredentials.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.asknewSerCredentials.UseVisualStyleBackColor = true;
            // 
            // cbEnableCertificatePinning
            // 
            this.cbEnableCertificatePinning.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cbEnableCertificatePinning.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.errorProvider.SetIconAlignment(this.cbEnableCertificatePinning, ErrorIconAlignment.TopRight);
            this.cbEnableCertificatePinning.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbEnableCertificatePinning.Location = new System.Drawing.Point(118, 144);
            this.cbEnableCertificatePinning.Name = "cbEnableCertificatePinning";
            this.cbEnableCertificatePinning.Size = new System.Drawing.Size(489, 21);
            this.cbEnableCertificatePinning.TabIndex = 2;
            this.cbEnableCertificatePinning.Text = "Enabale certificate pinning for the server";
            this.cbEnableCertificatePinning.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbEnableCertificatePinning.UseVisualStyleBackColor = true;
            this.cbEnableCertificatePinning.Visible = false;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 500;
            this.timer.Tick += new EventHandler(this.CheckNewServerAddress);
            // 
            // connectionWarningPanel
            // 
            this.connectionWarningPanel.BackColor = System.Drawing.Color.Yellow;
            this.connectionWarningPanel.Controls.Add(this.panel1);
            this.connectionWarningPanel.Location = new System.Drawing.Point(117, 6);
            this.connectionWarningPanel.Name = "connectionWarningPanel";
            this.connectionWarningPanel.Size = new System.Drawing.Size(490, 59);
            this.connectionWarningPanel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.warningText);
            this.panel1.Controls.Add(this.warningPicture);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Margin = new Padding(10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(478, 49);
            this.panel1.TabIndex = 0;
            // 
            // warningText
            // 
            this.warningText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.warningText.BorderStyle = BorderStyle.None;
            this.warningText.Location = new System.Drawing.Point(55, 4);
            this.warningText.Multiline = true;
            this.warningText.Name = "warningText";
            this.warningText.ReadOnly = true;
            this.warningText.Size = new System.Drawing.Size(409, 44);
            this.warningText.TabIndex = 0;
            this.warningText.Text = "There was a problem connecting to the server with your credentials.  Please check your credentials and try again.  ";
            // 
            // warningPicture
            // 
            this.warningPicture.Image = (System.Drawing.Image)resources.GetObject("warningPicture.Image");
            this.warningPicture.Location = new System.Drawing.Point(0, 0);
            this.warningPicture.Name = "warningPicture";
            this.warningPicture.Size = new System.Drawing.Size(48, 48);
            this.warningPicture.SizeMode = PictureBoxSizeMode.AutoSize;
            this.warningPicture.TabIndex = 0;
            this.warningPicture.TabStop = false;
            // 
            // serverPanel
            // 
            this.serverPanel.Controls.Add(this.lblServer);
            this.serverPanel.Controls.Add(this.cbServer);
            this.serverPanel.Controls.Add(this.txtServerDisplayText);
            this.serverPanel.Dock = DockStyle.Top;
            this.serverPanel.Location = new System.Drawing.Point(0, 0);
            this.serverPanel.Margin = new Padding(0);
            this.serverPanel.Name = "serverPanel";
            this.serverPanel.Size = new System.Drawing.Size(620, 32);
            this.serverPanel.TabIndex = 0;
            // 
            // txtServerDisplayText
            // 
            this.txtServerDisplayText.AccessibleRole = AccessibleRole.None;
            this.txtServerDisplayText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtServerDisplayText.Location = new System.Drawing.Point(121, 8);
            this.txtServerDisplayText.Name = "txtServerDisplayText";
            this.txtServerDisplayText.ReadOnly = true;
            this.txtServerDisplayText.Size = new System.Drawing.Size(485, 20);
            this.txtServerDisplayText.TabIndex = 2;
            this.txtServerDisplayText.Visible = false;
            // 
            // warningPanel
            // 
            this.warningPanel.AutoSize = true;
            this.warningPanel.Controls.Add(this.connectionWarningPanel);
            this.warningPanel.Dock = DockStyle.Top;
            this.warningPanel.Location = new System.Drawing.Point(0, 32);
            this.warningPanel.Margin = new Padding(0);
            this.warningPanel.Name = "warningPanel";
            this.warningPanel.Size = new System.Drawing.Size(620, 68);
            this.warningPanel.TabIndex = 1;
            // 
            // authenticationPane
            // 
            this.authenticationPane.AccessibleDescription = "";
            this.authenticationPane.AccessibleName = "";
            this.authenticationPane.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.authenticationPane.Controls.Add(this.lblAuthentication);
            this.authenticationPane.Controls.Add(this.cbEnableCertificatePinning);
            this.authenticationPane.Controls.Add(this.authenticationTabControl);
            this.authenticationPane.Location = new System.Drawing.Point(0, 100);
            this.authenticationPane.Margin = new Padding(0);
            this.authenticationPane.Name = "authenticationPane";
            this.authenticationPane.Size = new System.Drawing.Size(620, 174);
            this.authenticationPane.TabIndex = 2;
            // 
            // pnlDontAskMeAgain
            // 
            this.pnlDontAskMeAgain.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlDontAskMeAgain.AutoSize = true;
            this.pnlDontAskMeAgain.Controls.Add(this.asknewSerCredentials);
            this.pnlDontAskMeAgain.Location = new System.Drawing.Point(0, 274);
            this.pnlDontAskMeAgain.Margin = new Padding(0);
            this.pnlDontAskMeAgain.Name = "pnlDontAskMeAgain";
            this.pnlDontAskMeAgain.Size = new System.Drawing.Size(620, 46);
            this.pnlDontAskMeAgain.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.serverPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlDontAskMeAgain, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.authenticationPane, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.warningPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlButtons, 0, 6);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(620, 381);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ServerForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleRole = AccessibleRole.Dialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.Disable;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(620, 381);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configure Server";
            this.Load += new EventHandler(this.ServerFormLoad);
            this.authenticationTabControl.ResumeLayout(false);
            this.tabUsername.ResumeLayout(false);
            this.tabUsername.PerformLayout();
            this.tabCertificate.ResumeLayout(false);
            this.tabCertificate.PerformLayout();
            this.tabSaml.ResumeLayout(false);
            this.tabSaml.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlProgress.ResumeLayout(false);
            this.pnlProgress.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.connectionWarningPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.warningPicture).EndInit();
            this.serverPanel.ResumeLayout(false);
            this.serverPanel.PerformLayout();
            this.warningPanel.ResumeLayout(false);
            this.authenticationPane.ResumeLayout(false);
            this.authenticationPane.PerformLayout();
            this.pnlDontAskMeAgain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
