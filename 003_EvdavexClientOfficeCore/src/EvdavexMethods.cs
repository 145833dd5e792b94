/*
 * Static, stateless helpers for the Office client core. One checks a file name's extension against
 * a fixed set of Brainmarkable formats. The other turns a SendLinkType into a translated label
 * using the design-time translation service.
 */
#region Using
using System;
using System.Windows.Controls;
using System.Windows;
using SydaRel.EvdavexServices;
#endregion


namespace Evdavex.Client.Office.Core
{
    public static class EvdavexMethods
    {
        /// <summary>
        /// Determines if the file is Brainmarkable
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static Boolean IsBrainmarkable(string filename)
        {
            // Takes everything after the last dot and lowercases it, so "Report.DOCX" gives
            // "docx", which matches. With no dot, LastIndexOf returns -1 and Substring(0) returns
            // the whole name, which matches only if the name itself equals an extension such as
            // "pdf". A null filename throws.
            string extension = filename.Substring(filename.LastIndexOf(".") + 1).ToLower();
            switch (extension)
            {
                case "pdf":
                case "doc":
                case "docx":
                case "docm":
                case "dot":
                case "dotx":
                case "dotm":
                case "txt":
                case "rtf":
                case "html":
                case "htm":
                case "mht":
                case "mhtml":
                case "jpg":
                case "jpeg":
                case "png":
                case "gif":
                case "bmp":
                case "tiff":
                case "tif":
                case "ppt":
                case "pptx":
                case "pptm":
                case "pps":
                case "ppsx":
                case "ppsm":
                case "xls":
                case "xlsx":
                case "xlsm":
                case "xlsb":
                case "xlt":
                case "xltx":
                case "xltm":
                    // The matches cover PDF, Word, text and RTF, HTML and MHT, common raster
                    // images, PowerPoint and Excel formats. A trailing dot gives an empty
                    // extension, which falls to the default and returns false.
                    return true;

                default:
                    return false;
            }
        }


        /// <summary>
        /// Provides a user friendly string representation for the given send link type
        /// </summary>
        /// <param name="sendLinkType"></param>
        /// <returns></returns>
        public static string SendLinkTypeToText(SendLinkType sendLinkType)
        {
            switch (sendLinkType)
            {
                case SendLinkType.ExternalsAnonymous:
                    return DesignTimeWrapper.DesignTime.TranslationService.Translate("LinkType_ExternalsAnonymous");
                case SendLinkType.ExternalsWithPin:
                    return DesignTimeWrapper.DesignTime.TranslationService.Translate("LinkType_ExternalWithPIN");
                case SendLinkType.Externals:
                    return DesignTimeWrapper.DesignTime.TranslationService.Translate("LinkType_External");
                // Every value not listed above falls back to the DRMembers label, not only a
                // DR-members type.
                default:
                    return DesignTimeWrapper.DesignTime.TranslationService.Translate("LinkType_DRMembers");
            }
        }
    }
}
