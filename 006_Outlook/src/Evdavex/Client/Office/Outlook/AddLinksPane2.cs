/*
 * Builds a three-tab pane for browsing, recipients and link options, and passes the browse
 * control's recent-item event on to its own subscribers. The constructor that takes application
 * info creates the controls, hands that info to the browse control, applies translated captions
 * and accessible names, and hooks Ctrl+Tab handling. Each time the recipients or options tab is
 * selected, that tab's control is refreshed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Common;
using Evdavex.Client.Office.Outlook.Controls.AddLink;
using System.Drawing;

namespace Evdavex.Client.Office.Outlook
{
	public class AddLinksPane2 : UserControl, ISupportLocalization
	{
		#region Event RecentAdded

		public event Action<IRecent, OneClientComponentType> RecentAdded;

		#endregion

		#region Fields

		private IContainer components;
		private TabPage tabBrowse;
		private TabPage tabRecipients;
		public RecipientControl cntrlRecipient;
		private ImageList imageList1;
		public BrowseControl cntrlBrowse;
		private TabPage tabOptions;
		public LinkOptionsControl cntlOptions;
		public TabControl tabControl;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates no child controls, so every control field stays null.
		/// </summary>
		public AddLinksPane2()
		{
		}

		public AddLinksPane2(IApplicationInfo applicationInfo)
		{
			// Must run before the next lines, which use controls it creates.
			InitializeComponent();
			cntrlBrowse.ApplicationInfo = applicationInfo;
			cntrlBrowse.RecentAdded += RecentAddedHandler;
			LocalizeAndSetAccessible();
			tabControl.PreviewKeyDown += new PreviewKeyDownEventHandler(tabControl_PreviewKeyDown);
		}

		#endregion

		#region OnEvents

		private void EvdavexTabControl_SelectedIndexChanged(Object sender, EventArgs e)
		{
			if (Equals(tabControl.SelectedTab, tabRecipients))
			{
				// Uses the add-in's global application info rather than the value given to the
				// constructor.
				cntrlRecipient.RefreshControl(Globals.AddIn.ApplicationInfo);
			}
			else if(Equals(tabControl.SelectedTab, tabOptions)) {
				cntlOptions.RefreshControl();
			}
		}

		private void RecentAddedHandler(IRecent recent, OneClientComponentType componentType)
		{
			// Re-raises the event only when someone has subscribed.
			if (RecentAdded != null)
			{
				RecentAdded(recent, componentType);
			}
		}

		#endregion

		#region Private Methods

		void tabControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Tab)
			{
				// Advances one tab and wraps from the last tab to the first; with three pages,
				// index 2 goes to 0.
				if (tabControl.SelectedIndex < tabControl.TabPages.Count - 1)
				{
					tabControl.SelectedIndex++;
				}
				else
				{
					tabControl.SelectedIndex = 0;
				}
				tabControl.Focus();
			}
		}

		#endregion

		#region ISupportLocalization implementation

		public void LocalizeAndSetAccessible()
		{
			tabBrowse.SetTranslatedText("Tab_Browse");
			tabRecipients.SetTranslatedText("Tab_Recipients");
			tabOptions.SetTranslatedText("Tab_Options");
			tabBrowse.SetTranslatedAccessibleName("Tab_Browse");
			tabRecipients.SetTranslatedAccessibleName("Tab_Recipients");
			tabOptions.SetTranslatedAccessibleName("Tab_Options");
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// The container owns imageList1, so disposing it releases the tab icons.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AddLinksPane2));
			tabControl = new TabControl();
			tabBrowse = new TabPage();
			cntrlBrowse = new BrowseControl();
			tabRecipients = new TabPage();
			cntrlRecipient = new RecipientControl();
			tabOptions = new TabPage();
			cntlOptions = new LinkOptionsControl();
			imageList1 = new ImageList(components);
			tabControl.SuspendLayout();
			tabBrowse.SuspendLayout();
			tabRecipients.SuspendLayout();
			tabOptions.SuspendLayout();
			SuspendLayout();
			// 
			// tabControl
			// 
			tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabControl.Controls.Add(tabBrowse);
			tabControl.Controls.Add(tabRecipients);
			tabControl.Controls.Add(tabOptions);
			tabControl.ImageList = imageList1;
			tabControl.Location = new Point(3, 3);
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			tabControl.Size = new Size(302, 497);
			tabControl.TabIndex = 0;
			tabControl.SelectedIndexChanged += new EventHandler(EvdavexTabControl_SelectedIndexChanged);
			// 
			// tabBrowse
			// 
			tabBrowse.Controls.Add(cntrlBrowse);
			tabBrowse.ImageIndex = 5;
			tabBrowse.Location = new Point(4, 23);
			tabBrowse.Name = "tabBrowse";
			tabBrowse.Padding = new Padding(3);
			tabBrowse.Size = new Size(294, 470);
			tabBrowse.TabIndex = 0;
			tabBrowse.Text = "Browse";
			tabBrowse.UseVisualStyleBackColor = true;
			// 
			// cntrlBrowse
			// 
			cntrlBrowse.BrowserInitiated = false;
			cntrlBrowse.Dock = DockStyle.Fill;
			cntrlBrowse.Location = new Point(3, 3);
			cntrlBrowse.Name = "cntrlBrowse";
			cntrlBrowse.Size = new Size(288, 464);
			cntrlBrowse.TabIndex = 0;
			// 
			// tabRecipients
			// 
			tabRecipients.Controls.Add(cntrlRecipient);
			tabRecipients.ImageIndex = 6;
			tabRecipients.Location = new Point(4, 23);
			tabRecipients.Name = "tabRecipients";
			tabRecipients.Padding = new Padding(3);
			tabRecipients.Size = new Size(294, 470);
			tabRecipients.TabIndex = 1;
			tabRecipients.Text = "Recipients";
			tabRecipients.UseVisualStyleBackColor = true;
			// 
			// cntrlRecipient
			// 
			cntrlRecipient.BrowserInitiated = false;
			cntrlRecipient.Dock = DockStyle.Fill;
			cntrlRecipient.Location = new Point(3, 3);
			cntrlRecipient.Name = "cntrlRecipient";
			cntrlRecipient.Size = new Size(288, 464);
			cntrlRecipient.TabIndex = 0;
			// 
			// tabOptions
			// 
			tabOptions.AutoScroll = true;
			tabOptions.Controls.Add(cntlOptions);
			tabOptions.ImageIndex = 4;
			tabOptions.Location = new Point(4, 23);
			tabOptions.Name = "tabOptions";
			tabOptions.Padding = new Padding(3);
			tabOptions.Size = new Size(294, 470);
			tabOptions.TabIndex = 3;
			tabOptions.Text = "Options";
			tabOptions.UseVisualStyleBackColor = true;
			// 
			// cntlOptions
			// 
			cntlOptions.AutoScroll = true;
			cntlOptions.Dock = DockStyle.Fill;
			cntlOptions.Location = new Point(3, 3);
			cntlOptions.Name = "cntlOptions";
			cntlOptions.Size = new Size(288, 464);
			cntlOptions.TabIndex = 0;
			// 
			// imageList1
			// 
			imageList1.SetImageStream(resources.GetObject("imageList1.ImageStream"), 7);
			imageList1.TransparentColor = Color.Transparent;
			imageList1.Images.SetKeyName(0, "safe.png");
			imageList1.Images.SetKeyName(1, "users3.png");
			imageList1.Images.SetKeyName(2, "view.png");
			imageList1.Images.SetKeyName(3, "link_edit.png");
			imageList1.Images.SetKeyName(4, "add-in_options_16.png");
			imageList1.Images.SetKeyName(5, "add-in_safe16.png");
			imageList1.Images.SetKeyName(6, "add-in_user16.png");
			// 
			// AddLinksPane2
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tabControl);
			MinimumSize = new Size(250, 0);
			Name = "AddLinksPane2";
			Size = new Size(305, 503);
			tabControl.ResumeLayout(false);
			tabBrowse.ResumeLayout(false);
			tabRecipients.ResumeLayout(false);
			tabOptions.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
