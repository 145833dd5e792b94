/*
 * Drives a status strip with a label and a progress bar on the add-in pane. Each public method
 * hands its control changes to the supplied UI-thread delegate. Inside that delegate it first
 * checks the flag given to the constructor and changes nothing when the flag is set. ShowProgress
 * reveals the strip with text and a block-style value, and StopProgress hides the strip and
 * empties the label and bar.
 */
namespace Evdavex.Client.Office.Core.Services
{
    using System;
    using System.Windows.Forms;
    using Evdavex.Client.Common.Services;

    public class ProgressPanelOnAddInPaneService : IProgressPanelOnAddInPaneService
    {
        #region Fields

        /// <summary>
        /// Receives every control update as a MethodInvoker; the caller that supplies it decides
        /// how and where it runs.
        /// </summary>
        readonly Action<MethodInvoker> _uiThread;
        /// <summary>
        /// Set once by the constructor; nothing in this class changes it afterwards.
        /// </summary>
        readonly bool _isDisposed;
        readonly StatusStrip _statusstripProgress;
        readonly ToolStripProgressBar _tspbProgress;
        readonly ToolStripLabel _lblStatus;

        #endregion

        #region Class Methods

        public ProgressPanelOnAddInPaneService(Action<MethodInvoker> uiThread, bool isDisposed, StatusStrip statusstripProgress,
           ToolStripProgressBar tspbProgress, ToolStripLabel lblStatus)
        {
            _uiThread = uiThread;
            _isDisposed = isDisposed;
            _statusstripProgress = statusstripProgress;
            _tspbProgress = tspbProgress;
            _lblStatus = lblStatus;
        }

        /// <summary>
        /// Shows the strip with the given text and percentage.
        /// </summary>
        public void ShowProgress(string text, int percentage)
        {
            this._uiThread(delegate
            {
                if (this._isDisposed)
                {
                    return;
                }
                this._statusstripProgress.Visible = true;
                this._lblStatus.Text = text;
                this._tspbProgress.Style = ProgressBarStyle.Blocks;
                // Negative percentages are raised to 0, so -5 shows an empty bar, while any other
                // value is passed to the bar unchanged.
                this._tspbProgress.Value = Math.Max(0, percentage);
                // Zero speed together with Blocks style leaves no marquee running while
                // the strip is shown.
                this._tspbProgress.MarqueeAnimationSpeed = 0;
            });
        }

        public void StopProgress()
        {
            this._uiThread(delegate
            {
                if (this._isDisposed)
                {
                    return;
                }
                this._statusstripProgress.Visible = false;
                // Clearing the text and zeroing the value means no stale message or fill remains
                // once the strip is hidden.
                this._lblStatus.Text = string.Empty;
                this._tspbProgress.Style = ProgressBarStyle.Blocks;
                this._tspbProgress.Value = 0;
                this._tspbProgress.MarqueeAnimationSpeed = 0;
            });
        }
        #endregion
    }
}
