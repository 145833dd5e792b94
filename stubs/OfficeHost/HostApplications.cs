// Stand-in for the application side of the Office host programs: the Application object of the Office stand-in that the
// add-in gets through GetHostItem (this is the service provider the runtime hands to ThisAddIn), the ribbon id and the
// window each one shows, and the user's commands (open, save, close documents; in Outlook: folders, items, new mail,
// an inspector window per displayed item). Each command calls the stand-in's methods, which raise the host events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Word = Microsoft.Office.Interop.Word;

namespace OfficeHost
{
    internal abstract class HostApplication : IServiceProvider
    {
        public abstract string Name { get; }

        public abstract object Application { get; }

        public abstract COMAddIns COMAddIns { get; }

        public abstract string RibbonId { get; }

        /// <summary>The main window's ribbon context and task pane window.</summary>
        public abstract object ActiveWindow { get; }

        public static HostApplication Create(string app)
        {
            switch (app)
            {
                case "excel": return new ExcelHost();
                case "word": return new WordHost();
                case "powerpoint": return new PowerPointHost();
                case "outlook": return new OutlookHost();
                default: throw new ArgumentException("unknown --app " + app);
            }
        }

        /// <summary>GetHostItem: the application object for its type.</summary>
        public object GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(Application) ? Application : null;
        }

        public abstract Control CreateView(MainWindow window, AddInRuntime runtime);

        public abstract void BuildMenu(ToolStripMenuItem file, MainWindow window);

        public abstract void RefreshView();

        public abstract void Open(string path);

