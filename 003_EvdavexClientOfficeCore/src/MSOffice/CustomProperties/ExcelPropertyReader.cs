/*
 * Reads the custom document properties of an Excel workbook file. It starts a hidden Excel
 * instance through COM, opens the file, copies the properties into a dictionary and closes the
 * workbook without saving.
 */
using Evdavex.Client.Office.Core.MSOffice;

using Microsoft.Office.Interop.Excel;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Evdavex.Client.Office.Core.MSOffice.CustomProperties
{
    public class ExcelPropertyReader
    {
        public static Dictionary<string, string> GetProperties(string filePath)
        {
            #region starting an excel instance by its class id
            var excelType = Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
            var excelApplication = (Application)Activator.CreateInstance(excelType);
            excelApplication.Visible = false;
            #endregion
            Dictionary<string, string> properties;
            try
            {
                // Quit runs in the finally block, so the started instance is told to exit even
                // when opening or reading fails; the exception then propagates and nothing is
                // returned.
                var workbook = excelApplication.Workbooks.Open(filePath);
                properties = OfficeHelpers.GetDocumentProperties(workbook.CustomDocumentProperties);
                workbook.Close(false);
            }
            finally
            {
                excelApplication.Quit();
            }
            return properties;
        }
    }
}
