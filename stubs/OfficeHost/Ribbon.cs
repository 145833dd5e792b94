// Stand-in for the Office ribbon (Fluent UI) that shows an add-in's custom UI: the XML from GetCustomUI becomes tabs of
// tool strips with one section per group; the callbacks the XML names (onLoad, getLabel, getImage, getEnabled, getVisible,
// getPressed, getScreentip, getSupertip, getDescription, getContent, onAction, loadImage) are called by name on the
// add-in's ribbon object, with an IRibbonControl whose Context is the window the ribbon sits in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace OfficeHost
{
    /// <summary>The control Office passes to a callback.</summary>
    internal sealed class RibbonControl : IRibbonControl
    {
        public RibbonControl(string id, string tag, object context)
        {
            Id = id;
            Tag = tag;
            Context = context;
        }

        public string Id { get; }

        public string Tag { get; }

        public object Context { get; }
    }

    /// <summary>One loaded ribbon (one ribbon id): the add-in's XML and callbacks, shown in every window of that kind.</summary>
    internal sealed class RibbonUI : IRibbonUI
    {
        private readonly object callbacks;
        // the ribbons of all windows, whatever their ribbon id (the host runs one add-in)
        private static readonly List<RibbonView> views = new List<RibbonView>();

        public RibbonUI(object callbacks, string xml)
        {
            this.callbacks = callbacks;
            Xml = XElement.Parse(xml);
        }

        public XElement Xml { get; }

        public void Load()
        {
            var onLoad = (string)Xml.Attribute("onLoad");
            if (onLoad != null)
                Call(onLoad, this);
        }

        /// <summary>Office asks the add-in's controls with this id for their state again, in all its ribbons and windows.</summary>
        public void InvalidateControl(string ControlID)
        {
            lock (views)
                foreach (var view in views.ToList())
                    view.Invalidate(ControlID);
        }

        internal void Attach(RibbonView view)
        {
            lock (views) views.Add(view);
        }

        internal void Detach(RibbonView view)
        {
            lock (views) views.Remove(view);
        }

        /// <summary>Calls the add-in's public callback of that name and argument count (ref arguments come back in args).</summary>
        public object Call(string name, params object[] args)
        {
            var method = callbacks.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length)
                ?? throw new MissingMethodException(callbacks.GetType().FullName, name);
            try
            {
                return method.Invoke(callbacks, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }

    /// <summary>The ribbon of one window.</summary>
    internal sealed class RibbonView : TabControl
    {
        private static readonly HashSet<string> Toggles = new HashSet<string> { "toggleButton", "checkBox" };
        private readonly RibbonUI ui;
        private readonly Func<object> context;
        private readonly List<Entry> entries = new List<Entry>();
        private bool fitting;

        public RibbonView(RibbonUI ui, Func<object> context)
        {
            this.ui = ui;
            this.context = context;
            Dock = DockStyle.Top;
            Height = 100;
            foreach (var tab in Children(Children(Children(ui.Xml, "ribbon"), "tabs"), "tab"))
            {
                var page = new TabPage(Attr(tab, "label") ?? IdOf(tab));
                var strip = NewStrip(page);
                foreach (var group in Children(new[] { tab }, "group"))
                {
                    var head = Add(group, new ToolStripLabel { Font = new Font(Font, FontStyle.Bold) }, strip.Items, null);
                    foreach (var control in group.Elements())
                        Create(control, strip.Items, head, false);
                    strip.Items.Add(new ToolStripSeparator());
                }
                TabPages.Add(page);
            }
            // Built-in commands the add-in repurposes (onAction(control, ref cancelDefault)).
            var commands = Children(Children(new[] { ui.Xml }, "commands"), "command").Where(c => Attr(c, "onAction") != null).ToList();
            if (commands.Count > 0)
            {
                var page = new TabPage("Commands");
                var strip = NewStrip(page);
                foreach (var command in commands)
                    Add(command, new ToolStripButton(), strip.Items, null);
                TabPages.Add(page);
            }
            ui.Attach(this);
            Disposed += (s, e) => ui.Detach(this);
            Invalidate((string)null);
        }

        /// <summary>Host side: the controls as Office shows them now (id, label, enabled, visible, pressed).</summary>
        public IEnumerable<string> Describe()
        {
            return entries.Select(e => string.Format("{0} {1} label=\"{2}\" enabled={3} visible={4}{5}",
                e.X.Name.LocalName, e.Id, e.Item.Text, e.Item.Enabled, e.Visible, e.Toggle ? " pressed=" + e.Pressed : ""));
        }

        /// <summary>Raised before a control's onAction runs (a click activates the window the ribbon is in).</summary>
        public event Action Acting;

        /// <summary>Raised after a control's onAction ran (the window then docks the panes the action showed).</summary>
        public event Action Acted;

        public bool Has(string id)
        {
            return entries.Any(e => e.Id == id);
        }

        /// <summary>Does what a user's click on the control does (throws what the callback throws).</summary>
        public void Click(string id)
        {
            Action(entries.First(e => e.Id == id));
        }

        /// <summary>Refreshes the controls with that id (all when null), on the UI thread. As in Office, the callbacks are
        /// asked again when the ribbon is next drawn, not within the call (a closing document is gone by then).</summary>
        public void Invalidate(string id)
        {
            if (IsHandleCreated)
                BeginInvoke(new Action<string>(Requery), id);
            else
                Requery(id);
        }

        private void Requery(string id)
        {
            foreach (var entry in entries.Where(e => id == null || e.Id == id || e.Group?.Id == id))
                Refresh(entry);
            foreach (TabPage page in TabPages)
                page.Controls[0].PerformLayout();
        }

        /// <summary>Office shows the whole group: the controls wrap into rows, and the ribbon is as high as they need.</summary>
        private ToolStrip NewStrip(TabPage page)
        {
            var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32), LayoutStyle = ToolStripLayoutStyle.Flow };
            strip.Layout += (s, e) =>
            {
                // after the layout pass (the tab control's sizes are settled then)
                if (IsHandleCreated && !fitting)
                {
                    fitting = true;
                    BeginInvoke(new Action(Fit));
                }
            };
            page.Controls.Add(strip);
            return strip;
        }

        private void Fit()
        {
            fitting = false;
            var strip = SelectedTab?.Controls.OfType<ToolStrip>().FirstOrDefault();
            if (strip == null)
                return;
            // the rows the flow makes at the strip's width (not read from the items' bounds, which follow the height)
            int x = 0, top = 0, row = 0;
            foreach (var item in strip.Items.Cast<ToolStripItem>().Where(i => i.Available))
            {
                var size = item.GetPreferredSize(Size.Empty) + item.Margin.Size;
                if (x > 0 && x + size.Width > strip.DisplayRectangle.Width)
                {
                    top += row;
                    x = row = 0;
                }
                x += size.Width;
                row = Math.Max(row, size.Height);
            }
            int height = Height - DisplayRectangle.Height + SelectedTab.Padding.Vertical + top + row + strip.Padding.Vertical + 4;
            if (height != Height)
                Height = height;
        }

        private void Create(XElement x, ToolStripItemCollection items, Entry group, bool inMenu)
        {
            switch (x.Name.LocalName)
            {
                case "separator":
                case "menuSeparator":
                    items.Add(new ToolStripSeparator());
                    break;
                case "box":
                case "buttonGroup":
                    foreach (var child in x.Elements())
                        Create(child, items, group, inMenu);
                    break;
                case "labelControl":
                    Add(x, new ToolStripLabel(), items, group);
                    break;
                case "menu":
                    var menu = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                    Add(x, menu, items, group);
                    foreach (var child in x.Elements())
                        Create(child, menu.DropDownItems, group, true);
                    break;
                case "dynamicMenu":
                    var dynamicMenu = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                    var owner = Add(x, dynamicMenu, items, group);
                    dynamicMenu.DropDownItems.Add(new ToolStripMenuItem("..."));
                    dynamicMenu.DropDownOpening += (s, e) => Guard(() =>
                    {
                        entries.RemoveAll(en => en.Parent == owner);
                        dynamicMenu.DropDownItems.Clear();
                        var content = XElement.Parse((string)ui.Call(Attr(x, "getContent"), Control(owner)));
                        int before = entries.Count;
                        foreach (var child in content.Elements())
                            Create(child, dynamicMenu.DropDownItems, group, true);
                        entries.Skip(before).ToList().ForEach(en => en.Parent = owner);
                    });
                    break;
                case "splitButton":
                    var split = new ToolStripSplitButton();
                    var main = x.Elements().FirstOrDefault(e => e.Name.LocalName != "menu") ?? x;
                    var entry = Add(main, split, items, group);
                    split.ButtonClick += (s, e) => Guard(() => Action(entry));
                    foreach (var child in Children(new[] { x }, "menu").Elements())
                        Create(child, split.DropDownItems, group, true);
                    break;
                default:
                    var item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                    item.TextImageRelation = inMenu ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;
                    Add(x, item, items, group);
                    break;
            }
        }

        private Entry Add(XElement x, ToolStripItem item, ToolStripItemCollection items, Entry group)
        {
            var entry = new Entry { X = x, Id = IdOf(x), Item = item, Group = group, Toggle = Toggles.Contains(x.Name.LocalName) };
            entries.Add(entry);
            items.Add(item);
            if ((!(item is ToolStripDropDownItem) || item is ToolStripMenuItem) && Attr(x, "onAction") != null)
                item.Click += (s, e) => Guard(() => Action(entry));
            Refresh(entry);
            return entry;
        }

        /// <summary>The control's onAction: (control), (control, pressed) for toggles, (control, ref cancelDefault) for commands.</summary>
        private void Action(Entry entry)
        {
            var onAction = Attr(entry.X, "onAction");
            if (onAction == null)
                throw new InvalidOperationException(entry.Id + " has no onAction");
            Acting?.Invoke();
            if (entry.Toggle)
                ui.Call(onAction, Control(entry), !entry.Pressed);
            else if (entry.X.Name.LocalName == "command")
                ui.Call(onAction, Control(entry), false);
            else
                ui.Call(onAction, Control(entry));
            Refresh(entry);
            Acted?.Invoke();
        }

        private void Refresh(Entry e)
        {
            var control = Control(e);
            e.Item.Text = Get(e, "label", control) as string ?? (e.X.Name.LocalName == "command" ? e.Id : e.Item.Text);
            e.Item.ToolTipText = Get(e, "screentip", control) as string ?? Get(e, "supertip", control) as string ?? Get(e, "description", control) as string;
            e.Item.Enabled = Flag(Get(e, "enabled", control));
            e.Item.Available = Flag(Get(e, "visible", control)) && (e.Group == null || e.Group.Visible);
            e.Visible = e.Item.Available;
            var image = Get(e, "image", control) as Image;
            if (image != null)
                e.Item.Image = image;
            if (e.Toggle)
            {
                e.Pressed = Get(e, "pressed", control) as bool? ?? false;
                var check = e.Item as ToolStripButton;
                if (check != null)
                    check.Checked = e.Pressed;
                else
                    ((ToolStripMenuItem)e.Item).Checked = e.Pressed;
            }
        }

        /// <summary>A property from its get... callback, else from its attribute (an image attribute goes through loadImage).</summary>
        private object Get(Entry e, string property, IRibbonControl control)
        {
            var callback = Attr(e.X, "get" + char.ToUpperInvariant(property[0]) + property.Substring(1));
            object value = null;
            Guard(() => value = callback != null ? ui.Call(callback, control) : Attr(e.X, property));
            if (property == "image" && callback == null && value != null && Attr(ui.Xml, "loadImage") != null)
                Guard(() => value = ui.Call(Attr(ui.Xml, "loadImage"), value));
            return value;
        }

        private IRibbonControl Control(Entry e)
        {
            return new RibbonControl(e.Id, Attr(e.X, "tag"), context());
        }

        private static bool Flag(object value)
        {
            return value == null || (value is bool ? (bool)value : !string.Equals(value as string, "false", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Office shows no error for a failing callback; the host writes it to stderr.</summary>
        private static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ribbon callback failed: " + ex);
            }
        }

        private static string Attr(XElement x, string name)
        {
            return (string)x.Attribute(name);
        }

        private static string IdOf(XElement x)
        {
            return Attr(x, "id") ?? Attr(x, "idMso") ?? Attr(x, "idQ");
        }

        private static IEnumerable<XElement> Children(IEnumerable<XElement> parents, string name)
        {
            return parents.SelectMany(p => p.Elements().Where(e => e.Name.LocalName == name));
        }

        private static IEnumerable<XElement> Children(XElement parent, string name)
        {
            return Children(new[] { parent }, name);
        }

        private sealed class Entry
        {
            public XElement X;
            public string Id;
            public ToolStripItem Item;
            public Entry Group;
            public Entry Parent;
            public bool Toggle;
            public bool Pressed;
            public bool Visible = true;
        }
    }
}
