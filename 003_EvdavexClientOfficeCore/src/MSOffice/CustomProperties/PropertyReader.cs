/*
 * Picks the Word or Excel property reader by the file's extension and returns that reader's custom
 * properties.
 */
using Evdavex.Client.Common.Constants;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Evdavex.Client.Office.Core.MSOffice.CustomProperties
{
    public class PropertyReader
    {
        private readonly string FilePath;
        public PropertyReader(string filePath)
        {
            FilePath = filePath;
        }

        public Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> properties = null;
            var extension = Path.GetExtension(FilePath);
            #region Word
            // Path.GetExtension yields the extension with its leading dot, which is compared by
            // exact string equality against the configured lists. Word is checked first, and any
            // other extension, including none, leaves the result null.
            if (FileExtensions.WordExtensions.ToList().Contains(extension))
                properties = WordPropertyReader.GetProperties(FilePath);
            #endregion
            #region Excel
            else if (FileExtensions.ExcelExtensions.Contains(extension))
                properties = ExcelPropertyReader.GetProperties(FilePath);
            #endregion
            return properties;
        }
    }
}
