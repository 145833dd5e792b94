/*
 * Progress window for the helper jobs: fixed size, no icon, with one method to set the progress
 * bar and one to set the status text.
 */
using System.Windows;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Client.Office.Helper.Util;

namespace Evdavex.Client.Office.Helper
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
            WindowResizeMode = ResizeMode.NoResize;
            WindowIconVisible = false;
        }

        public void SetProgress(int progress)
        {
            pbUpdateSearch.Value = progress;
        }

        public void SetActionLabel(string msg)
        {
            // Skips the update when the text block has not been created.
            if (tbAction != null) tbAction.Text = msg;
        }
    }
}
