// Stand-in for the file side of an Office document (Excel, Word, PowerPoint): the document is its file on disk.
// Open reads the file, Save/SaveAs/SaveCopyAs write it; document properties are kept per document and,
// for Office Open XML packages, stored in the package's docProps parts as Office stores them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Microsoft.Office.Core;

// the host program (stubs/OfficeHost) reaches a document's window and activates it, as Office's own windows do
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("OfficeHost")]

namespace Microsoft.Office.StandIn
{
    /// <summary>
    /// Stands in for an open document's file. It holds the file's bytes and path. When the document
    /// is opened, it reads the custom properties and the last save time from an Office Open XML
    /// package. It writes them back into the package on each save.
    /// </summary>
    internal sealed class DocumentFile
    {
        private const string LastSaveTime = "Last save time";
        private static readonly XNamespace Custom = "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties";
        private static readonly XNamespace Vt = "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";
        private static readonly XNamespace ContentTypes = "http://schemas.openxmlformats.org/package/2006/content-types";
        private static readonly XNamespace Rels = "http://schemas.openxmlformats.org/package/2006/relationships";
        private static readonly XNamespace DcTerms = "http://purl.org/dc/terms/";
        private static readonly XNamespace CoreProperties = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        private byte[] content;
        private bool saved;
        // Office's documents live in the apartment of its UI thread: a call from another thread waits until that thread is free.
        private readonly SynchronizationContext apartment = SynchronizationContext.Current;
        private readonly Thread owner = Thread.CurrentThread;

        private DocumentFile(string fullName, byte[] content, bool readOnly)
        {
            FullName = fullName;
            this.content = content;
            ReadOnly = readOnly;
            CustomProperties = new DocumentProperties(() => Saved = false);
            BuiltInProperties = new DocumentProperties(() => Saved = false);
            ReadProperties();
            Saved = true;
        }

        public string FullName { get; private set; }

        public string Name
        {
            get { return Path.GetFileName(FullName); }
        }

        public bool ReadOnly { get; private set; }

        public bool Saved
        {
            get
            {
                if (apartment == null || Thread.CurrentThread == owner)
                    return saved;
                var value = false;
                apartment.Send(state => value = saved, null);
                return value;
            }
            set { saved = value; }
        }

        public DocumentProperties CustomProperties { get; }

        public DocumentProperties BuiltInProperties { get; }

        public static DocumentFile Open(string path, bool readOnly)
        {
            var fullName = Path.GetFullPath(path);
            if (!File.Exists(fullName))
                throw new COMException("Sorry, we couldn't find " + fullName + ".", unchecked((int)0x800A03EC));
            readOnly |= (File.GetAttributes(fullName) & FileAttributes.ReadOnly) != 0;
            return new DocumentFile(fullName, File.ReadAllBytes(fullName), readOnly);
        }

        /// <summary>A new blank document: no file yet, under the name Office gives it ("Book1", "Document1", ...).</summary>
        public static DocumentFile New(string name)
        {
            return new DocumentFile(name, new byte[0], false);
        }

        public bool IsSameFile(string path)
        {
            return string.Equals(FullName, Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase);
        }

        public void Save()
        {
            lock (this)
            {
                if (ReadOnly)
                    throw new COMException("'" + Name + "' is read-only. To keep a copy, save it with another name.", unchecked((int)0x800A03EC));
                Write(FullName, DateTime.Now);
            }
        }

        public void SaveAs(string path)
        {
            lock (this)
            {
                FullName = Path.GetFullPath(path);
                ReadOnly = false;
                Write(FullName, DateTime.Now);
            }
        }

        public void SaveCopyAs(string path)
        {
            lock (this)
                File.WriteAllBytes(Path.GetFullPath(path), Package(DateTime.Now));
        }

        /// <summary>Writes a one-page PDF naming the document.</summary>
        public void ExportPdf(string path)
        {
            // The PDF holds only the document's name, set in Helvetica on one A4 page, whereas
            // Excel's export renders the workbook's contents.
            var text = Name.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            var stream = "BT /F1 14 Tf 72 770 Td (" + text + ") Tj ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + Encoding.ASCII.GetByteCount(stream) + " >>\nstream\n" + stream + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(Path.GetFullPath(path), Encoding.ASCII.GetBytes(pdf.ToString()));
        }

