/*
 * Turns a drop from Outlook into file names and in-memory contents. The constructor accepts only
 * data carrying "FileGroupDescriptorW". GetData answers that format with names parsed from the
 * descriptor block, answers "FileContents" with one MemoryStream per name, and passes any other
 * format through. Contents are fetched item by item, by index, through the COM data object;
 * without that interface only a single item can be read from the managed data.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;
using IDataObject = System.Windows.Forms.IDataObject;

namespace Evdavex.Client.Office.Outlook
{
    /// <summary>
    /// Reads the items dragged out of Outlook (mails, attachments): their file names from
    /// "FileGroupDescriptorW" and their contents, one stream per item, from "FileContents".
    /// </summary>
    internal class OutlookDataObject
    {
        /// <summary>
        /// The descriptor block opens with a 4-byte count followed by descriptors of this many
        /// bytes. Each descriptor holds a 520-byte UTF-16 name at FileNameOffset, so name i starts
        /// at 4 + i * 592 + 72, which is 668 for i = 1.
        /// </summary>
        private const int FileDescriptorSize = 592;
        private const int FileNameOffset = 72;
        private readonly IDataObject data;

        /// <param name="data">The dropped data; throws when it holds no Outlook items.</param>
        public OutlookDataObject(IDataObject data)
        {
            if (data == null || !data.GetDataPresent("FileGroupDescriptorW"))
            {
                throw new ArgumentException("The data holds no Outlook items.", "data");
            }
            this.data = data;
        }

        /// <summary>"FileGroupDescriptorW": string[] of file names; "FileContents": MemoryStream[]; other formats as given.</summary>
        public object GetData(string format)
        {
            switch (format)
            {
                case "FileGroupDescriptorW":
                    return GetFileNames();
                case "FileContents":
                    // The names are read first only for their count. Item i is fetched with lindex
                    // i, so contents[i] lines up with names[i].
                    var names = GetFileNames();
                    var contents = new MemoryStream[names.Length];
                    for (var i = 0; i < names.Length; i++)
                    {
                        contents[i] = GetFileContents(i, names.Length);
                    }
                    return contents;
                default:
                    return data.GetData(format);
            }
        }

        private string[] GetFileNames()
        {
            var bytes = ReadAll(data.GetData("FileGroupDescriptorW"));
            var count = BitConverter.ToInt32(bytes, 0);
            var names = new string[count];
            for (var i = 0; i < count; i++)
            {
                var name = Encoding.Unicode.GetString(bytes, 4 + i * FileDescriptorSize + FileNameOffset, 520);
                // The name field has a fixed size, so the text after the first NUL is padding. A
                // name that fills all 260 characters has no NUL and is kept whole.
                var end = name.IndexOf('\0');
                names[i] = end < 0 ? name : name.Substring(0, end);
            }
            return names;
        }

        private MemoryStream GetFileContents(int index, int count)
        {
            // Through the COM interface, lindex picks one item out of several; the managed GetData
            // call takes no index.
            var comData = data as System.Runtime.InteropServices.ComTypes.IDataObject;
            if (comData != null)
            {
                var format = new FORMATETC
                {
                    cfFormat = (short)DataFormats.GetFormat("FileContents").Id,
                    dwAspect = DVASPECT.DVASPECT_CONTENT,
                    lindex = index,
                    tymed = TYMED.TYMED_ISTREAM | TYMED.TYMED_HGLOBAL
                };
                STGMEDIUM medium;
                comData.GetData(ref format, out medium);
                try
                {
                    // Either requested medium may come back. A stream is read whole, using the
                    // size reported by Stat; a global memory block is copied while it is locked.
                    if (medium.tymed == TYMED.TYMED_ISTREAM)
                    {
                        var stream = (IStream)Marshal.GetObjectForIUnknown(medium.unionmember);
                        System.Runtime.InteropServices.ComTypes.STATSTG stat;
                        stream.Stat(out stat, 1);
                        var buffer = new byte[stat.cbSize];
                        stream.Read(buffer, buffer.Length, IntPtr.Zero);
                        return new MemoryStream(buffer);
                    }
                    if (medium.tymed == TYMED.TYMED_HGLOBAL)
                    {
                        var size = GlobalSize(medium.unionmember).ToInt32();
                        var buffer = new byte[size];
                        Marshal.Copy(GlobalLock(medium.unionmember), buffer, 0, size);
                        GlobalUnlock(medium.unionmember);
                        return new MemoryStream(buffer);
                    }
                }
                finally
                {
                    // Releases the stream or memory block the source handed over; the buffers
                    // already copied from it stay valid.
                    ReleaseStgMedium(ref medium);
                }
            }
            // Reached without the COM interface, or when another medium came back. The managed
            // call has no index, so its result can only be matched to an item when there is
            // exactly one.
            if (count != 1)
            {
                throw new NotSupportedException("The contents of several dragged items need the COM data object.");
            }
            return new MemoryStream(ReadAll(data.GetData("FileContents")));
        }

        /// <summary>
        /// Depending on the source, a format arrives as a byte array or as a stream; either one is
        /// turned into a byte array.
        /// </summary>
        private static byte[] ReadAll(object value)
        {
            var bytes = value as byte[];
            if (bytes != null)
            {
                return bytes;
            }
            var copy = new MemoryStream();
            ((Stream)value).CopyTo(copy);
            return copy.ToArray();
        }

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalSize(IntPtr hMem);

        [DllImport("ole32.dll")]
        private static extern void ReleaseStgMedium(ref STGMEDIUM pmedium);
    }
}
