using System.Windows.Forms;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Forms.ReturnValues;
using SydaRel.EvdavexServices;

namespace Evdavex.Client.Office.Core.Forms
{
    /// <summary>
    /// Asks for the new name of a dataroom item. A document keeps its extension when the user
    /// types a name without one.
    /// </summary>
    public class RenameItemDialog : InputDialogBase, IRenameItemDialog
    {
        private readonly TextBox txtName = new TextBox { Name = "txtName" };
        private string _extension = string.Empty;

        public RenameItemDialog()
            : base("Dialog_RenameItem")
        {
            AddRow("Lbl_Name", txtName);
        }

        public RenameItemDialogReturnValue ShowDialog(IWin32Window parentWindow, string name, ItemType itemType)
        {
            _extension = itemType == ItemType.Folder ? string.Empty : System.IO.Path.GetExtension(name);
            txtName.Text = name;
            if (base.ShowDialog(parentWindow) != DialogResult.OK)
            {
                return new RenameItemDialogReturnValue(false, name);
            }

            var newName = txtName.Text.Trim();
            if (!System.IO.Path.HasExtension(newName))
            {
                newName += _extension;
            }

            // An unchanged name is no rename.
            return new RenameItemDialogReturnValue(newName != name, newName);
        }

        protected override bool IsInputValid()
        {
            return txtName.Text.Trim().Length > 0 && txtName.Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
        }
    }
}