        /// <summary>The application closes: its documents or windows close (raising their events).</summary>
        public abstract void Quit();
    }

    /// <summary>Excel, Word, PowerPoint: a list of the open documents; selecting one activates it.</summary>
    internal abstract class DocumentHost : HostApplication
    {
        private readonly ListBox list = new ListBox { IntegralHeight = false };
        private MainWindow window;

        protected abstract IEnumerable<KeyValuePair<string, bool>> Documents { get; }

        protected abstract string ActiveDocument { get; }

        protected abstract void SaveActive();

        protected abstract void CloseActive();

        public override Control CreateView(MainWindow mainWindow, AddInRuntime runtime)
        {
            window = mainWindow;
            list.SelectedIndexChanged += (s, e) =>
            {
                var selected = list.SelectedItem as string;
                if (selected != null && selected != ActiveDocument)
                    Command("activate " + selected, () => Open(selected));
            };
            return list;
        }

        public override void BuildMenu(ToolStripMenuItem file, MainWindow mainWindow)
        {
            file.DropDownItems.Add("&Open...", null, (s, e) =>
            {
                using (var dialog = new OpenFileDialog())
                    if (dialog.ShowDialog(mainWindow) == DialogResult.OK)
                        Command("open " + dialog.FileName, () => Open(dialog.FileName));
            });
            file.DropDownItems.Add("&Save", null, (s, e) => Command("save", SaveActive));
            file.DropDownItems.Add("&Close", null, (s, e) => Command("close", CloseActive));
        }

        public override void RefreshView()
        {
            var documents = Documents.ToList();
            list.BeginUpdate();
            list.Items.Clear();
            list.Items.AddRange(documents.Select(d => (object)d.Key).ToArray());
            list.SelectedItem = ActiveDocument;
            list.EndUpdate();
            var active = documents.FirstOrDefault(d => d.Key == ActiveDocument);
            window.Text = Name + " (Office stand-in)" + (active.Key == null ? "" : " - " + Path.GetFileName(active.Key) + (active.Value ? "" : " *"));
        }

        private void Command(string what, Action action)
        {
            window.Run(what, action);
            window.Changed();
        }
    }

    internal sealed class ExcelHost : DocumentHost
    {
        private readonly Excel.Application app = new Excel.Application();

        public override string Name => "Excel";
        public override object Application => app;
        public override COMAddIns COMAddIns => app.COMAddIns;
        public override string RibbonId => "Microsoft.Excel.Workbook";
        public override object ActiveWindow => app.ActiveWindow;
        protected override string ActiveDocument => app.ActiveWorkbook?.FullName;
        protected override IEnumerable<KeyValuePair<string, bool>> Documents =>
            app.Workbooks.Cast<Excel.Workbook>().Select(w => new KeyValuePair<string, bool>(w.FullName, w.Saved));

        public override void Open(string path) => app.Workbooks.Open(path);
        protected override void SaveActive() => app.ActiveWorkbook?.Save();
        protected override void CloseActive() => app.ActiveWorkbook?.Close(false);
        public override void Quit() => app.Quit();
    }

    internal sealed class WordHost : DocumentHost
    {
        private readonly Word.ApplicationClass app = new Word.ApplicationClass();

        public override string Name => "Word";
        public override object Application => app;
        public override COMAddIns COMAddIns => app.COMAddIns;
        public override string RibbonId => "Microsoft.Word.Document";
        public override object ActiveWindow => app.ActiveWindow;
        protected override string ActiveDocument => app.ActiveDocument?.FullName;
        protected override IEnumerable<KeyValuePair<string, bool>> Documents =>
            app.Documents.Cast<Word.Document>().Select(d => new KeyValuePair<string, bool>(d.FullName, d.Saved));

        public override void Open(string path)
        {
            object fileName = path;
            app.Documents.Open(ref fileName);
        }

        protected override void SaveActive() => app.ActiveDocument?.Save();

        protected override void CloseActive()
        {
            object saveChanges = false, missing = Type.Missing;
            app.ActiveDocument?.Close(ref saveChanges, ref missing, ref missing);
        }

        public override void Quit()
        {
            object saveChanges = false, missing = Type.Missing;
            app.Quit(ref saveChanges, ref missing, ref missing);
        }
    }

    internal sealed class PowerPointHost : DocumentHost
    {
        private readonly PowerPoint.Application app = new PowerPoint.Application();

        public override string Name => "PowerPoint";
        public override object Application => app;
        public override COMAddIns COMAddIns => app.COMAddIns;
        public override string RibbonId => "Microsoft.PowerPoint.Presentation";
        public override object ActiveWindow => app.ActiveWindow;
        protected override string ActiveDocument => app.ActiveWindow?.Presentation.FullName;
        protected override IEnumerable<KeyValuePair<string, bool>> Documents => app.Presentations.Cast<PowerPoint.Presentation>()
            .Select(p => new KeyValuePair<string, bool>(p.FullName, p.Saved == MsoTriState.msoTrue));

        public override void Open(string path) => app.Presentations.Open(path);
        protected override void SaveActive() => app.ActivePresentation?.Save();
        protected override void CloseActive() => app.ActivePresentation?.Close();

        public override void Quit()
        {
            foreach (var presentation in app.Presentations.Cast<PowerPoint.Presentation>().ToList())
                presentation.Close();
        }
    }

    /// <summary>Outlook: the explorer shows a folder's items (its selection is the list's); displayed items get an inspector window.</summary>
    internal sealed class OutlookHost : HostApplication
    {
        private static readonly Outlook.OlDefaultFolders[] FolderIds = (Outlook.OlDefaultFolders[])Enum.GetValues(typeof(Outlook.OlDefaultFolders));
        private readonly Outlook.Application app = new Outlook.Application();
        private readonly Outlook.Explorer explorer;
        private readonly ListBox items = new ListBox { IntegralHeight = false, SelectionMode = SelectionMode.MultiExtended };
        private bool refreshing;

        public OutlookHost()
        {
            explorer = app.Explorers.Add(app.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox));
        }

        public override string Name => "Outlook";
        public override object Application => app;
        public override COMAddIns COMAddIns => app.COMAddIns;
        public override string RibbonId => "Microsoft.Outlook.Explorer";
        public override object ActiveWindow => explorer;

        public override Control CreateView(MainWindow window, AddInRuntime runtime)
        {
            // The window shows after every NewInspector handler ran (the add-in's too).
            app.Inspectors.NewInspector += inspector => window.BeginInvoke(new Action(() => new InspectorWindow(inspector, runtime).Show()));
            var folders = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (var id in FolderIds)
            {
                var folder = app.Session.GetDefaultFolder(id);
                folders.Items.Add(folder.Name);
                folder.Items.ItemAdd += item => window.OnUi(RefreshView);
            }
            folders.SelectedIndex = Array.IndexOf(FolderIds, Outlook.OlDefaultFolders.olFolderInbox);
            folders.SelectedIndexChanged += (s, e) =>
            {
                explorer.CurrentFolder = app.Session.GetDefaultFolder(FolderIds[folders.SelectedIndex]);
                RefreshView();
            };
            items.SelectedIndexChanged += (s, e) =>
            {
                if (refreshing)
                    return;
                explorer.ClearSelection();
                foreach (ItemLine line in items.SelectedItems)
                    explorer.AddToSelection(line.Item);
            };
            items.DoubleClick += (s, e) => (items.SelectedItem as ItemLine)?.Display();
            var view = new Panel();
            items.Dock = DockStyle.Fill;
            view.Controls.Add(items);
            view.Controls.Add(folders);
            return view;
        }

        public override void BuildMenu(ToolStripMenuItem file, MainWindow window)
        {
            file.DropDownItems.Add("&New mail", null, (s, e) => window.Run("new mail", NewMail));
        }

        public override void RefreshView()
        {
            refreshing = true;
            items.BeginUpdate();
            items.Items.Clear();
            foreach (var item in explorer.CurrentFolder.Items)
                items.Items.Add(new ItemLine(item));
            items.EndUpdate();
            refreshing = false;
        }

        public void NewMail()
        {
            ((Outlook.MailItem)app.CreateItem(Outlook.OlItemType.olMailItem)).Display();
        }

        public override void Open(string path)
        {
            throw new NotSupportedException("Outlook opens no documents");
        }

        public override void Quit()
        {
            ((Outlook._Explorer)explorer).Close();
        }

        private sealed class ItemLine
        {
            public ItemLine(object item)
            {
                Item = item;
            }

            public object Item { get; }

            public void Display()
            {
                (Item as Outlook.MailItem)?.Display();
            }

            public override string ToString()
            {
                var mail = Item as Outlook.MailItem;
                return mail == null ? ((dynamic)Item).Subject : (mail.Sent ? mail.SenderEmailAddress : mail.To) + "  |  " + mail.Subject;
            }
        }
    }

    /// <summary>An Outlook inspector: the item's fields, attachments, Send/Save, and the compose (or read) ribbon.</summary>
    internal sealed class InspectorWindow : HostWindow
    {
        private readonly Outlook.MailItem mail;
        private readonly TextBox to = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox subject = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox body = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both };
        private readonly ListBox attachments = new ListBox { Dock = DockStyle.Bottom, Height = 60 };
        private bool closedByOutlook;

        public InspectorWindow(Outlook.Inspector inspector, AddInRuntime runtime)
            : base(runtime, () => inspector, false)
        {
            mail = inspector.CurrentItem as Outlook.MailItem;
            Text = "Message (Office stand-in)";
            Width = 900;
            Height = 650;
            var message = new ToolStripMenuItem("&Message");
            Menu.Items.Add(message);
            message.DropDownItems.Add("&Send", null, (s, e) => Command(mail.Send));
            message.DropDownItems.Add("Sa&ve", null, (s, e) => Command(mail.Save));
            message.DropDownItems.Add("&Attach file...", null, (s, e) =>
            {
                using (var dialog = new OpenFileDialog())
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        Command(() => mail.Attachments.Add(dialog.FileName));
            });
            var fields = new Panel();
            fields.Controls.Add(body);
            fields.Controls.Add(attachments);
            fields.Controls.Add(subject);
            fields.Controls.Add(new Label { Text = "Subject", Dock = DockStyle.Top, Height = 18 });
            fields.Controls.Add(to);
            fields.Controls.Add(new Label { Text = "To", Dock = DockStyle.Top, Height = 18 });
            SetContent(fields);
            ShowRibbon(mail != null && mail.Sent ? "Microsoft.Outlook.Mail.Read" : "Microsoft.Outlook.Mail.Compose");
            inspector.Close += () => OnUi(() =>
            {
                closedByOutlook = true;
                Close();
            });
            Activated += (s, e) => inspector.Display();
            if (mail != null)
                mail.PropertyChange += name => OnUi(LoadFields);
            LoadFields();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!closedByOutlook)
                mail?.Close(Outlook.OlInspectorClose.olDiscard);
        }

        /// <summary>The fields show the item; what the user typed is kept until it is written to the item.</summary>
        private void LoadFields()
        {
            if (mail == null)
                return;
            if (!to.Modified) to.Text = mail.To;
            if (!subject.Modified) subject.Text = mail.Subject;
            if (!body.Modified) body.Text = mail.Body;
            attachments.Items.Clear();
            foreach (Outlook.Attachment attachment in mail.Attachments)
                attachments.Items.Add(attachment.DisplayName);
        }

        /// <summary>Writes the user's edits to the item, then runs the command (Send raises ItemSend; a cancel keeps the window).</summary>
        private void Command(Action action)
        {
            try
            {
                if (to.Modified) mail.To = to.Text;
                if (subject.Modified) mail.Subject = subject.Text;
                if (body.Modified) mail.Body = body.Text;
                to.Modified = subject.Modified = body.Modified = false;
                action();
                if (!IsDisposed)
                    LoadFields();
            }
            catch (Exception e)
            {
                Console.WriteLine("inspector command: " + e);
                MessageBox.Show(this, e.Message, Text);
            }
        }
    }
}