        /// <summary>A part of the Office Open XML package, or null.</summary>
        public XDocument ReadPart(string partName)
        {
            if (!IsPackage(content))
                return null;
            using (var zip = new ZipArchive(new MemoryStream(content), ZipArchiveMode.Read))
            {
                var entry = zip.GetEntry(partName);
                if (entry == null)
                    return null;
                using (var s = entry.Open())
                    return XDocument.Load(s);
            }
        }

        private void Write(string path, DateTime saveTime)
        {
            content = Package(saveTime);
            File.WriteAllBytes(path, content);
            BuiltInProperties.Set(LastSaveTime, saveTime);
            Saved = true;
        }

        private static bool IsPackage(byte[] bytes)
        {
            return bytes.Length > 4 && bytes[0] == 'P' && bytes[1] == 'K' && bytes[2] == 3 && bytes[3] == 4;
        }

        private void ReadProperties()
        {
            var custom = ReadPart("docProps/custom.xml");
            if (custom != null)
            {
                foreach (var property in custom.Root.Elements(Custom + "property"))
                    CustomProperties.Set((string)property.Attribute("name"), property.Elements().Select(e => e.Value).FirstOrDefault());
            }
            // Only the custom properties and the modified time are read, so the built-in
            // collection holds no other entries and asking it for a standard name such as Title
            // throws, whereas Office's built-in collection always holds the standard properties.
            var modified = ReadPart("docProps/core.xml")?.Root?.Element(DcTerms + "modified");
            DateTime lastSave;
            if (modified != null && DateTime.TryParse(modified.Value, null, System.Globalization.DateTimeStyles.AdjustToUniversal, out lastSave))
                BuiltInProperties.Set(LastSaveTime, lastSave.ToLocalTime());
        }

        /// <summary>The file's bytes with the current custom properties and save time in the package.</summary>
        private byte[] Package(DateTime saveTime)
        {
            // Content that is not a zip package is written back unchanged and keeps no properties.
            // This includes the empty bytes of a new blank document, so saving one gives an empty
            // file, whereas Office writes a complete document.
            if (!IsPackage(content))
                return content;
            var parts = new Dictionary<string, byte[]>();
            using (var input = new ZipArchive(new MemoryStream(content), ZipArchiveMode.Read))
                foreach (var entry in input.Entries)
                    using (var s = entry.Open())
                    using (var m = new MemoryStream())
                    {
                        s.CopyTo(m);
                        parts[entry.FullName] = m.ToArray();
                    }
            var contentTypes = Load(parts, "[Content_Types].xml") ?? new XDocument(new XElement(ContentTypes + "Types"));
            var rels = Load(parts, "_rels/.rels") ?? new XDocument(new XElement(Rels + "Relationships"));
            var core = Load(parts, "docProps/core.xml") ?? new XDocument(new XElement(CoreProperties + "coreProperties",
                new XAttribute(XNamespace.Xmlns + "cp", CoreProperties), new XAttribute(XNamespace.Xmlns + "dcterms", DcTerms),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi)));
            var modified = core.Root.Element(DcTerms + "modified");
            if (modified == null)
                core.Root.Add(modified = new XElement(DcTerms + "modified", new XAttribute(Xsi + "type", "dcterms:W3CDTF")));
            modified.Value = saveTime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ");
            var custom = new XElement(Custom + "Properties", new XAttribute(XNamespace.Xmlns + "vt", Vt));
            int pid = 2;
            foreach (DocumentProperty property in CustomProperties)
            {
                // Every custom property is written as a vt:lpwstr string and read back as a
                // string, so a number, date or Boolean loses its type, unlike Office, which stores
                // each property with its own type.
                custom.Add(new XElement(Custom + "property",
                    new XAttribute("fmtid", "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}"),
                    new XAttribute("pid", pid++),
                    new XAttribute("name", property.Name),
                    new XElement(Vt + "lpwstr", Convert.ToString(property.Value))));
            }
            AddPart(parts, contentTypes, rels, "docProps/core.xml", core, "application/vnd.openxmlformats-package.core-properties+xml",
                "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties");
            AddPart(parts, contentTypes, rels, "docProps/custom.xml", new XDocument(custom), "application/vnd.openxmlformats-officedocument.custom-properties+xml",
                "http://schemas.openxmlformats.org/officeDocument/2006/relationships/custom-properties");
            parts["[Content_Types].xml"] = Bytes(contentTypes);
            parts["_rels/.rels"] = Bytes(rels);
            var output = new MemoryStream();
            using (var zip = new ZipArchive(output, ZipArchiveMode.Create, true))
                foreach (var part in parts)
                    using (var target = zip.CreateEntry(part.Key).Open())
                        target.Write(part.Value, 0, part.Value.Length);
            return output.ToArray();
        }

