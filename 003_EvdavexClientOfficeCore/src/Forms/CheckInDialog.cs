using System.Windows.Forms;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Forms.ReturnValues;

namespace Evdavex.Client.Office.Core.Forms
{
    /// <summary>
    /// Asks for the check-in comment and whether the check-in creates a new version.
    /// </summary>
    public class CheckInDialog : InputDialogBase, ICheckInDialog
    {
        private readonly TextBox txtDescription = new TextBox { Name = "txtDescription", Multiline = true, Height = 60 };
        /// <summary>
        /// A new version is created unless the user unchecks this.
        /// </summary>
        private readonly CheckBox chkCreateNewVersion = new CheckBox { Name = "chkCreateNewVersion", Checked = true, AutoSize = true };

        public CheckInDialog()
            : base("Dialog_CheckIn")
        {
            AddRow("Lbl_Description", txtDescription);
            AddRow("Lbl_CreateNewVersion", chkCreateNewVersion);
        }

        public new CheckInDialogReturnValue ShowDialog(IWin32Window parentWindow)
        {
            // A value comes back on Cancel too, holding the text and check box as entered. Only
            // its first argument tells whether to check in.
            var checkIn = base.ShowDialog(parentWindow) == DialogResult.OK;
            return new CheckInDialogReturnValue(checkIn, txtDescription.Text, chkCreateNewVersion.Checked);
        }
    }
}
