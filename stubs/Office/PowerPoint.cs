// Stand-in for Microsoft Office's PowerPoint interop (the host): only the members this project calls.
// A presentation is its file on disk (see DocumentFile); the host events are raised by the operations that cause them.
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.StandIn;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpAlertLevel
    {
        ppAlertsAll = 2,
    }

    public enum PpSaveAsFileType
    {
        ppSaveAsDefault = 11,
    }

    public enum PpFixedFormatType
    {
        ppFixedFormatTypePDF = 2,
    }

    public enum PpFixedFormatIntent
    {
        ppFixedFormatIntentScreen = 1,
    }

    public enum PpPrintHandoutOrder
    {
        ppPrintHandoutVerticalFirst = 1,
    }

    public enum PpPrintOutputType
    {
        ppPrintOutputSlides = 1,
    }

    public enum PpPrintRangeType
    {
        ppPrintAll = 1,
    }

    public delegate void EApplication_PresentationOpenEventHandler(Presentation Pres);

    public delegate void EApplication_NewPresentationEventHandler(Presentation Pres);

    public delegate void EApplication_PresentationBeforeSaveEventHandler(Presentation Pres, ref bool Cancel);

    public delegate void EApplication_PresentationBeforeCloseEventHandler(Presentation Pres, ref bool Cancel);

    public class Application : IHostApplication
    {
        public Application()
        {
            Presentations = new Presentations(this);
            COMAddIns = new COMAddIns();
        }

        public event EApplication_PresentationOpenEventHandler PresentationOpen;

        public event EApplication_NewPresentationEventHandler NewPresentation;

        public event EApplication_PresentationBeforeSaveEventHandler PresentationBeforeSave;

        public event EApplication_PresentationBeforeCloseEventHandler PresentationBeforeClose;

        public Presentations Presentations { get; }

        public Presentation ActivePresentation
        {
            get { return Presentations.Items.Active; }
        }

        public DocumentWindow ActiveWindow
        {
            get { return ActivePresentation?.Window; }
        }

        public PpAlertLevel DisplayAlerts { get; set; } = PpAlertLevel.ppAlertsAll;

        /// <summary>
        /// This stub fixes Version at "16.0" and lets callers set it, unlike PowerPoint, where
        /// Version is read-only and reports the running release.
        /// </summary>
        public string Version { get; set; } = "16.0";

        public COMAddIns COMAddIns { get; }

        object IHostApplication.ActiveWindowObject
        {
            get { return ActiveWindow; }
        }

        internal void OnPresentationOpen(Presentation presentation)
        {
            PresentationOpen?.Invoke(presentation);
        }

        internal void OnNewPresentation(Presentation presentation)
        {
            NewPresentation?.Invoke(presentation);
        }

        internal bool OnPresentationBeforeSave(Presentation presentation)
        {
            bool cancel = false;
            PresentationBeforeSave?.Invoke(presentation, ref cancel);
            return cancel;
        }

        internal bool OnPresentationBeforeClose(Presentation presentation)
        {
            bool cancel = false;
            PresentationBeforeClose?.Invoke(presentation, ref cancel);
            return cancel;
        }
    }

    public class Presentations : IEnumerable
    {
        private readonly Application application;
        private int blank;

        internal Presentations(Application application)
        {
            this.application = application;
            Items = new OpenDocuments<Presentation>(p => p.File);
        }

        internal OpenDocuments<Presentation> Items { get; }

        public int Count
        {
            get { return Items.Count; }
        }

        public Presentation this[object Index]
        {
            get { return Items.Item(Index); }
        }

        /// <summary>Opens the file (or activates it when it is already open) and raises PresentationOpen.</summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse,
            MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            var open = Items.Find(FileName);
            if (open != null)
            {
                Items.Activate(open);
                return open;
            }
            // This stub ignores Untitled and WithWindow and always gives the presentation a
            // window, unlike PowerPoint, which can open a file without a window when WithWindow is
            // msoFalse.
            var presentation = new Presentation(application, DocumentFile.Open(FileName, ReadOnly == MsoTriState.msoTrue));
            Items.Add(presentation);
            application.OnPresentationOpen(presentation);
            return presentation;
        }

        /// <summary>A new blank presentation, the active one (what choosing "Blank presentation" opens); raises NewPresentation.</summary>
        public Presentation Add(MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            // WithWindow is ignored here, so the new presentation always gets a window, unlike
            // PowerPoint, where msoFalse adds one without a window.
            var presentation = new Presentation(application, DocumentFile.New("Presentation" + ++blank));
            Items.Add(presentation);
            application.OnNewPresentation(presentation);
            return presentation;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class Presentation
    {
        private readonly Application application;

        internal Presentation(Application application, DocumentFile file)
        {
            this.application = application;
            File = file;
            Window = new DocumentWindow(this);
        }

        internal DocumentFile File { get; }

        internal DocumentWindow Window { get; }

        public string FullName
        {
            get { return File.FullName; }
        }

        public string Name
        {
            get { return File.Name; }
        }

        public MsoTriState ReadOnly
        {
            get { return File.ReadOnly ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
        }

        public MsoTriState Saved
        {
            get { return File.Saved ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
            set { File.Saved = value == MsoTriState.msoTrue; }
        }

        public object BuiltInDocumentProperties
        {
            get { return File.BuiltInProperties; }
        }

        public object CustomDocumentProperties
        {
            get { return File.CustomProperties; }
        }

        /// <summary>Raises PresentationBeforeClose; unless cancelled, closes without saving.</summary>
        public void Close()
        {
            if (!application.OnPresentationBeforeClose(this))
                application.Presentations.Items.Remove(this);
        }

        /// <summary>Raises PresentationBeforeSave; unless cancelled, writes the file.</summary>
        public void Save()
        {
            if (!application.OnPresentationBeforeSave(this))
                File.Save();
        }

        public void SaveAs(string FileName, PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault,
            MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed)
        {
            // This stub ignores FileFormat and EmbedTrueTypeFonts and only hands the name to the
            // file, unlike PowerPoint, whose SaveAs writes the format that FileFormat names.
            if (!application.OnPresentationBeforeSave(this))
                File.SaveAs(FileName);
        }

        public void ExportAsFixedFormat(string Path, PpFixedFormatType FixedFormatType,
            PpFixedFormatIntent Intent = PpFixedFormatIntent.ppFixedFormatIntentScreen, MsoTriState FrameSlides = MsoTriState.msoFalse,
            PpPrintHandoutOrder HandoutOrder = PpPrintHandoutOrder.ppPrintHandoutVerticalFirst,
            PpPrintOutputType OutputType = PpPrintOutputType.ppPrintOutputSlides, MsoTriState PrintHiddenSlides = MsoTriState.msoFalse,
            object PrintRange = null, PpPrintRangeType RangeType = PpPrintRangeType.ppPrintAll, string SlideShowName = "",
            bool IncludeDocProperties = false, bool KeepIRMSettings = true, bool DocStructureTags = true, bool BitmapMissingFonts = true,
            bool UseISO19005_1 = false, object ExternalExporter = null)
        {
            // This stub ignores every argument except Path and always writes a PDF, unlike
            // PowerPoint, which writes XPS when FixedFormatType asks for it and honours the range
            // and output options.
            File.ExportPdf(Path);
        }
    }

    /// <summary>A presentation's window (the ribbon's context and a task pane's window).</summary>
    public class DocumentWindow
    {
        internal DocumentWindow(Presentation presentation)
        {
            Presentation = presentation;
        }

        public Presentation Presentation { get; }
    }
}
