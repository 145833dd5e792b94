/*
 * Builds a one-column form for a new dataroom task and creates the task on the server when the
 * button is clicked. SetUp must run first: without a server and a positive item id, the click does
 * nothing. A background worker looks up the document's dataroom and creates the task in that
 * dataroom's root task folder. The completion handler switches back to the UI thread to show
 * either a success text or the error. WidthChanged passes resizes on to the host.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Tools.Extensions;

namespace Evdavex.Client.Office.Core.Controls.TaskPane
{
    /// <summary>
    /// Task pane that creates a dataroom task for the open document: name, description, optional
    /// due date and the e-mail addresses of the contributors (separated by ';' or ',').
    /// </summary>
    public class CreateTaskPaneControl : UserControl
    {
        private readonly IApplicationInfo _applicationInfo;
        private readonly Label lblDocument = new Label { AutoSize = true, Name = "lblDocument" };
        private readonly TextBox txtName = new TextBox { Name = "txtName", Dock = DockStyle.Fill };
        private readonly TextBox txtDescription = new TextBox { Name = "txtDescription", Dock = DockStyle.Fill, Multiline = true, Height = 60 };
        /// <summary>
        /// With the check box unticked there is no due date; the click handler sends null until the
        /// user ticks it.
        /// </summary>
        private readonly DateTimePicker dtpDueDate = new DateTimePicker { Name = "dtpDueDate", ShowCheckBox = true, Checked = false };
        private readonly TextBox txtContributors = new TextBox { Name = "txtContributors", Dock = DockStyle.Fill };
        private readonly Button btnCreate = new Button { Name = "btnCreate", AutoSize = true };
        private readonly Label lblResult = new Label { AutoSize = true, Name = "lblResult" };
        private IServer _server;
        /// <summary>
        /// -1 means no document has been set; the click handler rejects any id of zero or below.
        /// </summary>
        private int _itemId = -1;

        public CreateTaskPaneControl(IApplicationInfo applicationInfo)
        {
            _applicationInfo = applicationInfo;

            var table = new TableLayoutPanel { ColumnCount = 1, Dock = DockStyle.Top, AutoSize = true, Name = "tblTask" };
            table.Controls.Add(lblDocument);
            AddRow(table, "Lbl_Name", txtName);
            AddRow(table, "Lbl_Description", txtDescription);
            AddRow(table, "Lbl_DueDate", dtpDueDate);
            AddRow(table, "Lbl_Contributors", txtContributors);
            table.Controls.Add(btnCreate);
            table.Controls.Add(lblResult);
            btnCreate.SetTranslatedText("Btn_CreateTask");
            Controls.Add(table);
            Name = "CreateTaskPaneControl";

            btnCreate.Click += BtnCreate_Click;
            // A width of zero is not passed on to WidthChanged.
            SizeChanged += (sender, e) =>
            {
                if (WidthChanged != null && Width > 0)
                    WidthChanged(this, Width);
            };
        }

        public event EventHandler<int> WidthChanged;

        /// <summary>
        /// Sets the server and the document the new task belongs to, and clears the form.
        /// </summary>
        public void SetUp(IServer server, int itemId)
        {
            _server = server;
            _itemId = itemId;
            txtName.Text = string.Empty;
            txtDescription.Text = string.Empty;
            txtContributors.Text = string.Empty;
            dtpDueDate.Checked = false;
            lblResult.Text = string.Empty;
            btnCreate.Enabled = true;
        }

        public void SetLinkedDocument(string documentName)
        {
            lblDocument.Text = documentName;
        }

        private void BtnCreate_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is ignored without any message.
            if (_server == null || _itemId <= 0 || txtName.Text.Trim().Length == 0)
            {
                return;
            }

            // Every input is copied into locals on the UI thread. The worker then never touches
            // controls, and a SetUp call during the request cannot change what gets sent.
            var server = _server;
            var itemId = _itemId;
            var name = txtName.Text.Trim();
            var description = txtDescription.Text;
            DateTime? dueDate = dtpDueDate.Checked ? dtpDueDate.Value : (DateTime?)null;
            // Example: "a; ,b" yields "a" and "b", because empty and whitespace-only pieces are
            // dropped.
            var contributors = txtContributors.Text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).Where(c => c.Length > 0).ToArray();

            // Disabled so a second click cannot start another request while one is running. The
            // completion handler enables the button again whatever the outcome.
            btnCreate.Enabled = false;
            var worker = new BackgroundWorker();
            worker.DoWork += (s, args) =>
            {
                // A task lives in the task folder of the document's dataroom, not under the document.
                var dataroom = server.GetDataroom(server.GetItem(itemId).Data.DataroomID).Data;
                args.Result = server.CreateTask(dataroom.RootTaskFolderID, name, description, dueDate, contributors);
            };
            worker.RunWorkerCompleted += (s, args) => this.UIThread(() =>
            {
                // If DoWork threw, args.Error is set and reading args.Result would throw, so Error
                // is checked first.
                var result = args.Error == null ? args.Result as IServerRequestResult<SydaRel.EvdavexServices.Task> : null;
                btnCreate.Enabled = true;
                if (result != null && result.Result == RequestResultCode.Success)
                {
                    lblResult.SetTranslatedText("MsgText_TaskCreated");
                    // Only the text fields are cleared after success; the due date and the linked
                    // document label stay as they were.
                    txtName.Text = string.Empty;
                    txtDescription.Text = string.Empty;
                    txtContributors.Text = string.Empty;
                }
                else
                {
                    // Shows the server's error message if there is one, otherwise the exception's
                    // message, otherwise nothing.
                    lblResult.Text = result != null && result.Error != null ? result.Error.Message : (args.Error != null ? args.Error.Message : string.Empty);
                }
            });
            worker.RunWorkerAsync();
        }

        private static void AddRow(TableLayoutPanel table, string labelKey, Control value)
        {
            var label = new Label { AutoSize = true };
            label.SetTranslatedText(labelKey);
            table.Controls.Add(label);
            table.Controls.Add(value);
        }
    }
}
