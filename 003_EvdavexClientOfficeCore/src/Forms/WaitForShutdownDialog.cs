namespace Evdavex.Client.Office.Core.Forms
{
    using Evdavex.Client.Common.Service.Operations;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Common.Controls;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Evdavex.Client.Office.Core.Translations;

    /// <summary>
    /// Represents the dialog being shown while the application is being shutdowned.
    /// </summary>
    public partial class WaitForShutdownDialog : Form, ISupportLocalization
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WaitForShutdownDialog" /> class.
        /// </summary>
        public WaitForShutdownDialog()
        {
            this.InitializeComponent();
            this.LocalizeAndSetAccessible();

            // The wait starts once the dialog is shown, so the form has a handle when Close runs.
            this.Shown += (sender, e) =>
            {
                var t = new Task(WaitOperationManagerIsIdle);
                t.Start();
            };
        }

        private void WaitOperationManagerIsIdle()
        {
            var operationManager = DependencyContainer.Instance.GetInstance<IOperationManager>();
            // Polls every 100 ms with no timeout; the dialog stays open for as long as operations
            // are still running.
            while (operationManager.IsIdle() == false)
            {
                Thread.Sleep(100);
            }

            // The loop runs on a pool thread, so Close has to be marshalled onto the thread that
            // owns the form.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.Close));
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Localizes window controls and sets the current window controls
        /// accessible name respectively to the current culture.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            this.Text = DesignTime.TranslationService.Translate("Lbl_ProgressText");
            this.SetTranslatedAccessibleName("Lbl_ProgressText");
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
