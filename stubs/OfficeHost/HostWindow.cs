// Stand-in for an Office application window (Excel/Word/PowerPoint main window, Outlook explorer or inspector): the menu,
// the add-in's ribbon, the add-in's visible task panes of this window docked at the side they ask for (the panes come
// from the task pane collections the add-in made with its factory), and the application's content in the middle.
// MainWindow is the program's main window: it runs the add-in's lifecycle and the scripted mode (see Program.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools;

namespace OfficeHost
{
    internal class HostWindow : Form
    {
        private readonly AddInRuntime runtime;
        private readonly Func<object> context;
        private readonly bool main;
        private readonly Dictionary<CustomTaskPane, Panel> docked = new Dictionary<CustomTaskPane, Panel>();
        private readonly HashSet<CustomTaskPane> known = new HashSet<CustomTaskPane>();
        private Control content;

        public HostWindow(AddInRuntime runtime, Func<object> context, bool main)
        {
            this.runtime = runtime;
            this.context = context;
            this.main = main;
            Width = 1100;
            Height = 750;
            MainMenuStrip = Menu;
            Controls.Add(Menu);
            // Panes are created and shown by the add-in at any time: look for new ones regularly.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => SyncPanes();
            timer.Start();
            FormClosed += (s, e) => timer.Dispose();
        }

        public new MenuStrip Menu { get; } = new MenuStrip();

        public RibbonView Ribbon { get; private set; }

        public void OnUi(Action action)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        protected void SetContent(Control control)
        {
            content = control;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            Relayout();
        }

        /// <summary>Shows the add-in's ribbon for this kind of window (nothing when the add-in has none for the id).</summary>
        public void ShowRibbon(string ribbonId)
        {
            var ui = runtime?.GetRibbon(ribbonId);
            if (ui == null)
                return;
            Ribbon = new RibbonView(ui, context);
            Ribbon.Acted += SyncPanes;
            Controls.Add(Ribbon);
            Relayout();
        }

        /// <summary>Docks the visible panes of this window (a pane added without a window belongs to the main window).</summary>
        public void SyncPanes()
        {
            if (runtime?.Factory == null || IsDisposed)
                return;
            var window = context();
            var panes = runtime.Factory.CustomTaskPaneCollections.SelectMany(c => c).ToList();
            foreach (var pane in panes.Where(known.Add))
            {
                pane.VisibleChanged += (s, e) => OnUi(SyncPanes);
                pane.DockPositionChanged += (s, e) => OnUi(SyncPanes);
            }
            var wanted = panes.Where(p => p.Visible && (p.Window == null ? main : Equals(p.Window, window))).ToList();
            bool changed = false;
            foreach (var pane in docked.Keys.Except(wanted).ToList())
            {
                docked[pane].Controls.Remove(pane.Control);
                Controls.Remove(docked[pane]);
                docked[pane].Dispose();
                docked.Remove(pane);
                changed = true;
            }
            foreach (var pane in wanted)
            {
                Panel panel;
                if (!docked.TryGetValue(pane, out panel))
                {
                    docked[pane] = panel = new Panel();
                    var title = new Label { Text = pane.Title, Dock = DockStyle.Top, Height = 22 };
                    var close = new Button { Text = "x", Dock = DockStyle.Right, Width = 24 };
                    close.Click += (s, e) => pane.Visible = false;
                    title.Controls.Add(close);
                    pane.Control.Dock = DockStyle.Fill;
                    panel.Controls.Add(pane.Control);
                    panel.Controls.Add(title);
                    Controls.Add(panel);
                    changed = true;
                }
                var position = pane.DockPosition == null ? 2 : Convert.ToInt32((object)pane.DockPosition);
                var dock = position == 0 ? DockStyle.Left : position == 1 ? DockStyle.Top : position == 3 ? DockStyle.Bottom : DockStyle.Right;
                changed |= panel.Dock != dock;
                panel.Dock = dock;
                if (dock == DockStyle.Left || dock == DockStyle.Right)
                    panel.Width = pane.Width > 50 ? pane.Width : 300;
                else
                    panel.Height = pane.Height > 50 ? pane.Height : 200;
            }
            if (changed)
                Relayout();
        }

        /// <summary>Docking order: menu, ribbon, panes, then the content filling the rest.</summary>
        private void Relayout()
        {
            Ribbon?.SendToBack();
            Menu.SendToBack();
            content?.BringToFront();
        }
    }

    /// <summary>The window of one open document: its ribbon (whose context is the document's window object) and its panes.
    /// Closing it closes the document; it closes when the document has closed.</summary>
    internal sealed class DocumentWindow : HostWindow
    {
        private readonly TextBox content = new TextBox { ReadOnly = true };
        private readonly Action close;
        private bool closing;

        public DocumentWindow(AddInRuntime runtime, object window, Action close)
            : base(runtime, () => window, false)
        {
            this.close = close;
            Menu.Items.Add(File);
            SetContent(content);
        }

