/*
 * Code-behind for a dialog whose constructor only loads its XAML layout.
 */
namespace Evdavex.Client.Office.Helper.View
{
    using System.Windows;

    public partial class PermissionRequestDialog
    {
        public PermissionRequestDialog()
        {
            InitializeComponent();
        }
    }
}
