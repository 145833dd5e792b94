/*
 * Holds lowercase, dot-prefixed extension lists for images and Office file families, plus Visual
 * Studio project extensions; the static constructor merges the three Office arrays into
 * AllOfficeExtensions.
 */
using System.Collections.Generic;
namespace Evdavex.Client.Common.Constants
{
    public static class FileExtensions
    {
        public static readonly string[] ImageWhichAreBrainmarkableExtensions = new string[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tiff", ".tif" };
        public static readonly string[] AllOfficeExtensions;
        public static readonly string[] ExcelExtensions = new string[] { ".xls", ".xlsx", ".xlsm", ".xlsb", ".xlt", ".xltx", ".xltm", ".xltb" };
        public static readonly string[] PowerpointExtensions = new string[] { ".ppt", ".pptx", ".pptm", ".pps", ".ppsx", ".ppsm" };
        public static readonly string[] WordExtensions = new string[] { ".doc", ".docx", ".docm", ".dot", ".dotx", ".dotm", ".rtf" };
        public const string FileExtensionVisualStudioCsharpProject = ".csproj";
        public const string FileExtensionVisualStudioVisualBasicProject = ".vbproj";
        public const string FileExtensionVisualStudioWixProject = ".wixproj";

        /// <summary>
        /// Runs after the field initializers, so the Excel, PowerPoint and Word arrays are already
        /// filled; the merged array keeps that order and holds 8 + 6 + 7 = 21 entries.
        /// </summary>
        static FileExtensions()
        {
            var list = new List<string>();
            list.AddRange(ExcelExtensions);
            list.AddRange(PowerpointExtensions);
            list.AddRange(WordExtensions);
            AllOfficeExtensions = list.ToArray();
        }
    }
}
