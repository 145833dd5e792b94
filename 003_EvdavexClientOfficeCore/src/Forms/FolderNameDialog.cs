using System.Windows.Forms;

namespace Evdavex.Client.Office.Core.Forms
{
    /// <summary>
    /// Asks for the name and the description of a new folder; the name must not be empty.
    /// </summary>
    public class FolderNameDialog : InputDialogBase
    {
        private readonly TextBox txtName = new TextBox { Name = "txtName" };
        private readonly TextBox txtDescription = new TextBox { Name = "txtDescription", Multiline = true, Height = 60 };

        public FolderNameDialog()
            : base("Dialog_CreateFolder")
        {
            AddRow("Lbl_Name", txtName);
            AddRow("Lbl_Description", txtDescription);
        }

        public string FolderName
        {
            get { return txtName.Text.Trim(); }
        }

        public string FolderDescription
        {
            get { return txtDescription.Text; }
        }

        protected override bool IsInputValid()
        {
            return FolderName.Length > 0;
        }
    }
}
