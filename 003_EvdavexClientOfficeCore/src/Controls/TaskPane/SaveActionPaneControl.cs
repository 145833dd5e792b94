/*
 * Runs the save task pane: on the main action it checks that a folder is selected and the file
 * name is valid, sets the name's extension to match the chosen format, and then raises
 * SaveRequested with the options. The name box, the PDF checkbox, the current location tag and the
 * error provider are shared between the click handler, the validation property and RefreshBrowser.
 * RefreshBrowser fills the name box from the active document before the user saves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using Evdavex.Client.Common;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Client.Tools.Extensions;
using Evdavex.Client.Tools.Helpers;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.DataContainer;
using LocalizableMessageBox = Evdavex.Client.Office.Core.Util.UserInteractionHelper;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Accessibility;

namespace Evdavex.Client.Office.Core.Controls.TaskPane
{
    /// <summary>
    /// Represents the save action pane.
    /// </summary>
    public class SaveActionPaneControl : ActionPaneControl
    {
        #region Events

        /// <summary>
        /// Raised only after a folder is selected and the name has passed validation and had its
        /// extension set. It is raised synchronously, before the browser refresh.
        /// </summary>
        public event EventHandler<DataLoadEventArgs<ISaveOptions>> SaveRequested;

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SaveActionPaneControl"/> class.
        /// </summary>
        /// <param name="applicationInfo">The application information.</param>
        public SaveActionPaneControl(IApplicationInfo applicationInfo)
            : base(applicationInfo)
        {
            // Creates the error provider that IsNameValid writes to, so it has to run before the
            // handler below can fire.
            InitializeComponent();

            btnMainAction.LocalizeButton("Btn_Save", "Tooltip_Save", toolTip);
            btnSearch.Visible = true;
            btnCreateFolder.Visible = true;
            pnlSaveOptions.Visible = true;

            // The guard, the validation, the extension change and the raise run in this order, so
            // subscribers only ever see a validated name that already has its final extension.
            this.MainAction += (sender, e) =>
                {
                    // A missing location or a non-folder item makes the click do nothing, and no
                    // warning is shown.
                    if (CurrentLocationTag == null || CurrentLocationTag.ItemType != ItemType.Folder)
                        return;

                    //Filename validation
#pragma warning disable 618
                    if (!IsNameValid)
                    {
                        var errorMessages = new List<string>();
                        Control errorControl = null;

                        // IsNameValid has just set or cleared this error, so a failed check leaves
                        // text here and the name box gets focus.
                        if (string.IsNullOrEmpty(errorProvider.GetError(txtName)) == false)
                        {
                            errorMessages.Add(errorProvider.GetError(txtName));
                            errorControl = txtName;
                        }

                        LocalizableMessageBox.Instance.NotifyWarning(new WindowWrapper(this), "MsgText_ValidFilenameRequired", null, true);

                        //Focus first error control
                        if (errorControl != null)
                            errorControl.Focus();

                        return;
                    }

                    //Make sure we have the right ending, if of course the control has text at all
                    string extension = Path.GetExtension(txtName.Text);

                    // PDF example: "report.docx" becomes "report.pdf" and "report" becomes
                    // "report.pdf". The match is case-sensitive, so "report.PDF" is also rewritten
                    // to "report.pdf".
                    if (chkSaveAsPDF.Checked)
                    {
                        if (string.IsNullOrWhiteSpace(extension) == false)
                        {
                            if (extension != ".pdf")
                                txtName.Text = txtName.Text.Replace(extension, ".pdf");
                        }
                        else
                        {
                            txtName.Text += ".pdf";
                        }
#pragma warning restore 618
                    }
                    else
                    {
                        //Handle n-extension case
                        if (string.IsNullOrWhiteSpace(extension) == false)
                        {
                            // An extension missing from AllowedExtensions is swapped for its first
                            // entry, which is also appended when there is no extension at all. If
                            // that first entry were ".docx", "notes.txt" would become
                            // "notes.docx".
                            if (!AllowedExtensions.Contains(extension))
                                txtName.Text = txtName.Text.Replace(extension, AllowedExtensions.First());
                        }
                        else
                        {
                            txtName.Text += AllowedExtensions.First();
                        }
                    }

                    //Start process
                    if (SaveRequested != null)
                    {
                        // The three false arguments are fixed here. The save format follows the
                        // checkbox, and the name is the normalized text.
                        SaveRequested(this, new DataLoadEventArgs<ISaveOptions>()
                        {
                            Data = new SaveOptions(CurrentLocationTag,
                                                   chkSaveAsPDF.Checked ? SaveAs.PDF : SaveAs.AsIs,
                                                   txtName.Text,
                                                   false,
                                                   false,
                                                   false)
                        });
                    }
                    // Runs even when no handler is attached to SaveRequested.
                    dataroomBrowser.RefreshBrowser();
                };

            // The accessible name is set once now and again every time the save button gets focus.
            CheckSetAccessibleNameForSaveButton();
            btnMainAction.Enter += (sender, e) => { CheckSetAccessibleNameForSaveButton(); };
        }

        /// <summary>
        /// Reading this has a side effect: it sets or clears the error on the name box. A name
        /// fails when it is blank or whitespace, or when StringUtil.GetValidFilename with a 255
        /// limit would change it.
        /// </summary>
        private bool IsNameValid
        {
            get
            {
#pragma warning disable 618
                if (string.IsNullOrWhiteSpace(txtName.Text))
                {
                    errorProvider.SetError(txtName, DesignTime.TranslationService.Translate("MsgText_ValidFilenameRequired"));
                    return false;
                }
                if (txtName.Text != StringUtil.GetValidFilename(txtName.Text, 255))
                {
                    errorProvider.SetError(txtName, DesignTime.TranslationService.Translate("MsgText_ValidFilenameRequired"));
                    return false;
                }
                errorProvider.SetError(txtName, null);
#pragma warning restore 618
                return true;
            }
        }

        /// <summary>
        /// ReadOnly only blocks typing. The click handler can still rewrite the name's extension in
        /// code.
        /// </summary>
        public bool SaveNameReadOnly
        {
            get { return this.txtName.ReadOnly; }
            set { this.txtName.ReadOnly = value; }
        }

        /// <summary>
        /// Uses the active document's own extension when it has one and otherwise the application's
        /// default. Both the name and that extension are passed to SetName.
        /// </summary>
        public override void RefreshBrowser(IRecent lastLocation)
        {
            base.RefreshBrowser(lastLocation);

            string name = DesignTime.ApplicationHelperService.ActiveDocumentName();
#pragma warning disable 618
            string extension = Path.GetExtension(name);
            if (string.IsNullOrWhiteSpace(extension))
            {
                extension = DesignTime.ApplicationHelperService.DefaultFileExtension();
            }

            SetName(DesignTime.ApplicationHelperService.ActiveDocumentName(), extension);
#pragma warning restore 618
        }

        /// <summary>
        /// Keeps the save button's enabled state in step with the location buttons.
        /// </summary>
        protected override void SetLocationButtonsEnabled(bool enabled)
        {
            base.SetLocationButtonsEnabled(enabled);
            btnMainAction.SetEnabled(enabled);
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Disposing the container also disposes the error provider it was created with.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // SaveActionPaneControl
            // 
            this.Name = "SaveActionPaneControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the name validation error next to the name box and never blinks.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
    #endregion
    }
}
