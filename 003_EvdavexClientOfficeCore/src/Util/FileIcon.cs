using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Evdavex.Client.Office.Core.Util
{
    /// <summary>
    /// The small shell icon Windows shows for a file name's extension; the file need not exist.
    /// </summary>
    public static class FileIcon
    {
        private const uint SHGFI_ICON = 0x000000100;
        private const uint SHGFI_SMALLICON = 0x000000001;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Returns the icon image for the extension of the given name, or null when the name has no
        /// extension or the shell has no icon for it (also where there is no Windows shell).
        /// </summary>
        public static Image GetIcon(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !Path.HasExtension(fileName))
            {
                return null;
            }

            try
            {
                var info = new SHFILEINFO();
                SHGetFileInfo(Path.GetExtension(fileName), FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), SHGFI_ICON | SHGFI_SMALLICON | SHGFI_USEFILEATTRIBUTES);
                if (info.hIcon == IntPtr.Zero)
                {
                    return null;
                }

                try
                {
                    using (var icon = Icon.FromHandle(info.hIcon))
                    {
                        return icon.ToBitmap();
                    }
                }
                finally
                {
                    DestroyIcon(info.hIcon);
                }
            }
            catch (Exception)
            {
                // No shell32 (e.g. under Mono on Linux): the callers fall back to their generic icon.
                return null;
            }
        }
    }
}
