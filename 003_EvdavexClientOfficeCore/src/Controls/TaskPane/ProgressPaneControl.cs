/*
 * Exposes a status label and a progress bar through simple properties, so the host can drive
 * progress without reaching into the child controls. HeightChanged reports resizes so the host can
 * size the pane.
 */
using System;
using System.Windows.Forms;

namespace Evdavex.Client.Office.Core.Controls.TaskPane
{
    /// <summary>
    /// Task pane showing the progress of a running save or upload: a status text above a progress bar.
    /// </summary>
    public class ProgressPaneControl : UserControl
    {
        private readonly Label lblStatus;
        private readonly ProgressBar progressBar;

        public ProgressPaneControl()
        {
            lblStatus = new Label { Dock = DockStyle.Top, Height = 40, Name = "lblStatus" };
            progressBar = new ProgressBar { Dock = DockStyle.Top, Height = 20, Name = "progressBar" };
            // Both controls dock to the top. The control added last docks first, so lblStatus ends
            // up above the bar.
            Controls.Add(progressBar);
            Controls.Add(lblStatus);
            Name = "ProgressPaneControl";
            SizeChanged += ProgressPaneControl_SizeChanged;
        }

        /// <summary>
        /// Raised with the new height when the user resizes the pane.
        /// </summary>
        public event EventHandler<int> HeightChanged;

        public string StatusText
        {
            get { return lblStatus.Text; }
            set { lblStatus.Text = value; }
        }

        public int Maximum
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        public int Value
        {
            get { return progressBar.Value; }
            // Clamped because ProgressBar.Value throws outside Minimum to Maximum. With Maximum
            // 100, a value of 130 shows 100 and -5 shows the minimum.
            set { progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value)); }
        }

        public ProgressBarStyle Style
        {
            get { return progressBar.Style; }
            set { progressBar.Style = value; }
        }

        private void ProgressPaneControl_SizeChanged(object sender, EventArgs e)
        {
            // A height of zero is not passed on to HeightChanged.
            if (HeightChanged != null && Height > 0)
                HeightChanged(this, Height);
        }
    }
}
