/*
 * Reads the custom document properties of a Word file through a hidden Word instance started via
 * COM. The document is closed without saving, and Word is quit afterwards.
 */
using Evdavex.Client.Common.Constants;
using Evdavex.Client.Office.Core.MSOffice;

using Microsoft.Office.Interop.Word;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography.Pkcs;

namespace Evdavex.Client.Office.Core.MSOffice.CustomProperties
{
    public class WordPropertyReader
    {
        public static Dictionary<string, string> GetProperties(string filePath)
        {
            #region starting a word instance by its class id
            var wordType = Marshal.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046"));
            dynamic word = Activator.CreateInstance(wordType);
            word.Visible = false;
            var app = (Microsoft.Office.Interop.Word.Application)word;
            // Add-ins loaded in the new instance are unloaded before any document is opened,
            // without removing them from the add-ins list.
            app.AddIns.Unload(false);
            var docs = app.Documents;
            #endregion
            // Type.Missing fills the optional COM parameters of Close and Quit, so Word uses its
            // defaults for them.
            object missing = System.Type.Missing;
            try
            {
                var documentOpen = docs.Open(filePath);
                Dictionary<string, string> properties = OfficeHelpers.GetDocumentProperties(documentOpen.CustomDocumentProperties);
                // The flag is boxed into an object because Close takes ref object parameters;
                // false discards any changes.
                object doNotSaveChanges = false;
                var document = (Microsoft.Office.Interop.Word._Document)documentOpen;
                document.Close(ref doNotSaveChanges, ref missing, ref missing);
                return properties;
            }
            finally
            {
                // The cast to _Application selects the Quit method, since Application also exposes
                // a Quit event. Being in finally, it runs even when opening or reading the
                // document fails.
                var quitApplication = (Microsoft.Office.Interop.Word._Application)app;
                quitApplication.Quit(missing, missing, missing);
            }
        }
    }
}
