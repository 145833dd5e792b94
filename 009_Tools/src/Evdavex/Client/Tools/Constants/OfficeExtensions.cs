/*
 * Lists file extensions for Excel, PowerPoint and Word as lowercase dotted strings and builds one
 * combined array from them.
 */
using System.Linq;
using System.Collections.Generic;
namespace Evdavex.Client.Tools.Constants
{
    public static class OfficeExtensions
    {
        public static readonly string[] ExcelExtensions = {
                                                              ".xls", ".xlsx", ".xlsm", ".xlsb", ".xlt", ".xltx", ".xltm", ".xltb"
                                                          };
        public static readonly string[] PowerpointExtensions =
            new[] {
                      ".ppt", ".pptx", ".pptm", ".pps", ".ppsx", ".ppsm"
                  };
        public static readonly string[] WordExtensions =
            new[] {
                      ".doc", ".docx", ".docm", ".dot", ".dotx", ".dotm", ".rtf"
                  };

        public static readonly string[] AllOfficeExtensions;

        /// <summary>
        /// Static field initializers run before this body, so the three arrays already exist here;
        /// the combined array is a copy of 21 entries in Excel, PowerPoint, Word order, and later
        /// changes to the source arrays do not reach it.
        /// </summary>
        static OfficeExtensions()
        {
            List<string> all = new List<string>();
            all.AddRange(ExcelExtensions);
            all.AddRange(PowerpointExtensions);
            all.AddRange(WordExtensions);
            AllOfficeExtensions = all.ToArray();
        }
    }
}
