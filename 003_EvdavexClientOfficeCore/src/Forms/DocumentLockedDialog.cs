using System.Windows.Forms;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Office.Core.Translations;

namespace Evdavex.Client.Office.Core.Forms
{
    /// <summary>
    /// Tells the user that another user has the document checked out. OK means "tell me when it
    /// is free" (true); Cancel keeps a local copy instead (false).
    /// </summary>
    public class DocumentLockedDialog : InputDialogBase, IDocumentLockedDialog
    {
        private readonly Label lblLocked = new Label { Name = "lblLocked", AutoSize = true, MaximumSize = new System.Drawing.Size(350, 0) };

        public DocumentLockedDialog()
            : base("Dialog_DocumentLockedTitle")
        {
            AddRow("Dialog_DocumentLockedMessage", lblLocked);
            AddRow("Lbl_DocumentLockedNotify", null);
        }

        public bool ShowDialog(IWin32Window parentWindow, string lockedUser)
        {
            lblLocked.Text = lockedUser ?? string.Empty;
            return base.ShowDialog(parentWindow) == DialogResult.OK;
        }
    }
}
