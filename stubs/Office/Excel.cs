// Stand-in for Microsoft Office's Excel interop (the host): only the members this project calls.
// A workbook is its file on disk (see DocumentFile); the host events are raised by the operations that cause them.
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.StandIn;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Imitates the Excel host. Workbooks keeps the open workbooks in an OpenDocuments list and
    /// each Workbook hands its file work to a DocumentFile, while Application raises the open, new,
    /// before-save and before-close events from those operations.
    /// </summary>
    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
    }

    public enum XlFixedFormatType
    {
        xlTypePDF = 0,
    }

    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);

    public delegate void AppEvents_NewWorkbookEventHandler(Workbook Wb);

    public delegate void AppEvents_WorkbookBeforeSaveEventHandler(Workbook Wb, bool SaveAsUI, ref bool Cancel);

    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    public class Application : IHostApplication
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
            COMAddIns = new COMAddIns();
        }

        public event AppEvents_WorkbookOpenEventHandler WorkbookOpen;

        public event AppEvents_NewWorkbookEventHandler NewWorkbook;

        public event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;

        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

        public Workbooks Workbooks { get; }

        public Workbook ActiveWorkbook
        {
            get { return Workbooks.Items.Active; }
        }

        public Window ActiveWindow
        {
            get { return ActiveWorkbook?.Window; }
        }

        /// <summary>
        /// These flags are only stored here and no operation in this file consults them.
        /// </summary>
        public bool DisplayAlerts { get; set; } = true;

        public bool AlertBeforeOverwriting { get; set; } = true;

        public bool Interactive { get; set; } = true;

        public bool Visible { get; set; } = true;

        /// <summary>
        /// Settable and fixed at 16.0 by default here, whereas Excel's Version is read-only and
        /// reports the running version.
        /// </summary>
        public string Version { get; set; } = "16.0";

        public COMAddIns COMAddIns { get; }

        object IHostApplication.ActiveWindowObject
        {
            get { return ActiveWindow; }
        }

        public void Quit()
        {
            // Closes each workbook with SaveChanges false, discarding changes without asking,
            // whereas Excel asks about unsaved workbooks while alerts are on.
            foreach (Workbook workbook in Workbooks)
                workbook.Close(false);
        }

        internal void OnWorkbookOpen(Workbook workbook)
        {
            WorkbookOpen?.Invoke(workbook);
        }

        internal void OnNewWorkbook(Workbook workbook)
        {
            NewWorkbook?.Invoke(workbook);
        }

        internal bool OnWorkbookBeforeSave(Workbook workbook)
        {
            bool cancel = false;
            WorkbookBeforeSave?.Invoke(workbook, false, ref cancel);
            return cancel;
        }

        internal bool OnWorkbookBeforeClose(Workbook workbook)
        {
            bool cancel = false;
            WorkbookBeforeClose?.Invoke(workbook, ref cancel);
            return cancel;
        }
    }

    public class Workbooks : IEnumerable
    {
        private readonly Application application;
        private int blank;

        internal Workbooks(Application application)
        {
            this.application = application;
            Items = new OpenDocuments<Workbook>(w => w.File);
        }

        internal OpenDocuments<Workbook> Items { get; }

        public int Count
        {
            get { return Items.Count; }
        }

        public Workbook this[object Index]
        {
            get { return Items.Item(Index); }
        }

        /// <summary>Opens the file (or activates it when it is already open) and raises WorkbookOpen.</summary>
        public Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly, [Optional] object Format,
            [Optional] object Password, [Optional] object WriteResPassword, [Optional] object IgnoreReadOnlyRecommended, [Optional] object Origin,
            [Optional] object Delimiter, [Optional] object Editable, [Optional] object Notify, [Optional] object Converter,
            [Optional] object AddToMru, [Optional] object Local, [Optional] object CorruptLoad)
        {
            var open = Items.Find(Filename);
            if (open != null)
            {
                Items.Activate(open);
                return open;
            }
            var workbook = new Workbook(application, DocumentFile.Open(Filename, ReadOnly is bool && (bool)ReadOnly));
            Items.Add(workbook);
            application.OnWorkbookOpen(workbook);
            return workbook;
        }

        /// <summary>A new blank workbook, the active one (what choosing "Blank workbook" opens); raises NewWorkbook.</summary>
        public Workbook Add([Optional] object Template)
        {
            var workbook = new Workbook(application, DocumentFile.New("Book" + ++blank));
            Items.Add(workbook);
            application.OnNewWorkbook(workbook);
            return workbook;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class Workbook
    {
        private readonly Application application;

        internal Workbook(Application application, DocumentFile file)
        {
            this.application = application;
            File = file;
            // Each workbook gets exactly one window, unlike Excel, where a workbook can have
            // several.
            Window = new Window();
            Windows = new Windows(Window);
        }

        internal DocumentFile File { get; }

        internal Window Window { get; }

        public string FullName
        {
            get { return File.FullName; }
        }

        public string Name
        {
            get { return File.Name; }
        }

        public bool ReadOnly
        {
            get { return File.ReadOnly; }
        }

        public bool Saved
        {
            get { return File.Saved; }
            set { File.Saved = value; }
        }

        public object BuiltinDocumentProperties
        {
            get { return File.BuiltInProperties; }
        }

        public object CustomDocumentProperties
        {
            get { return File.CustomProperties; }
        }

        public Windows Windows { get; }

        public void Activate()
        {
            application.Workbooks.Items.Activate(this);
        }

        /// <summary>Raises WorkbookBeforeClose; unless cancelled, saves when SaveChanges is true and closes.</summary>
        public void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook)
        {
            if (application.OnWorkbookBeforeClose(this))
                return;
            // With SaveChanges omitted the workbook closes unsaved without asking, whereas Excel
            // asks when there are unsaved changes.
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                if (Filename is string)
                    File.SaveAs((string)Filename);
                else
                    File.Save();
            }
            application.Workbooks.Items.Remove(this);
        }

        /// <summary>Raises WorkbookBeforeSave; unless cancelled, writes the file.</summary>
        public void Save()
        {
            if (!application.OnWorkbookBeforeSave(this))
                File.Save();
        }

        public void SaveAs([Optional] object Filename, [Optional] object FileFormat, [Optional] object Password, [Optional] object WriteResPassword,
            [Optional] object ReadOnlyRecommended, [Optional] object CreateBackup, [Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode,
            [Optional] object ConflictResolution, [Optional] object AddToMru, [Optional] object TextCodepage, [Optional] object TextVisualLayout,
            [Optional] object Local)
        {
            if (!application.OnWorkbookBeforeSave(this))
                File.SaveAs(Filename is string ? (string)Filename : FullName);
        }

        public void SaveCopyAs([Optional] object Filename)
        {
            File.SaveCopyAs((string)Filename);
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, [Optional] object Filename, [Optional] object Quality, [Optional] object IncludeDocProperties,
            [Optional] object IgnorePrintAreas, [Optional] object From, [Optional] object To, [Optional] object OpenAfterPublish,
            [Optional] object FixedFormatExtClassPtr)
        {
            // Every argument except Filename is ignored, including Type.
            File.ExportPdf((string)Filename);
        }
    }

    public class Windows
    {
        private readonly Window[] windows;

        internal Windows(params Window[] windows)
        {
            this.windows = windows;
        }

        public Window this[object Index]
        {
            get
            {
                int i = System.Convert.ToInt32(Index);
                if (i < 1 || i > windows.Length)
                    throw new COMException("The requested member of the collection does not exist: " + Index, unchecked((int)0x8002000B));
                return windows[i - 1];
            }
        }
    }

    /// <summary>A workbook's window (the ribbon's context and a task pane's window).</summary>
    public class Window
    {
    }
}
