// Stand-in for the application side of the Office host programs: the Application object of the Office stand-in that the
// add-in gets through GetHostItem (this is the service provider the runtime hands to ThisAddIn), the ribbon id and the
// window each one shows, and the user's commands (new, open, save, close documents, each in a window of its own; in Outlook:
// folders, items (a drag source), new mail, an inspector window per displayed item). Each command calls the stand-in's methods, which raise the host events.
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

    /// <summary>Excel, Word, PowerPoint: every open document has a window of its own (its ribbon and panes), the active one in
    /// front; the main window lists the open documents (selecting one activates it) and is what shows when none is open.</summary>
    internal abstract class DocumentHost : HostApplication
    {
        private readonly ListBox list = new ListBox { IntegralHeight = false };
        private readonly Dictionary<object, DocumentWindow> windows = new Dictionary<object, DocumentWindow>();
        private MainWindow window;
        private AddInRuntime runtime;
        private object shown;
        private int opened;
        private bool refreshing;

        /// <summary>The main window is no document's window.</summary>
        public override object ActiveWindow => null;

        protected abstract IEnumerable<object> Documents { get; }

        protected abstract object ActiveDocument { get; }

        protected abstract string FullNameOf(object document);

        protected abstract bool SavedOf(object document);

        protected abstract object WindowOf(object document);

        protected abstract void Activate(object document);

        protected abstract void Save(object document);

        protected abstract void Close(object document);

        /// <summary>A new blank document (the start screen's "Blank").</summary>
        public abstract void New();

        /// <summary>Subscribes to the application's open and new-document events.</summary>
        protected abstract void WhenOpened(Action opened);

        public override Control CreateView(MainWindow mainWindow, AddInRuntime addInRuntime)
        {
            window = mainWindow;
            runtime = addInRuntime;
            list.SelectedIndexChanged += (s, e) =>
            {
                var selected = Documents.ElementAtOrDefault(list.SelectedIndex);
                if (!refreshing && selected != null)
                    Command("activate " + FullNameOf(selected), () => Show(selected));
            };
            // Office shows an opened (or new) document's window, active, before it raises the event (the add-in's handler takes
            // the active window); the host subscribes before the add-in loads, and works on its UI thread.
            WhenOpened(() =>
            {
                if (window.InvokeRequired)
                    window.Invoke(new Action(RefreshView));
                else
                    RefreshView();
            });
            // The add-in opens and closes documents too: the windows follow the open documents.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => RefreshView();
            timer.Start();
            window.FormClosed += (s, e) => timer.Dispose();
            return list;
        }

        public override void BuildMenu(ToolStripMenuItem file, MainWindow mainWindow)
        {
            BuildMenu(file, (Form)mainWindow, null);
        }

        private void BuildMenu(ToolStripMenuItem file, Form owner, object document)
        {
            file.DropDownItems.Add("&New", null, (s, e) => Command("new", New));
            file.DropDownItems.Add("&Open...", null, (s, e) =>
            {
                using (var dialog = new OpenFileDialog())
                    if (dialog.ShowDialog(owner) == DialogResult.OK)
                        Command("open " + dialog.FileName, () => Open(dialog.FileName));
            });
            if (document == null)
                return;
            file.DropDownItems.Add("&Save", null, (s, e) => Command("save", () => Save(document)));
            // The Close command here, and closing a document's window (which routes through
            // Close), discard unsaved changes without asking, unlike Excel, Word and PowerPoint,
            // which ask whether to save first.
            file.DropDownItems.Add("&Close", null, (s, e) => Command("close", () => Close(document)));
            file.DropDownItems.Add("E&xit", null, (s, e) => window.Close());
        }

        /// <summary>Opens a window for each new document, closes those of closed ones, brings the active one to front.</summary>
        public override void RefreshView()
        {
            var documents = Documents.ToList();
            // A window under a modal dialog is disabled and ignores Close: it is closed at a later refresh.
            foreach (var closed in windows.Keys.Except(documents).Where(d => windows[d].Enabled).ToList())
            {
                windows[closed].CloseWindow();
                windows.Remove(closed);
            }
            foreach (var document in documents.Where(d => !windows.ContainsKey(d)))
            {
                var documentWindow = new DocumentWindow(runtime, WindowOf(document), () =>
                {
                    if (Documents.Contains(document))
                        Command("close", () => Close(document));
                });
                BuildMenu(documentWindow.File, documentWindow, document);
                var menu = new ToolStripMenuItem("&Window");
                menu.DropDownOpening += (s, e) =>
                {
                    menu.DropDownItems.Clear();
                    foreach (var other in Documents)
                        menu.DropDownItems.Add(FullNameOf(other), null, (o, a) => Command("activate " + FullNameOf(other), () => Show(other)));
                };
                menu.DropDownItems.Add("...");
                documentWindow.Menu.Items.Add(menu);
                documentWindow.ShowRibbon(RibbonId);
                if (documentWindow.Ribbon != null)
                    documentWindow.Ribbon.Acting += () => Show(document);
                documentWindow.StartPosition = FormStartPosition.Manual;
                int offset = 24 * (1 + opened++ % 8);
                documentWindow.Location = new System.Drawing.Point(window.Left + offset, window.Top + offset);
                windows[document] = documentWindow;
                documentWindow.Show();
            }
            var active = ActiveDocument;
            if (active != null && active != shown)
                Show(active);
            shown = active;
            var names = documents.Select(d => FullNameOf(d) + (SavedOf(d) ? "" : " *")).ToList();
            refreshing = true;
            if (!names.SequenceEqual(list.Items.Cast<string>()))
            {
                list.Items.Clear();
                list.Items.AddRange(names.ToArray());
            }
            list.SelectedIndex = documents.IndexOf(active);
            refreshing = false;
            foreach (var document in documents)
                windows[document].Title(Path.GetFileName(names[documents.IndexOf(document)]) + " - " + Name + " (Office stand-in)");
        }

        /// <summary>Activates the document and its window (in front, with the keyboard focus), as a click on that window does.</summary>
        private void Show(object document)
        {
            Activate(document);
            shown = document;
            DocumentWindow documentWindow;
            if (windows.TryGetValue(document, out documentWindow))
                documentWindow.Raise();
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
        protected override object ActiveDocument => app.ActiveWorkbook;
        protected override IEnumerable<object> Documents => app.Workbooks.Cast<object>();
        protected override string FullNameOf(object document) => ((Excel.Workbook)document).FullName;
        protected override bool SavedOf(object document) => ((Excel.Workbook)document).Saved;
        protected override object WindowOf(object document) => ((Excel.Workbook)document).Window;
        protected override void Activate(object document) => ((Excel.Workbook)document).Activate();
        protected override void Save(object document) => ((Excel.Workbook)document).Save();
        /// <summary>
        /// Close(false) closes the workbook and drops its unsaved changes with no prompt, so a
        /// workbook marked " *" in the list loses its edits.
        /// </summary>
        protected override void Close(object document) => ((Excel.Workbook)document).Close(false);
        public override void New() => app.Workbooks.Add();
        protected override void WhenOpened(Action opened) { app.WorkbookOpen += workbook => opened(); app.NewWorkbook += workbook => opened(); }
        public override void Open(string path) => app.Workbooks.Open(path);
        public override void Quit() => app.Quit();
    }

    internal sealed class WordHost : DocumentHost
    {
        private readonly Word.ApplicationClass app = new Word.ApplicationClass();

        public override string Name => "Word";
        public override object Application => app;
        public override COMAddIns COMAddIns => app.COMAddIns;
        public override string RibbonId => "Microsoft.Word.Document";
        protected override object ActiveDocument => app.ActiveDocument;
        protected override IEnumerable<object> Documents => app.Documents.Cast<object>();
        protected override string FullNameOf(object document) => ((Word.Document)document).FullName;
        protected override bool SavedOf(object document) => ((Word.Document)document).Saved;
        protected override object WindowOf(object document) => ((Word.DocumentClass)document).Window;
        protected override void Activate(object document) => ((Word.DocumentClass)document).Activate();
        protected override void Save(object document) => ((Word.Document)document).Save();
        public override void New() => app.Documents.Add();
        protected override void WhenOpened(Action opened) { app.DocumentOpen += document => opened(); app.NewDocument += document => opened(); }

        public override void Open(string path)
        {
            object fileName = path;
            app.Documents.Open(ref fileName);
        }

        protected override void Close(object document)
        {
            // saveChanges false makes Word close the document without saving or asking, so unsaved
            // edits are lost here, where Word's own close would ask.
            object saveChanges = false, missing = Type.Missing;
            ((Word.Document)document).Close(ref saveChanges, ref missing, ref missing);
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
        protected override object ActiveDocument => app.ActivePresentation;
        protected override IEnumerable<object> Documents => app.Presentations.Cast<object>();
        protected override string FullNameOf(object document) => ((PowerPoint.Presentation)document).FullName;
        protected override bool SavedOf(object document) => ((PowerPoint.Presentation)document).Saved == MsoTriState.msoTrue;
        protected override object WindowOf(object document) => ((PowerPoint.Presentation)document).Window;
        protected override void Activate(object document) => app.Presentations.Items.Activate((PowerPoint.Presentation)document);
        protected override void Save(object document) => ((PowerPoint.Presentation)document).Save();
        protected override void Close(object document) => ((PowerPoint.Presentation)document).Close();
        public override void New() => app.Presentations.Add();
        protected override void WhenOpened(Action opened) { app.PresentationOpen += presentation => opened(); app.NewPresentation += presentation => opened(); }
        public override void Open(string path) => app.Presentations.Open(path);

        public override void Quit()
        {
            // Only the open presentations are closed, with no prompt to save, and no Quit is
            // called on the application. Real PowerPoint asks about unsaved presentations when it
            // quits.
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
            // Selected mails are dragged (or copied with Ctrl+C) out of the list with the data Outlook hands over.
            var down = System.Drawing.Point.Empty;
            items.MouseDown += (s, e) => down = e.Location;
            items.MouseMove += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && explorer.Selection.Count > 0 && (Math.Abs(e.X - down.X) > SystemInformation.DragSize.Width
                    || Math.Abs(e.Y - down.Y) > SystemInformation.DragSize.Height))
                    items.DoDragDrop(explorer.GetDragData(), DragDropEffects.Copy);
            };
            items.KeyDown += (s, e) =>
            {
                if (e.Control && e.KeyCode == Keys.C && explorer.Selection.Count > 0)
                    Clipboard.SetDataObject(explorer.GetDragData());
            };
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
            // Outlook itself can open saved items from files. This host has no such path, so each
            // file passed to open reports this error.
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
            // Outlook resolves the names typed into the fields before it sends (and raises ItemSend).
            message.DropDownItems.Add("&Send", null, (s, e) => Command(() =>
            {
                mail.Recipients.ResolveAll();
                mail.Send();
            }));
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
            // What the user types is the item's, as in Outlook's editor: written when the field is left and before a ribbon action.
            foreach (var field in new[] { to, subject, body })
                field.Leave += (s, e) => Command(() => { });
            if (Ribbon != null)
                Ribbon.Acting += () => Command(() => { });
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
            // A close by the user discards the item's unsaved changes without asking, unlike
            // Outlook, which asks whether to save a changed message. A close raised by the
            // inspector's own Close event skips this.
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
