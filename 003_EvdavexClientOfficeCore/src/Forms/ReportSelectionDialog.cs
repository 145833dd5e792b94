/*
 * Lets the user pick a dataroom, lists that dataroom's reports in a drop-down, and runs the chosen
 * report, handing the result to WriteReport subscribers. Choosing a dataroom stores the server and
 * dataroom from the selector's tag. A background worker then fetches the report list, and its
 * completion handler fills the combo box and enables the report controls. Both later steps use the
 * stored server and dataroom, so a report can only be requested after a dataroom is chosen and its
 * list has loaded. Errors returned by either server call are shown to the user as a notice.
 */
namespace Evdavex.Client.Office.Core.Forms
{
    using Accessibility;
    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Accessibility;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using Evdavex.Client.Office.Core.Service;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Wrappers;
    using SydaRel.EvdavexServices;
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    public class ReportSelectionDialog : Form
    {
        /// <summary>
        /// Set together with _server when a dataroom is chosen. Its ID is used both to fetch the
        /// report list and to build the execution request.
        /// </summary>
        private Dataroom _selectedDataroom;

        private Evdavex.Client.Common.Service.IServer _server;

        private readonly IApplicationInfo _applicationInfo;

        private readonly IAccessibilityService _accessibilityService;

        /// <summary>
        /// Backing delegate for WriteReport; null while no handler is attached.
        /// </summary>
        private Action<IWin32Window, ReportExecutionResponse> _writeReport;

        private IContainer components;

        private EvdavexButton btnGetDataroom;

        private EvdavexComboBox cbxReports;

        private EvdavexButton btnGetReport;

        public ReportSelectionDialog(IApplicationInfo applicationInfo)
        {
            this._applicationInfo = applicationInfo;

            this.InitializeComponent();
            this._accessibilityService = DependencyContainer.Instance.GetInstance<IAccessibilityService>();
            this.SetTitle("ReportSelectorDialogTitle");
        }

        public event Action<IWin32Window, ReportExecutionResponse> WriteReport
        {
            // Adds the handler without a lock. The combined delegate is stored only if the field
            // still holds the value read at the start; otherwise the loop retries with the newer
            // value, so concurrent subscribers don't overwrite each other.
            add
            {
                Action<IWin32Window, ReportExecutionResponse> action2,
                    action = this._writeReport;

                do
                {
                    action2 = action;

                    var action3 = (Action<IWin32Window, ReportExecutionResponse>) Delegate.Combine(
                        action2,
                        value);

                    action = Interlocked.CompareExchange(
                        ref this._writeReport,
                        action3,
                        action2);
                } while (action != action2);
            }
            // Removes the handler with the same compare-and-retry loop as add. Removing a handler
            // that isn't attached leaves the list unchanged.
            remove
            {
                Action<IWin32Window, ReportExecutionResponse> action2,
                    action = this._writeReport;

                do
                {
                    action2 = action;

                    var action3 = (Action<IWin32Window, ReportExecutionResponse>) Delegate.Remove(
                        action2,
                        value);

                    action = Interlocked.CompareExchange(
                        ref this._writeReport,
                        action3,
                        action2);
                } while (action != action2);
            }
        }

        /// <summary>
        /// Runs when the background load finishes, and receives in e.Result the ServerRequestResult
        /// that LoadReports stored.
        /// </summary>
        private void OnReportsLoaded(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            var serverRequestResult = (ServerRequestResult<ReportCollection>) e.Result;

            // On failure the combo box and Get Report button stay disabled, as
            // OnSelectDataroomClick left them.
            if(serverRequestResult.Result != Common.ServerOperations.Enums.RequestResultCode.Success)
            {
                UserInteractionHelper.Instance.NotifyError(
                    new WindowWrapper(this),
                    serverRequestResult.Error.Message,
                    null,
                    false);

                return;
            }

            var dataSource = serverRequestResult.Data.DataSource;

            // Each entry shows the report name and keeps the Report object as its tag, which
            // OnGetReportClick reads back.
            foreach(var report in dataSource)
            {
                cbxReports.Items.Add(
                    new ComboBoxItem(
                        report.ReportName,
                        report));
            }

            // An empty list leaves the controls disabled, so no report can be requested.
            if(cbxReports.Items.Count == 0)
            {
                return;
            }

            cbxReports.SelectedIndex = 0;
            cbxReports.Enabled = true;
            btnGetReport.Enabled = true;
        }

        private void LoadReports(
            object sender,
            DoWorkEventArgs e)
        {
            // Runs on the worker thread. The whole server response is passed through e.Result to
            // OnReportsLoaded.
            e.Result = this._server.GetReportsByDataroom(this._selectedDataroom.ID);
        }

        private void OnSelectDataroomClick(
            object sender,
            EventArgs e)
        {
            // Clearing and disabling happen before the selector opens. If the user cancels it, the
            // previous list is gone and nothing can be requested until another dataroom is picked.
            cbxReports.Items.Clear();
            cbxReports.Enabled = false;
            btnGetReport.Enabled = false;

            using(var dataroomSelectorForm = new DataroomSelectorForm(
                this._applicationInfo))
            {
                if(dataroomSelectorForm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                var tag = dataroomSelectorForm.SelectedItem.GetTag();

                // Both values are kept for OnGetReportClick, which reads them when it builds the
                // request.
                this._server = tag.Server;
                this._selectedDataroom = tag.Dataroom;

                using(var backgroundWorker = new BackgroundWorker())
                {
                    backgroundWorker.DoWork += this.LoadReports;
                    backgroundWorker.RunWorkerCompleted += this.OnReportsLoaded;
                    backgroundWorker.RunWorkerAsync();
                }
            }
        }

        private void OnGetReportClick(
            object sender,
            EventArgs e)
        {
            // The button is enabled only after OnReportsLoaded has added at least one entry and
            // selected index 0.
            var selectedReport =
                (Report) ((ComboBoxItem) cbxReports.SelectedItem).Tag;

            // Asks for every row, starting at index 0 with a row cap of int.MaxValue.
            var job = new ReportExecutionRequest
                          {
                              StartRowIndex = 0,
                              MaximumRowCount = int.MaxValue,
                              ReportName = selectedReport.ReportName,
                              DataroomID = this._selectedDataroom.ID
                          };

            var executionResponse = this._server.ExecuteReport(
                job);

            if(executionResponse.Result != Common.ServerOperations.Enums.RequestResultCode.Success)
            {
                UserInteractionHelper.Instance.NotifyError(
                    new WindowWrapper(this),
                    executionResponse.Error.Message,
                    null,
                    false);

                return;
            }

            // With no subscribers, a successful result is discarded.
            if(this._writeReport != null)
            {
                this._writeReport(
                    this,
                    executionResponse.Data);
            }
        }

        private void OnReportsTextChanged(object sender, EventArgs e)
        {
            (sender as EvdavexComboBox).AccessibleName = this.btnGetReport.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing
               && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both the combo box and the Get Report button start disabled. Get Report is the accept
        /// button, so Enter triggers it once it is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(
                typeof(ReportSelectionDialog));

            this.btnGetDataroom = new EvdavexButton();
            this.cbxReports = new EvdavexComboBox();
            this.btnGetReport = new EvdavexButton();

            this.SuspendLayout();

            this.btnGetDataroom.Location = new System.Drawing.Point(
                144,
                23);

            this.btnGetDataroom.Name = "button1";
            this.btnGetDataroom.Size = new System.Drawing.Size(
                198,
                23);

            this.btnGetDataroom.TabIndex = 1;
            this.btnGetDataroom.Text = "Select Dataroom";
            this.btnGetDataroom.TextKeyAccessibleName = "";
            this.btnGetDataroom.TextKeyName = "";
            this.btnGetDataroom.UseVisualStyleBackColor = true;

            this.btnGetDataroom.Click += this
                .OnSelectDataroomClick;

            this.cbxReports.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxReports.Enabled = false;
            this.cbxReports.FormattingEnabled = true;

            this.cbxReports.Location = new System.Drawing.Point(
                35,
                81);

            this.cbxReports.Name = "comboBox1";

            this.cbxReports.Size = new System.Drawing.Size(
                270,
                21);

            this.cbxReports.TabIndex = 2;

            this.cbxReports.TextChanged += this
                .OnReportsTextChanged;

            this.btnGetReport.Enabled = false;

            this.btnGetReport.Location = new System.Drawing.Point(
                339,
                81);

            this.btnGetReport.Name = "button2";
            this.btnGetReport.Size = new System.Drawing.Size(
                75,
                23);

            this.btnGetReport.TabIndex = 0;
            this.btnGetReport.Text = "Get Report";
            this.btnGetReport.TextKeyAccessibleName = "";
            this.btnGetReport.TextKeyName = "";
            this.btnGetReport.UseVisualStyleBackColor = true;

            this.btnGetReport.Click += this
                .OnGetReportClick;

            this.AcceptButton = this.btnGetReport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(
                6F,
                13F);

            this.AutoScaleMode = AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(
                513,
                154);

            this.Controls.Add(this.btnGetReport);
            this.Controls.Add(this.cbxReports);
            this.Controls.Add(this.btnGetDataroom);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "ReportSelectionDialog";
            this.Text = "ReportSelectionDialog";

            this.ResumeLayout(false);
        }
    }
}
