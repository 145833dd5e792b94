// Stand-in for Microsoft Office's Word interop (the host): only the members this project calls.
// As in the real interop the types are COM interfaces (the code calls some methods both with and without `ref`,
// which C# allows only on [ComImport] interfaces); managed classes (ApplicationClass, DocumentClass...) stand behind them.
// A document is its file on disk (see DocumentFile); its text, selection and hyperlinks are kept in memory
// (read from word/document.xml when the file is a .docx; text edits are not written back into the file).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.StandIn;

namespace Microsoft.Office.Interop.Word
{
    public enum WdAlertLevel
    {
        wdAlertsNone = 0,
        wdAlertsAll = -1,
    }

    public enum WdSaveFormat
    {
        wdFormatXMLDocument = 12,
    }

    public enum WdExportFormat
    {
        wdExportFormatPDF = 17,
    }

    public enum WdExportOptimizeFor
    {
        wdExportOptimizeForOnScreen = 1,
    }

    public enum WdExportRange
    {
        wdExportAllDocument = 0,
    }

    public enum WdExportItem
    {
        wdExportDocumentContent = 0,
    }

    public enum WdGoToItem
    {
        wdGoToLine = 3,
    }

    public enum WdGoToDirection
    {
        wdGoToFirst = 1,
    }

    public enum WdCollapseDirection
    {
        wdCollapseEnd = 0,
    }