        public ToolStripMenuItem File { get; } = new ToolStripMenuItem("&File");

        public void Title(string title)
        {
            if (Text != title)
                Text = content.Text = title;
        }

        /// <summary>In front, active, with the keyboard focus.</summary>
        public void Raise()
        {
            BringToFront();
            Activate();
            content.Focus();
        }

        public void CloseWindow()
        {
            closing = true;
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!closing && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                close();
            }
        }
    }

    internal sealed class MainWindow : HostWindow
    {
        private readonly HostApplication host;
        private readonly AddInRuntime runtime;
        private readonly Options options;
        private readonly HashSet<Form> reported = new HashSet<Form>();

        public MainWindow(HostApplication host, AddInRuntime runtime, Options options)
            : base(runtime, () => host.ActiveWindow, true)
        {
            this.host = host;
            this.runtime = runtime;
            this.options = options;
            var file = new ToolStripMenuItem("&File");
            Menu.Items.Add(file);
            host.BuildMenu(file, this);
            file.DropDownItems.Add("E&xit", null, (s, e) => Close());
            SetContent(host.CreateView(this, runtime));
            Text = host.Name + " (Office stand-in)";
        }

        public int ExitCode { get; private set; }

        /// <summary>Runs a host action; a failure is printed (and shown when the user caused it and show is set).</summary>
        public void Run(string what, Action action, bool show = true)
        {
            try
            {
                action();
                Console.WriteLine(what + ": ok");
            }
            catch (Exception e)
            {
                Console.WriteLine(what + ": " + e);
                ExitCode = 1;
                if (show && !options.Scripted)
                    MessageBox.Show(this, e.Message, what);
            }
        }

        /// <summary>After the document state changed: the ribbon asks again, the view and panes follow the active window.</summary>
        public void Changed()
        {
            host.RefreshView();
            foreach (var window in Application.OpenForms.OfType<HostWindow>().ToList())
            {
                window.Ribbon?.Invalidate((string)null);
                window.SyncPanes();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (runtime != null)
            {
                Run("startup", () =>
                {
                    runtime.Load();
                    runtime.GetRibbon(host.RibbonId);
                    // a document's ribbon shows in the document's window
                    if (!(host is DocumentHost))
                        ShowRibbon(host.RibbonId);
                    runtime.Start();
                });
            }
            var timer = new Timer { Interval = Math.Max(1, options.Delay) };
            timer.Tick += (s, a) =>
            {
                timer.Dispose();
                Script();
            };
            timer.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            Run("close documents", host.Quit);
            if (runtime != null)
                Run("shutdown", runtime.Shutdown, false); // Office closes without an alert when the add-in's shutdown throws
        }

        private void Script()
        {
            foreach (var file in options.Open)
                Run("open " + file, () => host.Open(file));
            // started without files, Office opens a blank document
            if (options.Open.Count == 0 && host is DocumentHost)
                Run("new", ((DocumentHost)host).New);
            if (options.NewMail)
                Run("new mail", ((OutlookHost)host).NewMail);
            Changed();
            BeginInvoke(new Action(Clicks));
        }

        /// <summary>Posted, so the windows the steps before opened (an inspector) are there.</summary>
        private void Clicks()
        {
            if (options.ExitAfter)
            {
                var watch = new Timer { Interval = 300 };
                watch.Tick += (s, e) => CloseDialogs();
                watch.Start();
            }
            foreach (var id in options.Clicks)
            {
                Run("click " + id, () =>
                {
                    var window = Application.OpenForms.OfType<HostWindow>().Reverse().FirstOrDefault(w => w.Ribbon != null && w.Ribbon.Has(id))
                        ?? throw new ArgumentException("no ribbon control " + id);
                    window.Ribbon.Click(id);
                });
            }
            if (options.ExitAfter)
            {
                CloseDialogs();
                foreach (var window in Application.OpenForms.OfType<HostWindow>().Where(w => w.Ribbon != null).ToList())
                {
                    Console.WriteLine("ribbon of " + window.Text + ":");
                    foreach (var line in window.Ribbon.Describe())
                        Console.WriteLine("  " + line);
                }
                foreach (var pane in runtime?.Factory?.CustomTaskPaneCollections.SelectMany(c => c) ?? Enumerable.Empty<CustomTaskPane>())
                    Console.WriteLine("pane \"" + pane.Title + "\" visible=" + pane.Visible);
                Close();
            }
        }

        /// <summary>Scripted mode: reports (and closes) the windows the add-in opened, e.g. a modal dialog of a click.</summary>
        private void CloseDialogs()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => !(f is HostWindow) && f.Visible).ToList())
            {
                if (reported.Add(form))
                    Console.WriteLine("dialog: " + form.Text);
                form.Close();
            }
        }
    }
}
