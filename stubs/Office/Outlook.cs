// Stand-in for Microsoft Office's Outlook interop (the host): only the members this project calls.
// An in-memory mailbox: the session's default folders, explorers and inspectors. Application is a plain class,
// since the code creates it with `new` (a [ComImport] coclass would abort Mono). The host events are raised by
// the operations that cause them (Send raises ItemSend, Display raises NewInspector and Activate, ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Office.Core;
using Microsoft.Office.StandIn;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0,
        olAppointmentItem = 1,
        olTaskItem = 3,
    }

    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderOutbox = 4,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderTasks = 13,
        olFolderDrafts = 16,
    }

    public enum OlInspectorClose
    {
        olSave = 0,
        olDiscard = 1,
    }

    public enum OlAlign
    {
        olAlignLeft = 0,
    }

    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);

    public delegate void ApplicationEvents_11_NewMailEventHandler();

    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

    public delegate void ExplorersEvents_NewExplorerEventHandler(Explorer Explorer);

    public delegate void ItemsEvents_ItemAddEventHandler(object Item);

    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();

    public delegate void ExplorerEvents_10_BeforeFolderSwitchEventHandler(object NewFolder, ref bool Cancel);

    public delegate void ExplorerEvents_10_CloseEventHandler();

    public delegate void InspectorEvents_10_ActivateEventHandler();

    public delegate void InspectorEvents_10_CloseEventHandler();

    public class Application : IHostApplication
    {
        public Application()
        {
            Session = new NameSpace(this);
            Inspectors = new Inspectors();
            Explorers = new Explorers(this);
            COMAddIns = new COMAddIns();
        }

        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;

        public event ApplicationEvents_11_NewMailEventHandler NewMail;

        public NameSpace Session { get; }

        public Inspectors Inspectors { get; }

        public Explorers Explorers { get; }

        public COMAddIns COMAddIns { get; }

        /// <summary>
        /// Settable and fixed at "16.0" here, whereas Outlook's Version is read-only and reports
        /// the installed build.
        /// </summary>
        public string Version { get; set; } = "16.0";

        object IHostApplication.ActiveWindowObject
        {
            get { return (object)ActiveInspector() ?? ActiveExplorer(); }
        }

        /// <summary>A new, unsaved item (returned as dynamic, as the embedded interop types return it).</summary>
        public dynamic CreateItem(OlItemType ItemType)
        {
            // Only mail, appointment and task items can be created here; any other item type
            // throws, whereas Outlook also creates contacts, notes and its other item types.
            switch (ItemType)
            {
                case OlItemType.olMailItem:
                    return new MailItem(this);
                case OlItemType.olAppointmentItem:
                    return new AppointmentItem(this);
                case OlItemType.olTaskItem:
                    return new TaskItem(this);
                default:
                    throw new ArgumentOutOfRangeException(nameof(ItemType));
            }
        }

        public Inspector ActiveInspector()
        {
            return Inspectors.Active;
        }

        public Explorer ActiveExplorer()
        {
            return Explorers.Active;
        }

        internal bool OnItemSend(object item)
        {
            bool cancel = false;
            ItemSend?.Invoke(item, ref cancel);
            return cancel;
        }

        internal void OnNewMail()
        {
            NewMail?.Invoke();
        }
    }

    public class NameSpace
    {
        private readonly Application application;
        private readonly Dictionary<OlDefaultFolders, Folder> folders = new Dictionary<OlDefaultFolders, Folder>();

        internal NameSpace(Application application)
        {
            this.application = application;
            var names = new Dictionary<OlDefaultFolders, string>
            {
                { OlDefaultFolders.olFolderInbox, "Inbox" },
                { OlDefaultFolders.olFolderOutbox, "Outbox" },
                { OlDefaultFolders.olFolderSentMail, "Sent Items" },
                { OlDefaultFolders.olFolderDrafts, "Drafts" },
                { OlDefaultFolders.olFolderDeletedItems, "Deleted Items" },
                { OlDefaultFolders.olFolderCalendar, "Calendar" },
                { OlDefaultFolders.olFolderContacts, "Contacts" },
                { OlDefaultFolders.olFolderTasks, "Tasks" },
            };
            foreach (var name in names)
                folders.Add(name.Key, new Folder(name.Value));
            // The owner's address is built from the local user and machine names, whereas Outlook
            // takes the current user from the profile's account.
            CurrentUser = new Recipient(Environment.UserName + "@" + Environment.MachineName);
            CurrentUser.Resolve();
        }

        /// <summary>The mailbox owner (the sender of the mails sent from this mailbox).</summary>
        public Recipient CurrentUser { get; }

        /// <summary>
        /// Only the eight folders filled in by the constructor exist, so any other folder type
        /// throws KeyNotFoundException from the dictionary, whereas Outlook has further default
        /// folders.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            return folders[FolderType];
        }

        /// <summary>Host side: a mail arrives from <paramref name="senderAddress"/> in the Inbox (raises Items.ItemAdd and NewMail).</summary>
        public void Deliver(MailItem item, string senderAddress)
        {
            item.MarkSent(senderAddress);
            item.MoveTo(folders[OlDefaultFolders.olFolderInbox]);
            application.OnNewMail();
        }

        internal Folder DefaultFolderFor(object item)
        {
            if (item is AppointmentItem)
                return folders[OlDefaultFolders.olFolderCalendar];
            if (item is TaskItem)
                return folders[OlDefaultFolders.olFolderTasks];
            return ((MailItem)item).Sent ? folders[OlDefaultFolders.olFolderSentMail] : folders[OlDefaultFolders.olFolderDrafts];
        }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(string name)
        {
            Name = name;
            Items = new Items();
            CurrentView = new TableView();
        }

        public string Name { get; }

        public Items Items { get; }

        public View CurrentView { get; }
    }

    public class Folder : MAPIFolder
    {
        internal Folder(string name)
            : base(name)
        {
        }
    }

    /// <summary>The items of a folder, 1-based; ItemAdd is raised when an item is saved, sent or delivered into the folder.</summary>
    public class Items : IEnumerable
    {
        private readonly List<object> items = new List<object>();

        public event ItemsEvents_ItemAddEventHandler ItemAdd;

        public int Count
        {
            get { lock (items) return items.Count; }
        }

        public object this[object Index]
        {
            get
            {
                lock (items)
                {
                    int i = Convert.ToInt32(Index);
                    if (i < 1 || i > items.Count)
                        throw new COMException("Array index out of bounds.", unchecked((int)0x8002000B));
                    return items[i - 1];
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (items) return items.ToList().GetEnumerator();
        }

        internal void Add(object item)
        {
            lock (items) items.Add(item);
            ItemAdd?.Invoke(item);
        }

        internal void Remove(object item)
        {
            lock (items) items.Remove(item);
        }
    }

    public class View
    {
    }

    /// <summary>A folder's table view: its columns (view fields).</summary>
    public class TableView : View
    {
        internal TableView()
        {
            ViewFields = new ViewFields();
        }

        public ViewFields ViewFields { get; }

        internal bool IsSaved { get; private set; }

        internal bool IsApplied { get; private set; }

        /// <summary>
        /// Save and Apply only set flags that can be checked afterwards; Outlook stores the view
        /// and redraws the folder's list with it.
        /// </summary>
        public void Save()
        {
            IsSaved = true;
        }

        public void Apply()
        {
            IsApplied = true;
        }
    }

    public class ViewFields
    {
        /// <summary>
        /// A new view starts with no columns, so the indexer throws until Insert adds one, whereas
        /// a table view in Outlook already holds its default columns.
        /// </summary>
        private readonly List<ViewField> fields = new List<ViewField>();

        /// <summary>By property name; throws when the view has no such column.</summary>
        public ViewField this[object Index]
        {
            get
            {
                lock (fields)
                {
                    var field = Index is string
                        ? fields.FirstOrDefault(f => f.ViewXMLSchemaName == (string)Index)
                        : fields.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
                    if (field == null)
                        throw new COMException("The property \"" + Index + "\" is not a field of the view.", unchecked((int)0x80020009));
                    return field;
                }
            }
        }

        /// <summary>Adds the property as a column at the 1-based position.</summary>
        public ViewField Insert(string PropertyName, object Index)
        {
            var field = new ViewField(PropertyName);
            lock (fields)
                fields.Insert(Math.Max(0, Math.Min(Convert.ToInt32(Index) - 1, fields.Count)), field);
            return field;
        }
    }

    public class ViewField
    {
        internal ViewField(string schemaName)
        {
            ViewXMLSchemaName = schemaName;
            ColumnFormat = new ColumnFormat { Label = schemaName };
        }

        public string ViewXMLSchemaName { get; }

        public ColumnFormat ColumnFormat { get; }
    }

    public class ColumnFormat
    {
        public int Width { get; set; }

        public string Label { get; set; }

        public OlAlign Align { get; set; }
    }

    /// <summary>The open item windows; NewInspector is raised when an item is displayed in a new one.</summary>
    public class Inspectors : IEnumerable
    {
        private readonly List<Inspector> inspectors = new List<Inspector>();

        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        internal Inspector Active { get; private set; }

        public IEnumerator GetEnumerator()
        {
            lock (inspectors) return inspectors.ToList().GetEnumerator();
        }

        internal bool Contains(Inspector inspector)
        {
            lock (inspectors) return inspectors.Contains(inspector);
        }

        internal void Add(Inspector inspector)
        {
            lock (inspectors) inspectors.Add(inspector);
            NewInspector?.Invoke(inspector);
        }

        internal void Activate(Inspector inspector)
        {
            Active = inspector;
        }

        internal void Remove(Inspector inspector)
        {
            lock (inspectors)
            {
                inspectors.Remove(inspector);
                if (Active == inspector)
                    Active = inspectors.LastOrDefault();
            }
        }
    }

    /// <summary>An item's window. Its editor is plain/HTML text, not Word, so WordEditor is null.</summary>
    public class Inspector
    {
        private readonly Inspectors inspectors;

        internal Inspector(Inspectors inspectors, object item)
        {
            this.inspectors = inspectors;
            CurrentItem = item;
        }

        public event InspectorEvents_10_ActivateEventHandler Activate;

        public event InspectorEvents_10_CloseEventHandler Close;

        public object CurrentItem { get; }

        public dynamic WordEditor
        {
            get { return null; }
        }

        /// <summary>Shows the window (raising NewInspector the first time) and activates it.</summary>
        public void Display([Optional] object Modal)
        {
            // Modal is ignored: Display returns at once, whereas Outlook blocks until a modal
            // window is closed.
            if (!inspectors.Contains(this))
                inspectors.Add(this);
            inspectors.Activate(this);
            Activate?.Invoke();
        }

        internal void CloseWindow()
        {
            if (!inspectors.Contains(this))
                return;
            inspectors.Remove(this);
            Close?.Invoke();
        }
    }

    /// <summary>The folder windows; NewExplorer is raised when one is opened.</summary>
    public class Explorers
    {
        private readonly Application application;
        private readonly List<Explorer> explorers = new List<Explorer>();

        internal Explorers(Application application)
        {
            this.application = application;
        }

        public event ExplorersEvents_NewExplorerEventHandler NewExplorer;

        internal Explorer Active { get; set; }

        /// <summary>Opens a window on the folder and raises NewExplorer.</summary>
        public Explorer Add(object Folder, [Optional] object DisplayMode)
        {
            // DisplayMode is ignored in this stub.
            var explorer = new Explorer(this, (MAPIFolder)Folder);
            lock (explorers) explorers.Add(explorer);
            Active = explorer;
            NewExplorer?.Invoke(explorer);
            return explorer;
        }

        internal void Remove(Explorer explorer)
        {
            lock (explorers)
            {
                explorers.Remove(explorer);
                if (Active == explorer)
                    Active = explorers.LastOrDefault();
            }
        }
    }

    /// <summary>The explorer's methods whose names its events also use.</summary>
    public interface _Explorer
    {
        void Close();
    }

    /// <summary>A folder window with its selection.</summary>
    public class Explorer : _Explorer
    {
        private readonly Explorers explorers;
        private MAPIFolder currentFolder;

        internal Explorer(Explorers explorers, MAPIFolder folder)
        {
            this.explorers = explorers;
            currentFolder = folder;
            Selection = new Selection();
        }

        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;

        public event ExplorerEvents_10_BeforeFolderSwitchEventHandler BeforeFolderSwitch;

        public event ExplorerEvents_10_CloseEventHandler Close;

        /// <summary>Setting it raises BeforeFolderSwitch; unless cancelled, the window shows the folder with nothing selected.</summary>
        public MAPIFolder CurrentFolder
        {
            get { return currentFolder; }
            set
            {
                bool cancel = false;
                BeforeFolderSwitch?.Invoke(value, ref cancel);
                if (cancel)
                    return;
                currentFolder = value;
                ClearSelection();
            }
        }

        public Selection Selection { get; }

        /// <summary>Selects one more item of the current folder and raises SelectionChange.</summary>
        public void AddToSelection(object Item)
        {
            // The item is added without checking that it belongs to the current folder, whereas
            // Outlook raises an error for an item from another folder.
            Selection.Add(Item);
            SelectionChange?.Invoke();
        }

        public void ClearSelection()
        {
            Selection.Clear();
            SelectionChange?.Invoke();
        }

        /// <summary>Host side: what Outlook hands to a drop target (or the clipboard) for the selected mails dragged (or copied)
        /// out of its list: "FileGroupDescriptorW" (the count, then a FILEDESCRIPTORW naming each mail's file "subject.msg"),
        /// "FileContents" (the first mail's file; the stand-in writes a mail as MIME text, not in Outlook's .msg format) and
        /// "RenPrivateSourceFolder" (the folder they come from).</summary>
        public System.Windows.Forms.IDataObject GetDragData()
        {
            var mails = Enumerable.Range(1, Selection.Count).Select(i => Selection[i]).OfType<MailItem>().ToList();
            var contents = mails.Select(mail => Encoding.UTF8.GetBytes("From: " + mail.SenderEmailAddress + "\r\nTo: " + mail.To + "\r\nSubject: "
                + mail.Subject + "\r\nMIME-Version: 1.0\r\nContent-Type: text/html; charset=utf-8\r\n\r\n" + mail.HTMLBody)).ToList();
            var descriptor = new MemoryStream();
            var writer = new BinaryWriter(descriptor);
            writer.Write(mails.Count);
            for (int i = 0; i < mails.Count; i++)
            {
                var name = string.Concat((mails[i].Subject.Length == 0 ? "Untitled" : mails[i].Subject).Take(250)
                    .Select(c => "\\/:*?\"<>|".IndexOf(c) >= 0 || char.IsControl(c) ? '_' : c)) + ".msg";
                var chars = Encoding.Unicode.GetBytes(name);
                writer.Write(0x40); // FD_FILESIZE
                writer.Write(new byte[60]);
                writer.Write(0);
                writer.Write(contents[i].Length);
                writer.Write(chars);
                writer.Write(new byte[520 - chars.Length]);
            }
            var data = new DragData();
            data.SetData("FileGroupDescriptorW", descriptor.ToArray());
            if (contents.Count > 0)
                data.SetData("FileContents", contents[0]);
            data.SetData("RenPrivateSourceFolder", Encoding.Unicode.GetBytes(CurrentFolder.Name));
            return data;
        }

        void _Explorer.Close()
        {
            explorers.Remove(this);
            Close?.Invoke();
        }
    }

    /// <summary>Data by format name, as a drop target reads it. Outlook hands over a COM data object; Mono's DataObject declares
    /// the COM interface without implementing it, so the stand-in hands over the formats only.</summary>
    internal sealed class DragData : System.Windows.Forms.IDataObject
    {
        private readonly Dictionary<string, object> formats = new Dictionary<string, object>();

        public object GetData(string format, bool autoConvert) => formats.TryGetValue(format, out var value) ? value : null;
        public object GetData(string format) => GetData(format, true);
        public object GetData(Type format) => GetData(format.FullName, true);
        public bool GetDataPresent(string format, bool autoConvert) => formats.ContainsKey(format);
        public bool GetDataPresent(string format) => formats.ContainsKey(format);
        public bool GetDataPresent(Type format) => formats.ContainsKey(format.FullName);
        public string[] GetFormats(bool autoConvert) => formats.Keys.ToArray();
        public string[] GetFormats() => formats.Keys.ToArray();
        public void SetData(string format, bool autoConvert, object data) => formats[format] = data;
        public void SetData(string format, object data) => formats[format] = data;
        public void SetData(Type format, object data) => formats[format.FullName] = data;
        public void SetData(object data) => formats[data.GetType().FullName] = data;
    }

    public class Selection
    {
        private readonly List<object> items = new List<object>();

        public int Count
        {
            get { lock (items) return items.Count; }
        }

        public object this[object Index]
        {
            get
            {
                lock (items)
                {
                    int i = Convert.ToInt32(Index);
                    if (i < 1 || i > items.Count)
                        throw new COMException("Array index out of bounds.", unchecked((int)0x8002000B));
                    return items[i - 1];
                }
            }
        }

        internal void Add(object item)
        {
            lock (items) items.Add(item);
        }

        internal void Clear()
        {
            lock (items) items.Clear();
        }
    }
}
