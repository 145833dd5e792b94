using Evdavex.Client.Tools.Enums;
using Evdavex.Client.Tools.Localization;
using Evdavex.Client.Tools.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace Evdavex.Client.Tools.Forms
{
	/// <summary>
	/// This form gives the user the ability to login using SAML authentication via the internal browser.
	/// </summary>
	public sealed class SamlAuthenticationForm : Form, ISamlAuthenticationForm
	{
		private readonly GetTranslation _getTranslation;

		private readonly ISamlTokenFromCookieService _samlTokenFromCookieService;

		/// <summary>
		/// Any page whose path contains one of these fragments ends the dialog with Cancel.
		/// </summary>
		private readonly ICollection<string> _cancelKeyWords = new List<string> { "access_denied.aspx", "error" };

		private string _token;

		private IContainer components;

		private Panel descriptionPanel;

		private WebBrowser webBrowser;

		private Label authenticationDescription;

		private Button closeButton;

		private StatusStrip statusStrip;

		private ToolStripProgressBar toolStripProgressBar;

		private ToolStripStatusLabel toolStripStatusLabel;

		private Timer timer;

		/// <summary>
		/// Initializes a new instance of the <see cref="SamlAuthenticationForm"/> class.
		/// </summary>
		/// <param name="getTranslation">The get translation delegate.</param>
		/// <param name="samlTokenFromCookieService">The SAML token from cookie service.</param>
		public SamlAuthenticationForm(GetTranslation getTranslation, ISamlTokenFromCookieService samlTokenFromCookieService)
		{
			_getTranslation = getTranslation;
			_samlTokenFromCookieService = samlTokenFromCookieService;

			InitializeComponent();

			authenticationDescription.Text = _getTranslation("Lbl_SamlAuthenticationDesc");
			toolStripStatusLabel.Text = _getTranslation("Lbl_ConnectingToSamlServer");
			closeButton.Text = _getTranslation("lbl_Close");
			Text = _getTranslation("Dialog_SamlLogin");
			webBrowser.DocumentCompleted += WebBrowserOnDocumentCompleted;
		}

		/// <summary>
		/// Gets the token from the form.
		/// </summary>
		/// <value>
		/// The SAML token.
		/// </value>
		public string Token
		{
			get { return _token; }
		}
		/// <summary>
		/// Navigates to the given SAML server.
		/// </summary>
		/// <param name="httpRequestMode">The HTTP request mode POST or GET.</param>
		/// <param name="baseUrl">The base URL.</param>
		/// <param name="parameterPairs">The parameter key value pairs.</param>
		public void Navigate(HttpRequestMode httpRequestMode, Uri baseUrl, IEnumerable<KeyValuePair<string, string>> parameterPairs)
		{
			string resultUrl;
			if (httpRequestMode == HttpRequestMode.Get)
			{
				// Keys and values are joined without URL encoding, so they must already be encoded
				// by the caller.
				resultUrl = string.Format("{0}?{1}", baseUrl, parameterPairs.Aggregate(string.Empty, (current, item) => current + (current.Length > 0 ? "&" : string.Empty) + string.Format("{0}={1}", item.Key, item.Value)));
				toolStripStatusLabel.Text = string.Format(_getTranslation("Lbl_ConnectingToSamlServerAddress"), resultUrl);
				webBrowser.Navigate(resultUrl);
			}
			else if (httpRequestMode == HttpRequestMode.Post)
			{
				toolStripStatusLabel.Text = string.Format(_getTranslation("Lbl_ConnectingToSamlServerAddress"), baseUrl);
				// An empty query collection is used as a builder whose ToString output is
				// URL-encoded, e.g. "a=1&b=x%20y".
				var httpRecoveryBuilder = HttpUtility.ParseQueryString(string.Empty);
				foreach (var item in parameterPairs)
				{
					httpRecoveryBuilder[item.Key] = item.Value;
				}

				var samlPostDataArray = Encoding.UTF8.GetBytes(httpRecoveryBuilder.ToString());
				// The header must end with a newline for the browser control to accept it.
				webBrowser.Navigate(baseUrl, null, samlPostDataArray, "Content-Type: application/x-www-form-urlencoded" + Environment.NewLine);
			}
		}

		/// <summary>
		/// Handles the DocumentCompleted event of the webBrowser control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="webBrowserDocumentCompletedEventArgs">The <see cref="WebBrowserDocumentCompletedEventArgs"/> instance containing the event data.</param>
		private void WebBrowserOnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs webBrowserDocumentCompletedEventArgs)
		{
			// Pages that still carry a SAMLRequest are intermediate redirects to the identity
			// server, so they are ignored until a result page loads.
			if (webBrowser.Document == null
			  || webBrowser.Document.Url == null
			  || webBrowser.DocumentText == null
			  || webBrowser.DocumentText.ToLower().Contains("SAMLRequest".ToLower())
			  )
			{
				return;
			}

			toolStripStatusLabel.Text = _getTranslation("Lbl_ConnectedToSamlServer");
			toolStripProgressBar.Style = ProgressBarStyle.Blocks;

			// The cancel check runs before the token check, so an error page closes the dialog
			// even when a cookie is present.
			if (_cancelKeyWords.Any(s => this.webBrowser.Document.Url.AbsolutePath.Contains(s)))
			{
				this.fireDialogResult(DialogResult.Cancel);
				return;
			}

			// The token is only looked for on pages whose path contains saml.aspx.
			if (webBrowser.Document == null
			  || webBrowser.Document.Url == null
			  || webBrowser.Document.Cookie == null
			  || !webBrowser.Document.Url.AbsolutePath.Contains("saml.aspx"))
			{
				return;
			}

			// The service fills the token field through the out parameter; on a failed check the
			// form stays open and waits for further pages.
			if (_samlTokenFromCookieService.CheckSamlLoginCookie(webBrowser.Document.Cookie, out _token))
			{
				this.fireDialogResult(DialogResult.OK);
			}
		}

		/// <summary>
		/// Fires the dialog result on a close situation.
		/// </summary>
		/// <param name="result">The result to be set on close.</param>
		private void fireDialogResult(DialogResult result)
		{
			// Setting the result before Close makes ShowDialog return it to the caller.
			DialogResult = result;
			Close();
		}

		/// <summary>
		/// Handles the Click event of the closeButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void closeButton_Click(object sender, EventArgs e)
		{
			fireDialogResult(DialogResult.Cancel);
		}

		/// <summary>
		/// Handles the tick event of the timer that brings the form to the front.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Runs once after the first 500 ms tick and then stops, to bring the dialog in front
			// after it is shown.
			this.BringToFront();
			this.TopMost = true;
			this.timer.Stop();
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls of the form.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(SamlAuthenticationForm));
			descriptionPanel = new Panel();
			closeButton = new Button();
			authenticationDescription = new Label();
			webBrowser = new WebBrowser();
			statusStrip = new StatusStrip();
			toolStripProgressBar = new ToolStripProgressBar();
			toolStripStatusLabel = new ToolStripStatusLabel();
			timer = new Timer(components);
			descriptionPanel.SuspendLayout();
			statusStrip.SuspendLayout();
			SuspendLayout();

			descriptionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			descriptionPanel.Controls.Add(closeButton);
			descriptionPanel.Controls.Add(authenticationDescription);
			descriptionPanel.Location = new Point(0, 0);
			descriptionPanel.Name = "descriptionPanel";
			descriptionPanel.Size = new Size(538, 32);
			descriptionPanel.TabIndex = 0;

			closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			closeButton.Location = new Point(451, 4);
			closeButton.Name = "closeButton";
			closeButton.Size = new Size(75, 23);
			closeButton.TabIndex = 1;
			closeButton.Text = "Close";
			closeButton.UseVisualStyleBackColor = true;
			closeButton.Click += closeButton_Click;

			authenticationDescription.AutoSize = true;
			authenticationDescription.Location = new Point(12, 9);
			authenticationDescription.Name = "authenticationDescription";
			authenticationDescription.Size = new Size(259, 13);
			authenticationDescription.TabIndex = 0;
			authenticationDescription.Text = "Please present your SAML authentication credentials.";

			webBrowser.AllowWebBrowserDrop = false;
			webBrowser.Dock = DockStyle.Fill;
			webBrowser.IsWebBrowserContextMenuEnabled = false;
			webBrowser.Location = new Point(0, 0);
			webBrowser.MinimumSize = new Size(20, 20);
			webBrowser.Name = "webBrowser";
			webBrowser.ScrollBarsEnabled = false;
			webBrowser.Size = new Size(538, 352);
			webBrowser.TabIndex = 1;
			webBrowser.WebBrowserShortcutsEnabled = false;

			statusStrip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			statusStrip.AutoSize = false;
			statusStrip.Dock = DockStyle.None;
			statusStrip.Items.AddRange(new ToolStripItem[] { toolStripProgressBar, toolStripStatusLabel });
			statusStrip.Location = new Point(0, 330);
			statusStrip.Name = "statusStrip";
			statusStrip.Size = new Size(538, 22);
			statusStrip.TabIndex = 2;
			statusStrip.Text = "statusStrip1";

			toolStripProgressBar.Name = "toolStripProgressBar";
			toolStripProgressBar.Size = new Size(100, 16);
			toolStripProgressBar.Style = ProgressBarStyle.Marquee;

			toolStripStatusLabel.Name = "toolStripStatusLabel";
			toolStripStatusLabel.Size = new Size(84, 17);
			toolStripStatusLabel.Text = "Getting page...";

			timer.Enabled = true;
			timer.Interval = 500;
			timer.Tick += timer1_Tick;

			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(538, 352);
			Controls.Add(descriptionPanel);
			Controls.Add(statusStrip);
			Controls.Add(webBrowser);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(554, 391);
			Name = "SamlAuthenticationForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "SamlAuthenticationForm";
			TopMost = true;
			descriptionPanel.ResumeLayout(false);
			descriptionPanel.PerformLayout();
			statusStrip.ResumeLayout(false);
			statusStrip.PerformLayout();
			ResumeLayout(false);
		}
	}
}