    public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);

    public delegate void ApplicationEvents4_NewDocumentEventHandler(Document Doc);

    public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);

    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);

    [ComImport]
    [Guid("23C35A0E-A8A8-4562-82CC-017FB77EEA9C")]
    public interface _Application
    {
        Document ActiveDocument { get; }

        Window ActiveWindow { get; }

        Documents Documents { get; }

        WdAlertLevel DisplayAlerts { get; set; }

        Selection Selection { get; }

        AddIns AddIns { get; }

        string Version { get; }

        COMAddIns COMAddIns { get; }

        void Quit([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
    }

    public interface ApplicationEvents4_Event
    {
        event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;

        event ApplicationEvents4_NewDocumentEventHandler NewDocument;

        event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;

        event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
    }

    public interface Application : _Application, ApplicationEvents4_Event
    {
    }

    [ComImport]
    [Guid("4AC94F26-C8DE-425D-B223-654969113872")]
    public interface Documents : IEnumerable
    {
        int Count { get; }

        Document Open(ref object FileName, [Optional] ref object ConfirmConversions, [Optional] ref object ReadOnly,
            [Optional] ref object AddToRecentFiles, [Optional] ref object PasswordDocument, [Optional] ref object PasswordTemplate,
            [Optional] ref object Revert, [Optional] ref object WritePasswordDocument, [Optional] ref object WritePasswordTemplate,
            [Optional] ref object Format, [Optional] ref object Encoding, [Optional] ref object Visible, [Optional] ref object OpenAndRepair,
            [Optional] ref object DocumentDirection, [Optional] ref object NoEncodingDialog, [Optional] ref object XMLTransform);

        Document Add([Optional] ref object Template, [Optional] ref object NewTemplate, [Optional] ref object DocumentType, [Optional] ref object Visible);
    }

    [ComImport]
    [Guid("27EA9465-5944-42C7-B4B3-E522889058A9")]
    public interface _Document
    {
        Application Application { get; }

        string FullName { get; }

        string Name { get; }

        bool ReadOnly { get; }

        bool Saved { get; set; }

        object BuiltInDocumentProperties { get; }

        object CustomDocumentProperties { get; }

        Hyperlinks Hyperlinks { get; }

        void Close([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);

        void Save();

        void SaveAs([Optional] ref object FileName, [Optional] ref object FileFormat, [Optional] ref object LockComments,
            [Optional] ref object Password, [Optional] ref object AddToRecentFiles, [Optional] ref object WritePassword,
            [Optional] ref object ReadOnlyRecommended, [Optional] ref object EmbedTrueTypeFonts, [Optional] ref object SaveNativePictureFormat,
            [Optional] ref object SaveFormsData, [Optional] ref object SaveAsAOCELetter, [Optional] ref object Encoding,
            [Optional] ref object InsertLineBreaks, [Optional] ref object AllowSubstitutions, [Optional] ref object LineEnding,
            [Optional] ref object AddBiDiMarks);

        void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport, WdExportOptimizeFor OptimizeFor,
            WdExportRange Range, int From, int To, WdExportItem Item);

        Range GoTo([Optional] ref object What, [Optional] ref object Which, [Optional] ref object Count, [Optional] ref object Name);
    }

    [ComImport]
    [Guid("8769BE2C-D987-4136-846F-8F601B484E34")]
    public interface Document : _Document
    {
    }

    public interface Window
    {
        Document Document { get; }
    }

    public interface AddIns
    {
        void Unload(bool RemoveFromList);
    }

    [ComImport]
    [Guid("673D8FE6-0972-4ADD-8CB0-94AC504EA86B")]
    public interface Selection
    {
        Range Range { get; }

        void InsertAfter(string Text);

        int Move([Optional] ref object Unit, [Optional] ref object Count);
    }

    [ComImport]
    [Guid("4134AA4A-BD72-4E88-8610-61056C60B5C7")]
    public interface Range
    {
        Hyperlinks Hyperlinks { get; }

        void InsertAfter(string Text);

        void Select();

        void Collapse([Optional] ref object Direction);

        int Move([Optional] ref object Unit, [Optional] ref object Count);

        int Delete([Optional] ref object Unit, [Optional] ref object Count);
    }

    [ComImport]
    [Guid("1E2C1AE8-046F-48DE-836F-37F7E1BA39D8")]
    public interface Hyperlinks : IEnumerable
    {
        Hyperlink Add(object Anchor, [Optional] ref object Address, [Optional] ref object SubAddress, [Optional] ref object ScreenTip,
            [Optional] ref object TextToDisplay, [Optional] ref object Target);
    }

    public interface Hyperlink
    {
        string Address { get; }

        Range Range { get; }
    }

    /// <summary>The Word application the host creates.</summary>
    public class ApplicationClass : Application, IHostApplication
    {
        private readonly OpenDocuments<DocumentClass> documents = new OpenDocuments<DocumentClass>(d => d.File);
        private readonly DocumentsCollection documentsCollection;

        public ApplicationClass()
        {
            documentsCollection = new DocumentsCollection(this);
            COMAddIns = new COMAddIns();
        }

        public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;

        public event ApplicationEvents4_NewDocumentEventHandler NewDocument;

        public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;

        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;

        public Document ActiveDocument
        {
            get { return documents.Active; }
        }

        public Window ActiveWindow
        {
            get { return documents.Active?.Window; }
        }

        public Documents Documents
        {
            get { return documentsCollection; }
        }

        /// <summary>
        /// Only stored here, and nothing in this stub reads it back, so setting wdAlertsNone
        /// changes nothing; in Word it suppresses prompts and alert messages.
        /// </summary>
        public WdAlertLevel DisplayAlerts { get; set; } = WdAlertLevel.wdAlertsAll;

        public Selection Selection
        {
            get { return documents.Active == null ? null : new SelectionImpl(documents.Active); }
        }

        public AddIns AddIns
        {
            get { return new AddInsImpl(COMAddIns); }
        }

        /// <summary>
        /// Settable and fixed at "16.0" in this stub; in Word, Application.Version is read-only and
        /// reports the running Word build.
        /// </summary>
        public string Version { get; set; } = "16.0";

        public COMAddIns COMAddIns { get; }

        object IHostApplication.ActiveWindowObject
        {
            get { return ActiveWindow; }
        }

        public void Quit([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument)
        {
            // Quit here only closes each open document in turn, passing SaveChanges on; in Word it
            // also ends the Word application itself.
            foreach (DocumentClass document in documents)
                document.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }

        internal void Activate(DocumentClass document)
        {
            documents.Activate(document);
        }

        internal bool OnDocumentBeforeSave(DocumentClass document)
        {
            // SaveAsUI always starts as false and any value a handler sets is dropped; in Word it
            // is true when the Save As dialog is about to be shown.
            bool saveAsUI = false, cancel = false;
            DocumentBeforeSave?.Invoke(document, ref saveAsUI, ref cancel);
            return cancel;
        }

        internal bool OnDocumentBeforeClose(DocumentClass document)
        {
            bool cancel = false;
            DocumentBeforeClose?.Invoke(document, ref cancel);
            return cancel;
        }

        internal void Remove(DocumentClass document)
        {
            documents.Remove(document);
        }

        private sealed class DocumentsCollection : Documents
        {
            private readonly ApplicationClass application;
            private int blank;

            public DocumentsCollection(ApplicationClass application)
            {
                this.application = application;
            }

            public int Count
            {
                get { return application.documents.Count; }
            }

            /// <summary>Opens the file (or activates it when it is already open) and raises DocumentOpen.</summary>
            public Document Open(ref object FileName, [Optional] ref object ConfirmConversions, [Optional] ref object ReadOnly,
                [Optional] ref object AddToRecentFiles, [Optional] ref object PasswordDocument, [Optional] ref object PasswordTemplate,
                [Optional] ref object Revert, [Optional] ref object WritePasswordDocument, [Optional] ref object WritePasswordTemplate,
                [Optional] ref object Format, [Optional] ref object Encoding, [Optional] ref object Visible, [Optional] ref object OpenAndRepair,
                [Optional] ref object DocumentDirection, [Optional] ref object NoEncodingDialog, [Optional] ref object XMLTransform)
            {
                // Only FileName and ReadOnly are read; options such as PasswordDocument, Format,
                // Visible or Revert, which Word applies, are ignored.
                var open = application.documents.Find((string)FileName);
                if (open != null)
                {
                    application.documents.Activate(open);
                    return open;
                }
                var document = new DocumentClass(application, DocumentFile.Open((string)FileName, ReadOnly is bool && (bool)ReadOnly));
                application.documents.Add(document);
                application.DocumentOpen?.Invoke(document);
                return document;
            }

            /// <summary>A new blank document, the active one (what choosing "Blank document" opens); raises NewDocument.</summary>
            public Document Add([Optional] ref object Template, [Optional] ref object NewTemplate, [Optional] ref object DocumentType, [Optional] ref object Visible)
            {
                // Template, NewTemplate, DocumentType and Visible are ignored, so every document
                // starts empty; Word builds the new document from the given template (Normal by
                // default).
                var document = new DocumentClass(application, DocumentFile.New("Document" + ++blank));
                application.documents.Add(document);
                application.NewDocument?.Invoke(document);
                return document;
            }

            public IEnumerator GetEnumerator()
            {
                return application.documents.GetEnumerator();
            }
        }

        private sealed class AddInsImpl : AddIns
        {
            private readonly COMAddIns addIns;

            public AddInsImpl(COMAddIns addIns)
            {
                this.addIns = addIns;
            }

            public void Unload(bool RemoveFromList)
            {
                // Here every COM add-in is disconnected and RemoveFromList is ignored; in Word,
                // AddIns holds templates and WLL add-ins, Unload unloads those, and RemoveFromList
                // also removes them from the list.
                foreach (COMAddIn addIn in addIns)
                    addIn.Connect = false;
            }
        }
    }

    /// <summary>An open Word document: its file, and its text with selection and hyperlinks.</summary>
    public class DocumentClass : Document
    {
        private readonly ApplicationClass application;
        private readonly StringBuilder text = new StringBuilder();
        internal readonly List<HyperlinkImpl> Links = new List<HyperlinkImpl>();
        internal int SelectionStart, SelectionEnd;

        internal DocumentClass(ApplicationClass application, DocumentFile file)
        {
            this.application = application;
            File = file;
            Window = new WindowImpl(this);
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            // Only the text of w:t runs is kept, with paragraphs joined by "\r" and no mark after
            // the last one; Word's document text also ends with a final paragraph mark.
            var body = file.ReadPart("word/document.xml");
            if (body != null)
                text.Append(string.Join("\r", body.Descendants(w + "p").Select(p => string.Concat(p.Descendants(w + "t").Select(t => t.Value)))));
        }

        internal DocumentFile File { get; }

        internal Window Window { get; }

        internal string Text
        {
            get { return text.ToString(); }
        }

        public Application Application
        {
            get { return application; }
        }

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

        public object BuiltInDocumentProperties
        {
            get { return File.BuiltInProperties; }
        }

        public object CustomDocumentProperties
        {
            get { return File.CustomProperties; }
        }

        public Hyperlinks Hyperlinks
        {
            get { return new HyperlinksImpl(this, 0, int.MaxValue); }
        }

        public void Activate()
        {
            application.Activate(this);
        }

        /// <summary>Raises DocumentBeforeClose; unless cancelled, saves when SaveChanges asks for it and closes.</summary>
        public void Close([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument)
        {
            if (application.OnDocumentBeforeClose(this))
                return;
            // With SaveChanges missing or wdPromptToSaveChanges (-2), Word asks the user about
            // unsaved changes; this stub never prompts and discards them.
            if ((SaveChanges is bool && (bool)SaveChanges) || (SaveChanges is int && (int)SaveChanges == -1))
                File.Save();
            application.Remove(this);
        }

        /// <summary>Raises DocumentBeforeSave; unless cancelled, writes the file.</summary>
        public void Save()
        {
            if (!application.OnDocumentBeforeSave(this))
                File.Save();
        }

        public void SaveAs([Optional] ref object FileName, [Optional] ref object FileFormat, [Optional] ref object LockComments,
            [Optional] ref object Password, [Optional] ref object AddToRecentFiles, [Optional] ref object WritePassword,
            [Optional] ref object ReadOnlyRecommended, [Optional] ref object EmbedTrueTypeFonts, [Optional] ref object SaveNativePictureFormat,
            [Optional] ref object SaveFormsData, [Optional] ref object SaveAsAOCELetter, [Optional] ref object Encoding,
            [Optional] ref object InsertLineBreaks, [Optional] ref object AllowSubstitutions, [Optional] ref object LineEnding,
            [Optional] ref object AddBiDiMarks)
        {
            // FileFormat and the other options are ignored, so no format conversion happens; Word
            // writes the file in the requested format.
            if (!application.OnDocumentBeforeSave(this))
                File.SaveAs(FileName is string ? (string)FileName : FullName);
        }

        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport, WdExportOptimizeFor OptimizeFor,
            WdExportRange Range, int From, int To, WdExportItem Item)
        {
            // ExportFormat, Range, From, To, Item and OpenAfterExport are ignored, so the output
            // is always a PDF of the whole document; Word honours them, including XPS output and
            // page ranges.
            File.ExportPdf(OutputFileName);
        }

        /// <summary>Goes to a line: the first one, or line Count.</summary>
        public Range GoTo([Optional] ref object What, [Optional] ref object Which, [Optional] ref object Count, [Optional] ref object Name)
        {
            // What and Which are ignored, and lines are counted as "\r"-separated paragraphs; Word
            // counts laid-out lines, wrapped ones included. Past the last paragraph, the loop
            // stops at the start of the last one.
            int line = Count is int ? (int)Count : 1, position = 0;
            for (int i = 1; i < line; i++)
            {
                int next = Text.IndexOf('\r', position);
                if (next < 0)
                    break;
                position = next + 1;
            }
            return new RangeImpl(this, position, position);
        }

        internal void Insert(int position, string value)
        {
            text.Insert(position, value);
            foreach (var link in Links)
            {
                if (link.Start >= position) link.Start += value.Length;
                if (link.End > position) link.End += value.Length;
            }
            if (SelectionStart > position) SelectionStart += value.Length;
            if (SelectionEnd > position) SelectionEnd += value.Length;
        }

        internal void Remove(int start, int length)
        {
            text.Remove(start, length);
            Links.RemoveAll(l => l.Start >= start && l.End <= start + length);
            Func<int, int> shift = p => p >= start + length ? p - length : Math.Min(p, start);
            foreach (var link in Links)
            {
                link.Start = shift(link.Start);
                link.End = shift(link.End);
            }
            SelectionStart = shift(SelectionStart);
            SelectionEnd = shift(SelectionEnd);
        }

        internal int Clamp(int position)
        {
            return Math.Max(0, Math.Min(position, text.Length));
        }
    }

    internal sealed class WindowImpl : Window
    {
        public WindowImpl(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    internal sealed class RangeImpl : Range
    {
        private readonly DocumentClass document;

        public RangeImpl(DocumentClass document, int start, int end)
        {
            this.document = document;
            Start = start;
            End = end;
        }

        public int Start { get; set; }

        public int End { get; set; }

        public Hyperlinks Hyperlinks
        {
            get { return new HyperlinksImpl(document, Start, End); }
        }

        /// <summary>Appends the text at the end of the range, which grows to include it.</summary>
        public void InsertAfter(string Text)
        {
            document.Insert(End, Text);
            End += Text.Length;
        }

        public void Select()
        {
            document.SelectionStart = Start;
            document.SelectionEnd = End;
        }

        /// <summary>Collapses to the start (default) or, with wdCollapseEnd, to the end.</summary>
        public void Collapse([Optional] ref object Direction)
        {
            if (Direction is WdCollapseDirection && (WdCollapseDirection)Direction == WdCollapseDirection.wdCollapseEnd)
                Start = End;
            else
                End = Start;
        }

        /// <summary>Collapses and moves by Count characters (default 1); returns the characters moved.</summary>
        public int Move([Optional] ref object Unit, [Optional] ref object Count)
        {
            // Unit is ignored, so the move is always by characters; Word also moves by words,
            // sentences, paragraphs and other units.
            int count = Count is int ? (int)Count : 1;
            int from = count >= 0 ? End : Start, to = document.Clamp(from + count);
            Start = End = to;
            return to - from;
        }

        /// <summary>Deletes the range's text, or Count characters (default 1) after a collapsed range.</summary>
        public int Delete([Optional] ref object Unit, [Optional] ref object Count)
        {
            // Unit is ignored, so a collapsed range always deletes characters; Word also deletes
            // by words and other units.
            int length = End > Start ? End - Start : document.Clamp(Start + (Count is int ? (int)Count : 1)) - Start;
            document.Remove(Start, length);
            End = Start;
            return length;
        }
    }

    internal sealed class SelectionImpl : Selection
    {
        private readonly DocumentClass document;

        public SelectionImpl(DocumentClass document)
        {
            this.document = document;
        }

        public Range Range
        {
            get { return new RangeImpl(document, document.SelectionStart, document.SelectionEnd); }
        }

        public void InsertAfter(string Text)
        {
            var range = new RangeImpl(document, document.SelectionStart, document.SelectionEnd);
            range.InsertAfter(Text);
            range.Select();
        }

        public int Move([Optional] ref object Unit, [Optional] ref object Count)
        {
            var range = new RangeImpl(document, document.SelectionStart, document.SelectionEnd);
            int moved = range.Move(ref Unit, ref Count);
            range.Select();
            return moved;
        }
    }

    internal sealed class HyperlinksImpl : Hyperlinks
    {
        private readonly DocumentClass document;
        private readonly int start, end;

        public HyperlinksImpl(DocumentClass document, int start, int end)
        {
            this.document = document;
            this.start = start;
            this.end = end;
        }

        /// <summary>Turns the anchor range into a link; its text becomes TextToDisplay (or the address when the range is empty).</summary>
        public Hyperlink Add(object Anchor, [Optional] ref object Address, [Optional] ref object SubAddress, [Optional] ref object ScreenTip,
            [Optional] ref object TextToDisplay, [Optional] ref object Target)
        {
            var anchor = (RangeImpl)Anchor;
            // SubAddress, ScreenTip and Target are ignored and not stored; Word keeps them on the
            // hyperlink.
            var display = TextToDisplay as string ?? (anchor.End > anchor.Start ? null : Address as string);
            if (display != null)
            {
                object unit = Type.Missing, count = Type.Missing;
                if (anchor.End > anchor.Start)
                    anchor.Delete(ref unit, ref count);
                anchor.InsertAfter(display);
            }
            var link = new HyperlinkImpl(document, anchor.Start, anchor.End, Address as string);
            document.Links.Add(link);
            return link;
        }

        public IEnumerator GetEnumerator()
        {
            return document.Links.Where(l => l.Start >= start && l.End <= end).ToList().GetEnumerator();
        }
    }

    internal sealed class HyperlinkImpl : Hyperlink
    {
        private readonly DocumentClass document;

        public HyperlinkImpl(DocumentClass document, int start, int end, string address)
        {
            this.document = document;
            Start = start;
            End = end;
            Address = address;
        }

        public int Start { get; set; }

        public int End { get; set; }

        public string Address { get; }

        public Range Range
        {
            get { return new RangeImpl(document, Start, End); }
        }
    }
}