        private static XDocument Load(Dictionary<string, byte[]> parts, string name)
        {
            byte[] bytes;
            return parts.TryGetValue(name, out bytes) ? XDocument.Load(new MemoryStream(bytes)) : null;
        }

        private static byte[] Bytes(XDocument xml)
        {
            var m = new MemoryStream();
            xml.Save(m);
            return m.ToArray();
        }

        /// <summary>Stores the part, with its content type and package relationship when they are missing.</summary>
        private static void AddPart(Dictionary<string, byte[]> parts, XDocument contentTypes, XDocument rels, string name, XDocument xml,
            string contentType, string relationshipType)
        {
            parts[name] = Bytes(xml);
            if (!contentTypes.Root.Elements(ContentTypes + "Override").Any(e => (string)e.Attribute("PartName") == "/" + name))
                contentTypes.Root.Add(new XElement(ContentTypes + "Override", new XAttribute("PartName", "/" + name), new XAttribute("ContentType", contentType)));
            if (!rels.Root.Elements(Rels + "Relationship").Any(e => (string)e.Attribute("Type") == relationshipType))
                rels.Root.Add(new XElement(Rels + "Relationship", new XAttribute("Id", "rId" + Path.GetFileNameWithoutExtension(name)),
                    new XAttribute("Type", relationshipType), new XAttribute("Target", name)));
        }
    }

    /// <summary>The open documents of a host application, with the active one.</summary>
    internal sealed class OpenDocuments<T> where T : class
    {
        private readonly List<T> items = new List<T>();
        private readonly Func<T, DocumentFile> fileOf;

        public OpenDocuments(Func<T, DocumentFile> fileOf)
        {
            this.fileOf = fileOf;
        }

        public T Active { get; private set; }

        public int Count
        {
            get { lock (items) return items.Count; }
        }

        public void Add(T document)
        {
            lock (items)
            {
                items.Add(document);
                Active = document;
            }
        }

        public void Activate(T document)
        {
            lock (items)
                if (items.Contains(document))
                    Active = document;
        }

        public void Remove(T document)
        {
            lock (items)
            {
                items.Remove(document);
                if (Active == document)
                    Active = items.LastOrDefault();
            }
        }

        public T Find(string path)
        {
            lock (items) return items.FirstOrDefault(d => fileOf(d).IsSameFile(path));
        }

        /// <summary>By 1-based number, by name or by full name, as Office collections do.</summary>
        public T Item(object index)
        {
            lock (items)
            {
                var name = index as string;
                T found = name != null
                    ? items.FirstOrDefault(d => string.Equals(fileOf(d).Name, name, StringComparison.OrdinalIgnoreCase) || fileOf(d).IsSameFile(name))
                    : (Convert.ToInt32(index) >= 1 && Convert.ToInt32(index) <= items.Count ? items[Convert.ToInt32(index) - 1] : null);
                if (found == null)
                    throw new COMException("The requested member of the collection does not exist: " + index, unchecked((int)0x8002000B));
                return found;
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (items) return items.ToList().GetEnumerator();
        }
    }

    /// <summary>A host application that can tell its active window (a task pane added without a window goes there).</summary>
    internal interface IHostApplication
    {
        object ActiveWindowObject { get; }
    }
}
