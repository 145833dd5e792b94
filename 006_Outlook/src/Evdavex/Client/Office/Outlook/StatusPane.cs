/*
 * Shows the link settings of the mail open in an Outlook inspector as a single row of bold caption
 * labels, each followed by a flat value button. SetLabels reads the MailParameters of the cached
 * wrapped inspector, fills in or clears each value, and then hides any pairs that do not fit the
 * pane's width. If nothing was shown, it hides the inspector's status pane. Each value button's
 * current Text also records what was last rendered, so a value is only rewritten when it changes.
 * Load and Resize both call SetLabels, and Load also makes every child click open the options tab.
 */
namespace Evdavex.Client.Office.Outlook
{
	using Evdavex.Client.Common.Controls;
	using Evdavex.Client.Common.Properties;
	using Evdavex.Client.Office.Core;
	using Evdavex.Client.Office.Core.DesignTimeWrapper;
	using Evdavex.Client.Office.Core.Translations;
	using Evdavex.Client.Tools.Extensions;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// This class is responsible for rendering the evdavex outlook status pane
	/// </summary>
	public class StatusPane : UserControl, ISupportLocalization
	{
		#region private members

		/// <summary>
		///  Holds a reference to the used wrapped inspector.
		/// </summary>
		private WrappedInspector _wrappedInspector;

		/// <summary>
		/// The components
		/// </summary>
		private IContainer components;

		/// <summary>
		/// The FLOW STATUS
		/// </summary>
		private FlowLayoutPanel flowStatus;

		/// <summary>
		/// The LBL link type
		/// </summary>
		private Label lblLinkType;

		/// <summary>
		/// The LBL link type value
		/// </summary>
		private Button lblLinkTypeValue;

		/// <summary>
		/// The LBL link format
		/// </summary>
		private Label lblLinkFormat;

		/// <summary>
		/// The LBL valid till
		/// </summary>
		private Label lblValidTill;

		/// <summary>
		/// The LBL valid till value
		/// </summary>
		private Button lblValidTillValue;

		/// <summary>
		/// The LBL format value
		/// </summary>
		private Button lblFormatValue;

		/// <summary>
		/// The LBL reminder
		/// </summary>
		private Label lblReminder;

		/// <summary>
		/// The LBL reminder value
		/// </summary>
		private Button lblReminderValue;

		/// <summary>
		/// The LBL dataroom
		/// </summary>
		private Label lblDataroom;

		/// <summary>
		/// The LBL dataroom value
		/// </summary>
		private Button lblDataroomValue;

		/// <summary>
		/// The LBL associated items
		/// </summary>
		private Label lblAssociatedItems;

		/// <summary>
		/// The LBL associated items value
		/// </summary>
		private Button lblAssociatedItemsValue;

		#endregion private members

		#region public methods

		/// <summary>
		/// Gets the wrapped inspector.
		/// </summary>
		/// <value>
		/// The wrapped inspector.
		/// </value>
		private WrappedInspector wrappedInspector
		{
			// Fetched lazily: a wrapper passed to SetWrappedInspector is used as given; otherwise
			// the first read looks up the wrapper for Outlook's currently active inspector and
			// caches it.
			get
			{
				// Once a wrapper is cached, later reads no longer follow changes to the active
				// inspector.
				if (this._wrappedInspector != null)
				{
					return _wrappedInspector;
				}
				// If no lookup result comes back, the field stays null and the next read tries
				// again.
				this._wrappedInspector = Globals.AddIn.GetWrappedInspector(Globals.AddIn.Application.ActiveInspector());
				return _wrappedInspector;
			}
		}

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="StatusPane"/> class.
		/// </summary>
		public StatusPane()
		{
			// Must run first, because LocalizeAndSetAccessible writes to label fields that
			// InitializeComponent creates.
			this.InitializeComponent();
			LocalizeAndSetAccessible();
		}

		/// <summary>
		/// Sets the wrapped inspector.
		/// </summary>
		/// <param name="referencedWrappedInspector">The referenced wrapped inspector.</param>
		public void SetWrappedInspector(WrappedInspector referencedWrappedInspector)
		{
			// Call this before Load to bind the pane to a particular inspector; otherwise the
			// getter falls back to the active one.
			this._wrappedInspector = referencedWrappedInspector;
		}

		/// <summary>
		/// Sets the labels.
		/// </summary>
		public void SetLabels()
		{
			// If there is no inspector to read from, the pane keeps whatever it last showed.
			if (this.wrappedInspector == null)
			{
				return;
			}

			// The whole update goes through UIThread, because SetLabels is public and can be
			// called from outside the control's own events.
			this.UIThread(() =>
			{
				// Layout is suspended so that the many Visible, Text and Image changes below cause
				// only one relayout, at ResumeLayout.
				this.SuspendLayout();

				// Step counter, to check wether any control is visible
				var visibleStep = 0;

				// The link type applies once the mail has associated items or protection is on;
				// otherwise the value falls back to the translated "noValue".
				if (wrappedInspector.MailParameters.AssociatedItemCount > 0 || wrappedInspector.MailParameters.Protect)
				{
					// Comparing with the text the value would get skips redundant updates, which
					// matters because every Resize calls SetLabels.
					if (!this.lblLinkTypeValue.Text.Equals(EvdavexMethods.SendLinkTypeToText(this.wrappedInspector.MailParameters.LinkType)))
					{
						//enable send link type
						SetLabelToControl(this.lblLinkType, this.lblLinkTypeValue, true);
						this.lblLinkTypeValue.Image = Resources.sendLink_aktiv_16;
						this.lblLinkTypeValue.Text = EvdavexMethods.SendLinkTypeToText(this.wrappedInspector.MailParameters.LinkType);
					}
				}
				else if (!this.lblLinkTypeValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
				{
					SetLabelToControl(this.lblLinkType, this.lblLinkTypeValue, false);
					this.lblLinkTypeValue.Image = null;
					this.lblLinkTypeValue.SetTranslatedText("noValue");
				}

				// Format, valid till and reminder apply only to non-ssl link types; for ssl, the
				// else branch resets all three to "noValue".
				if (this.wrappedInspector.MailParameters.LinkType != SydaRel.EvdavexServices.SendLinkType.ssl)
				{
					// Format choices, in order: neither download allowed gives noValue;
					// DownloadBrainmark with brainmark allowed gives "brainmark" with a PDF icon;
					// no DownloadBrainmark with original allowed gives "Original"; any other mix,
					// such as DownloadBrainmark set while only originals are allowed, gives
					// noValue.
					if (wrappedInspector.MailParameters.AssociatedItemCount > 0)
					{
						// if downloads are not allowed, set the control to be invisible
						if (!this.wrappedInspector.MailParameters.AllowDownloadBrainmark && !this.wrappedInspector.MailParameters.AllowDownloadOriginal)
						{
							if (!this.lblFormatValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
							{
								this.SetLabelToControl(this.lblLinkFormat, this.lblFormatValue, false);
								this.lblFormatValue.Image = null;
								this.lblFormatValue.SetTranslatedText("noValue");
							}
						}
						else if (this.wrappedInspector.MailParameters.DownloadBrainmark && this.wrappedInspector.MailParameters.AllowDownloadBrainmark)
						{
							if (!this.lblFormatValue.Text.Equals(DesignTime.TranslationService.Translate("brainmark")))
							{
								this.SetLabelToControl(this.lblLinkFormat, this.lblFormatValue, true);
								this.lblFormatValue.Image = Resources.document_pdf;
								this.lblFormatValue.SetTranslatedText("brainmark");
							}
						}
						else if (!this.wrappedInspector.MailParameters.DownloadBrainmark && this.wrappedInspector.MailParameters.AllowDownloadOriginal)
						{
							if (!this.lblFormatValue.Text.Equals(DesignTime.TranslationService.Translate("Original")))
							{
								this.SetLabelToControl(this.lblLinkFormat, this.lblFormatValue, true);
								this.lblFormatValue.Image = Resources.document;
								this.lblFormatValue.SetTranslatedText("Original");
							}
						}
						else if (!this.lblFormatValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
						{
							this.SetLabelToControl(this.lblLinkFormat, this.lblFormatValue, false);
							this.lblFormatValue.Image = null;
							this.lblFormatValue.SetTranslatedText("noValue");
						}
					}
					else if (!this.lblFormatValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
					{
						this.SetLabelToControl(this.lblLinkFormat, this.lblFormatValue, false);
						this.lblFormatValue.Image = null;
						this.lblFormatValue.SetTranslatedText("noValue");
					}

					// enable valid till date
					if (this.wrappedInspector.MailParameters.AssociatedItemCount <= 0 && !this.wrappedInspector.MailParameters.Protect)
					{
						if (!this.lblValidTillValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
						{
							this.SetLabelToControl(this.lblValidTill, this.lblValidTillValue, false);
							this.lblValidTillValue.SetTranslatedText("noValue");
						}
					}
					else
					{
						// The end date is today plus ExpireDays, in the culture's short date form;
						// with ExpireDays 14 it shows the date two weeks from today. Because it
						// depends on DateTime.Now, the text changes after midnight and is
						// rewritten on the next call.
						var endDate = DateTime.Now.AddDays(this.wrappedInspector.MailParameters.ExpireDays).ToShortDateString();
						if (!this.lblValidTillValue.Text.Equals(endDate))
						{
							this.SetLabelToControl(this.lblValidTill, this.lblValidTillValue, true);
							this.lblValidTillValue.Text = endDate;
						}
					}

					// enable reminder
					if (this.wrappedInspector.MailParameters.SetReminder && wrappedInspector.MailParameters.AssociatedItemCount > 0)
					{
						// The reminder needs both SetReminder and at least one associated item;
						// protection alone is not enough here, unlike valid till.
						var reminderDate = DateTime.Now.AddDays(this.wrappedInspector.MailParameters.ReminderDays).ToShortDateString();
						if (!this.lblReminderValue.Text.Equals(reminderDate))
						{
							this.SetLabelToControl(this.lblReminder, this.lblReminderValue, true);
							this.lblReminderValue.Text = DateTime.Now.AddDays(this.wrappedInspector.MailParameters.ReminderDays).ToShortDateString();
						}
					}
					else if (!this.lblReminderValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
					{
						this.SetLabelToControl(this.lblReminder, this.lblReminderValue, false);
						this.lblReminderValue.SetTranslatedText("noValue");
					}
				}
				else
				{
					// For ssl links the three dependent pairs are cleared, and each is checked
					// first so that unchanged controls are not touched.
					if (!this.lblFormatValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
					{
						this.SetLabelToControl(this.lblLinkFormat, this.lblFormatValue, false);
						this.lblFormatValue.Image = null;
						this.lblFormatValue.SetTranslatedText("noValue");
					}
					if (!this.lblValidTillValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
					{
						this.SetLabelToControl(this.lblValidTill, this.lblValidTillValue, false);
						this.lblValidTillValue.SetTranslatedText("noValue");
					}
					if (!this.lblReminderValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
					{
						this.SetLabelToControl(this.lblReminder, this.lblReminderValue, false);
						this.lblReminderValue.SetTranslatedText("noValue");
					}
				}

				// enable dataroom
				if (this.wrappedInspector.MailParameters.AssociatedDataroom != null)
				{
					// if no associations exist and no protection is applied, set the control to be invisible
					if (this.wrappedInspector.MailParameters.AssociatedItemCount <= 0 && !this.wrappedInspector.MailParameters.Protect)
					{
						// A dataroom that is set is still hidden when the mail has no associated
						// items and no protection.
						if (!this.lblDataroomValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
						{
							this.SetLabelToControl(this.lblDataroom, this.lblDataroomValue, false);
							this.lblDataroomValue.Image = null;
							this.lblDataroomValue.SetTranslatedText("noValue");
						}
					}
					else
					{
						// The dataroom's Name is compared and shown as it is, with the safe icon.
						if (!this.lblDataroomValue.Text.Equals(this.wrappedInspector.MailParameters.AssociatedDataroom.Name))
						{
							this.SetLabelToControl(this.lblDataroom, this.lblDataroomValue, true);
							this.lblDataroomValue.Image = Resources.safe_16;
							this.lblDataroomValue.Text = this.wrappedInspector.MailParameters.AssociatedDataroom.Name;
						}
					}
				}
				else if (!this.lblDataroomValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
				{
					this.SetLabelToControl(this.lblDataroom, this.lblDataroomValue, false);
					this.lblDataroomValue.Image = null;
					this.lblDataroomValue.SetTranslatedText("noValue");
				}

				// enable associated items
				if (this.wrappedInspector.MailParameters.AssociatedItemCount > 0)
				{
					// display associations if items were attached
					if (!this.lblAssociatedItemsValue.Text.Equals(wrappedInspector.MailParameters.AssociatedItemCount.ToString()))
					{
						// The value shows the raw item count, for example "3"; zero or a negative
						// count falls through to noValue.
						this.SetLabelToControl(this.lblAssociatedItems, this.lblAssociatedItemsValue, true);
						this.lblAssociatedItemsValue.Text = wrappedInspector.MailParameters.AssociatedItemCount.ToString();
					}
				}
				else if (!this.lblAssociatedItemsValue.Text.Equals(DesignTime.TranslationService.Translate("noValue")))
				{
					this.SetLabelToControl(this.lblAssociatedItems, this.lblAssociatedItemsValue, false);
					this.lblAssociatedItemsValue.SetTranslatedText("noValue");
				}

				// We have to set the accessible name directly here, because the Dirty-flag mechanism of the StatusPane isn't taken down to the controls. With the following lines we notify screen readers when controls of the Evdavex Status Pane are set visible or invisible.
				this.lblLinkTypeValue.AccessibleName = string.Format("{0} {1}", TranslationExtension.TranslateKey("lbl_status_linktype"), this.lblLinkTypeValue.Text);
				// Each accessible name joins the translated caption and the current value text,
				// for example caption plus "brainmark", so a screen reader announces both
				// together.
				this.lblFormatValue.AccessibleName = string.Format("{0} {1}", TranslationExtension.TranslateKey("lbl_status_linkformat"), this.lblFormatValue.Text);
				this.lblValidTillValue.AccessibleName = string.Format("{0} {1}", TranslationExtension.TranslateKey("lbl_status_validtill"), this.lblValidTillValue.Text);
				this.lblReminderValue.AccessibleName = string.Format("{0} {1}", TranslationExtension.TranslateKey("lbl_status_reminder"), this.lblReminderValue.Text);
				this.lblDataroomValue.AccessibleName = string.Format("{0} {1}", TranslationExtension.TranslateKey("lbl_status_dataroom"), this.lblDataroomValue.Text);
				this.lblAssociatedItemsValue.AccessibleName = string.Format("{0} {1}", TranslationExtension.TranslateKey("lbl_status_associateditems"), this.lblAssociatedItemsValue.Text);

				// Determines whether any control is visible, if not, all controls are set to be invisible

				visibleStep = AddToStep(this.lblLinkType, this.lblLinkTypeValue, visibleStep);
				// The calls follow the left-to-right order of the flow panel, so step is the
				// running width up to and including each pair.
				visibleStep = AddToStep(this.lblLinkFormat, this.lblFormatValue, visibleStep);
				visibleStep = AddToStep(this.lblValidTill, this.lblValidTillValue, visibleStep);
				visibleStep = AddToStep(this.lblReminder, this.lblReminderValue, visibleStep);
				visibleStep = AddToStep(this.lblDataroom, this.lblDataroomValue, visibleStep);
				// Its return value is not stored, so this last pair does not count toward the
				// visibleStep check below.
				AddToStep(this.lblAssociatedItems, this.lblAssociatedItemsValue, visibleStep);

				// Relayout happens here, after all text and image changes, so AutoSize widths read
				// later reflect the new values.
				this.ResumeLayout();

				//Hide ribbon, if status is hidden
				if (visibleStep == 0)
				{
					// The pane is hidden only when nothing was added to visibleStep, which happens
					// when no pair before the last was enabled.
					this.wrappedInspector.OneClientStatusPane.Visible = false;
				}
			});
		}

		/// <summary>
		/// Enabled on the caption label marks a pair that SetLabelToControl turned on; Visible
		/// cannot serve as that marker because this method clears it when the pair does not fit.
		/// </summary>
		private int AddToStep(Control one, Control two, int step)
		{
			if (one.Enabled)
			{
				// Both widths and horizontal margins are added. For example, with pane Width 300
				// and enabled pairs 120, 130 and 100 wide, step reaches 120, 250 and 350, so the
				// third pair is hidden.
				step += (one.Width + one.Margin.Horizontal + two.Width + two.Margin.Horizontal);
				// Step only grows, so once one pair overflows, every later enabled pair is hidden
				// as well.
				one.Visible = (step < Width);
				two.Visible = (step < Width);
			}
			// Disabled pairs add nothing and keep whatever visibility SetLabelToControl gave them.
			return step;
		}

		/// <summary>
		/// Sets the label to control.
		/// </summary>
		/// <param name="label">The label.</param>
		/// <param name="control">The control.</param>
		/// <param name="value">if set to <c>true</c> [value].</param>
		private void SetLabelToControl(Label label, Control control, bool value)
		{
			// Enabled is set together with Visible because AddToStep later uses Enabled to tell
			// which pairs are active.
			label.Visible = value;
			label.Enabled = value;
			control.Visible = value;
		}

		/// <summary>
		/// Addes the click event ohandler to all child controls.
		/// </summary>
		private void AddClickEventHandlertoChildControls()
		{
			// Only two levels are wired: the pane's direct children, which is the flow panel, and
			// their children, which are the labels and buttons. Deeper controls get no handler.
			foreach (Control child in this.Controls)
			{
				foreach (Control grandchild in child.Controls)
				{
					// This runs once, from Load; controls added afterwards do not open the options
					// tab.
					grandchild.Click += new EventHandler(this.StatusClick);
				}
				child.Click += new EventHandler(this.StatusClick);
			}
		}

		/// <summary>
		/// Handles the Click event of the <see cref="StatusPane"/> control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void StatusClick(object sender, EventArgs e)
		{
			// Uses the lazy getter, so a click before any wrapper is bound looks up the active
			// inspector.
			wrappedInspector.ShowOptionsTab();
		}

		/// <summary>
		/// Determines whether this instance control text equals to value..
		/// </summary>
		/// <param name="control">The control.</param>
		/// <param name="value">The value.</param>
		private Boolean IsEquals(Control control, String value)
		{
			// Compares the control's Text with value using ordinal string equality.
			return control.Text == value;
		}

		/// <summary>
		/// Called when [load].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void StatusPane_Load(Object sender, EventArgs e)
		{
			// Labels are filled before handlers are attached, but Load attaches them whether or
			// not SetLabels found an inspector.
			this.SetLabels();
			this.AddClickEventHandlertoChildControls();
		}

		/// <summary>
		/// Called when [resize].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void StatusPane_Resize(Object sender, EventArgs e)
		{
			// Each resize recomputes which pairs fit the new Width, through AddToStep.
			this.SetLabels();
		}

		#endregion public methods

		#region ISupportLocalization implementation

		/// <summary>
		/// Localizes and sets accessible names of all containing controls.
		/// </summary>
		public void LocalizeAndSetAccessible()
		{
			// The pane itself gets a translated accessible name, and each caption label gets
			// translated text; the value buttons get theirs in SetLabels.
			this.SetTranslatedAccessibleName("Pane_Email_Status");

			// These captions are set only once, from the constructor, so a language change
			// requires another call to this method.
			this.lblLinkType.SetTranslatedText("lbl_status_linktype");
			this.lblLinkFormat.SetTranslatedText("lbl_status_linkformat");
			this.lblValidTill.SetTranslatedText("lbl_status_validtill");
			this.lblReminder.SetTranslatedText("lbl_status_reminder");
			this.lblDataroom.SetTranslatedText("lbl_status_dataroom");
			this.lblAssociatedItems.SetTranslatedText("lbl_status_associateditems");
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is only disposed when it was created; the base class then disposes the
			// child controls.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusPane));
			this.flowStatus = new FlowLayoutPanel();
			this.lblLinkType = new Label();
			this.lblLinkTypeValue = new Button();
			this.lblLinkFormat = new Label();
			this.lblFormatValue = new Button();
			this.lblValidTill = new Label();
			this.lblValidTillValue = new Button();
			this.lblReminder = new Label();
			this.lblReminderValue = new Button();
			this.lblDataroom = new Label();
			this.lblDataroomValue = new Button();
			this.lblAssociatedItems = new Label();
			this.lblAssociatedItemsValue = new Button();
			this.flowStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowStatus
			// 
			this.flowStatus.AutoSize = true;
			this.flowStatus.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowStatus.Controls.Add(this.lblLinkType);
			this.flowStatus.Controls.Add(this.lblLinkTypeValue);
			this.flowStatus.Controls.Add(this.lblLinkFormat);
			this.flowStatus.Controls.Add(this.lblFormatValue);
			this.flowStatus.Controls.Add(this.lblValidTill);
			this.flowStatus.Controls.Add(this.lblValidTillValue);
			this.flowStatus.Controls.Add(this.lblReminder);
			this.flowStatus.Controls.Add(this.lblReminderValue);
			this.flowStatus.Controls.Add(this.lblDataroom);
			this.flowStatus.Controls.Add(this.lblDataroomValue);
			this.flowStatus.Controls.Add(this.lblAssociatedItems);
			this.flowStatus.Controls.Add(this.lblAssociatedItemsValue);
			this.flowStatus.Dock = DockStyle.Bottom;
			this.flowStatus.Location = new Point(0, 19);
			this.flowStatus.Name = "flowStatus";
			this.flowStatus.Size = new Size(1075, 31);
			this.flowStatus.TabIndex = 0;
			// 
			// lblLinkType
			// 
			this.lblLinkType.Anchor = AnchorStyles.None;
			this.lblLinkType.AutoSize = true;
			this.lblLinkType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblLinkType.Location = new Point(3, 9);
			this.lblLinkType.Name = "lblLinkType";
			this.lblLinkType.Size = new Size(39, 13);
			this.lblLinkType.TabIndex = 0;
			this.lblLinkType.Text = "Type:";
			this.lblLinkType.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblLinkTypeValue
			// 
			this.lblLinkTypeValue.Anchor = AnchorStyles.None;
			this.lblLinkTypeValue.AutoSize = true;
			this.lblLinkTypeValue.FlatAppearance.BorderColor = Color.White;
			this.lblLinkTypeValue.FlatStyle = FlatStyle.Flat;
			this.lblLinkTypeValue.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.lblLinkTypeValue.Image = ((Image)(resources.GetObject("lblLinkTypeValue.Image")));
			this.lblLinkTypeValue.ImageAlign = ContentAlignment.MiddleLeft;
			this.lblLinkTypeValue.Location = new Point(48, 3);
			this.lblLinkTypeValue.Name = "lblLinkTypeValue";
			this.lblLinkTypeValue.Size = new Size(74, 25);
			this.lblLinkTypeValue.TabIndex = 1;
			this.lblLinkTypeValue.Text = "link type";
			this.lblLinkTypeValue.TextAlign = ContentAlignment.MiddleLeft;
			this.lblLinkTypeValue.TextImageRelation = TextImageRelation.ImageBeforeText;
			// 
			// lblLinkFormat
			// 
			this.lblLinkFormat.Anchor = AnchorStyles.None;
			this.lblLinkFormat.AutoSize = true;
			this.lblLinkFormat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblLinkFormat.Location = new Point(128, 9);
			this.lblLinkFormat.Name = "lblLinkFormat";
			this.lblLinkFormat.Size = new Size(49, 13);
			this.lblLinkFormat.TabIndex = 4;
			this.lblLinkFormat.Text = "Format:";
			this.lblLinkFormat.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblFormatValue
			// 
			this.lblFormatValue.Anchor = AnchorStyles.None;
			this.lblFormatValue.AutoSize = true;
			this.lblFormatValue.FlatAppearance.BorderColor = Color.White;
			this.lblFormatValue.FlatStyle = FlatStyle.Flat;
			this.lblFormatValue.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.lblFormatValue.Image = ((Image)(resources.GetObject("lblFormatValue.Image")));
			this.lblFormatValue.ImageAlign = ContentAlignment.MiddleLeft;
			this.lblFormatValue.Location = new Point(183, 3);
			this.lblFormatValue.Name = "lblFormatValue";
			this.lblFormatValue.Size = new Size(64, 25);
			this.lblFormatValue.TabIndex = 5;
			this.lblFormatValue.Text = "format";
			this.lblFormatValue.TextAlign = ContentAlignment.MiddleLeft;
			this.lblFormatValue.TextImageRelation = TextImageRelation.ImageBeforeText;
			// 
			// lblValidTill
			// 
			this.lblValidTill.Anchor = AnchorStyles.None;
			this.lblValidTill.AutoSize = true;
			this.lblValidTill.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblValidTill.Location = new Point(253, 9);
			this.lblValidTill.Name = "lblValidTill";
			this.lblValidTill.Size = new Size(56, 13);
			this.lblValidTill.TabIndex = 2;
			this.lblValidTill.Text = "Valid till:";
			this.lblValidTill.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblValidTillValue
			// 
			this.lblValidTillValue.Anchor = AnchorStyles.None;
			this.lblValidTillValue.AutoSize = true;
			this.lblValidTillValue.FlatAppearance.BorderColor = Color.White;
			this.lblValidTillValue.FlatStyle = FlatStyle.Flat;
			this.lblValidTillValue.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.lblValidTillValue.ImageAlign = ContentAlignment.MiddleLeft;
			this.lblValidTillValue.Location = new Point(315, 3);
			this.lblValidTillValue.Name = "lblValidTillValue";
			this.lblValidTillValue.Size = new Size(73, 25);
			this.lblValidTillValue.TabIndex = 3;
			this.lblValidTillValue.Text = "08.07.1979";
			this.lblValidTillValue.TextAlign = ContentAlignment.MiddleLeft;
			this.lblValidTillValue.TextImageRelation = TextImageRelation.ImageBeforeText;
			// 
			// lblReminder
			// 
			this.lblReminder.Anchor = AnchorStyles.None;
			this.lblReminder.AutoSize = true;
			this.lblReminder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblReminder.Location = new Point(394, 9);
			this.lblReminder.Name = "lblReminder";
			this.lblReminder.Size = new Size(64, 13);
			this.lblReminder.TabIndex = 6;
			this.lblReminder.Text = "Reminder:";
			this.lblReminder.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblReminderValue
			// 
			this.lblReminderValue.Anchor = AnchorStyles.None;
			this.lblReminderValue.AutoSize = true;
			this.lblReminderValue.FlatAppearance.BorderColor = Color.White;
			this.lblReminderValue.FlatStyle = FlatStyle.Flat;
			this.lblReminderValue.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.lblReminderValue.ImageAlign = ContentAlignment.MiddleLeft;
			this.lblReminderValue.Location = new Point(464, 3);
			this.lblReminderValue.Name = "lblReminderValue";
			this.lblReminderValue.Size = new Size(59, 25);
			this.lblReminderValue.TabIndex = 7;
			this.lblReminderValue.Text = "reminder";
			this.lblReminderValue.TextAlign = ContentAlignment.MiddleLeft;
			this.lblReminderValue.TextImageRelation = TextImageRelation.ImageBeforeText;
			// 
			// lblDataroom
			// 
			this.lblDataroom.Anchor = AnchorStyles.None;
			this.lblDataroom.AutoSize = true;
			this.lblDataroom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblDataroom.Location = new Point(529, 9);
			this.lblDataroom.Name = "lblDataroom";
			this.lblDataroom.Size = new Size(65, 13);
			this.lblDataroom.TabIndex = 8;
			this.lblDataroom.Text = "Dataroom:";
			this.lblDataroom.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblDataroomValue
			// 
			this.lblDataroomValue.Anchor = AnchorStyles.None;
			this.lblDataroomValue.AutoSize = true;
			this.lblDataroomValue.FlatAppearance.BorderColor = Color.White;
			this.lblDataroomValue.FlatStyle = FlatStyle.Flat;
			this.lblDataroomValue.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.lblDataroomValue.ImageAlign = ContentAlignment.MiddleLeft;
			this.lblDataroomValue.Location = new Point(600, 3);
			this.lblDataroomValue.Name = "lblDataroomValue";
			this.lblDataroomValue.Size = new Size(63, 25);
			this.lblDataroomValue.TabIndex = 9;
			this.lblDataroomValue.Text = "dataroom";
			this.lblDataroomValue.TextAlign = ContentAlignment.MiddleLeft;
			this.lblDataroomValue.TextImageRelation = TextImageRelation.ImageBeforeText;
			// 
			// lblAssociatedItems
			// 
			this.lblAssociatedItems.Anchor = AnchorStyles.None;
			this.lblAssociatedItems.AutoSize = true;
			this.lblAssociatedItems.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblAssociatedItems.Location = new Point(669, 9);
			this.lblAssociatedItems.Name = "lblAssociatedItems";
			this.lblAssociatedItems.Size = new Size(107, 13);
			this.lblAssociatedItems.TabIndex = 10;
			this.lblAssociatedItems.Text = "Associated Items:";
			this.lblAssociatedItems.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblAssociatedItemsValue
			// 
			this.lblAssociatedItemsValue.Anchor = AnchorStyles.None;
			this.lblAssociatedItemsValue.AutoSize = true;
			this.lblAssociatedItemsValue.FlatAppearance.BorderColor = Color.White;
			this.lblAssociatedItemsValue.FlatStyle = FlatStyle.Flat;
			this.lblAssociatedItemsValue.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.lblAssociatedItemsValue.ImageAlign = ContentAlignment.MiddleLeft;
			this.lblAssociatedItemsValue.Location = new Point(782, 3);
			this.lblAssociatedItemsValue.Name = "lblAssociatedItemsValue";
			this.lblAssociatedItemsValue.Size = new Size(43, 25);
			this.lblAssociatedItemsValue.TabIndex = 11;
			this.lblAssociatedItemsValue.Text = "items";
			this.lblAssociatedItemsValue.TextAlign = ContentAlignment.MiddleLeft;
			this.lblAssociatedItemsValue.TextImageRelation = TextImageRelation.ImageBeforeText;
			// 
			// StatusPane
			// 
			this.AccessibleRole = AccessibleRole.TitleBar;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.Controls.Add(this.flowStatus);
			this.DoubleBuffered = true;
			this.Name = "StatusPane";
			this.Size = new Size(1075, 50);
			this.Load += new EventHandler(this.StatusPane_Load);
			this.Resize += new EventHandler(this.StatusPane_Resize);
			this.flowStatus.ResumeLayout(false);
			this.flowStatus.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
