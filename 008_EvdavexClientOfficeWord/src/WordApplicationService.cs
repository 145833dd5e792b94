/*
 * Adapts the Word add-in to the shared application helper interface, mostly by forwarding each
 * call to the add-in's global instance, its Word application, ribbon, dispatcher and settings
 * service. The download-properties dictionary in the add-in's application info is state shared
 * with the document wrappers. Entries added here are looked up by a wrapper under the document's
 * full path when that wrapper is constructed, so they must be added before the file is opened.
 * Opening a file also saves it at once through its wrapper, and the two save-alert methods are
 * meant to bracket a save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Extensions;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Service.FileTransfer;
using SydaRel.EvdavexServices;
using Microsoft.Office.Interop.Word;

namespace Evdavex.Client.Office.Word
{
	public class WordApplicationService : IApplicationHelperService
	{
	    private readonly ISettingsService settingsService;

	    public WordApplicationService(ISettingsService settingsService)
	    {
	        this.settingsService = settingsService;
	    }

        public bool PollDocumentStatusActive { get; set; }

        public bool ClosingOnCheckout { get; set; }

        public string DefaultFileExtension()
        {
            return ".docx";
        }

        public string ActiveDocumentName()
        {
            // Returns an empty string when no document is open, which guards the ActiveDocument
            // access; otherwise strips the extension, so Report.docx gives Report.
            return Globals.ThisAddIn.Application.Documents.Count == 0 ? string.Empty : Path.GetFileNameWithoutExtension(Globals.ThisAddIn.Application.ActiveDocument.Name);
        }

        public void SetInteractiveStatus(bool status)
        {
            // Nothing to do. 
        }

        [MethodTraceExcludeLogging]
        public List<IOfficeWrappedObject> Documents
        {
            // ToList builds a new list on each call, so adding to or removing from it does not
            // change the wrapper registry itself.
            get { return Globals.ThisAddIn.AddInService.ApplicationInfo.WrappedOfficeObjects.Values.ToList(); }
        }

        public bool IsActiveDataroomCheckOutEnabled
        {
            // Reads the registered wrapper of the active document, so a pending download entry is
            // left to it.
            get{return Globals.ThisAddIn.GetWrappedObject(Globals.ThisAddIn.Application.ActiveDocument).IsCheckoutEnabledOnDataroom();}
        }

        public void AddDownloadProperties(string key, IDownloadProperties downloadProperties)
        {
            // A repeated key replaces the earlier entry instead of failing as Dictionary.Add
            // would; the wrapper created for that path reads the entry and then removes it.
            if (Globals.ThisAddIn.AddInService.ApplicationInfo.DownloadedProperties.ContainsKey(key))
            {
                Globals.ThisAddIn.AddInService.ApplicationInfo.DownloadedProperties[key] = downloadProperties;
            }
            else
            {
                Globals.ThisAddIn.AddInService.ApplicationInfo.DownloadedProperties.Add(key, downloadProperties);
            }
        }

        public void DoBeforeDocumentSave()
        {
            // Silences Word prompts for the save that follows. DoAfterDocumentSave must be called
            // afterwards, and it restores full alerts rather than any earlier level.
            Globals.ThisAddIn.Application.DisplayAlerts = WdAlertLevel.wdAlertsNone;
        }

        public void DoAfterDocumentSave()
        {
            Globals.ThisAddIn.Application.DisplayAlerts = WdAlertLevel.wdAlertsAll;
        }

        public void InvokeOnUiThread(Action method)
        {
            Globals.ThisAddIn.AddInService.ThreadDispatcherService.Invoke(method);
        }

        public void OpenDocument(string file, bool saveOnOpen)
        {
            // save document by default
            Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.Documents.Open(file);
            // The file is saved straight after opening through its wrapper, which marks the save
            // as made by the add-in.
            if (document != null)
                Globals.ThisAddIn.GetWrappedObject(document).Save();
        }

        public void CloseDocument(string name)
        {
            foreach (Microsoft.Office.Interop.Word.Document document in Globals.ThisAddIn.Application.Documents)
            {
                // Names are compared case-insensitively and every matching open document is
                // closed; a null name throws here.
                if (document.Name.ToLower() == name.ToLower())
                {
                    // Type.Missing leaves the save, format and routing choices to Word's defaults
                    // for Close.
                    object saveChanges = Type.Missing;
                    object originalFormat = Type.Missing;
                    object routeDocument = Type.Missing;
                    document.Close(ref saveChanges, ref originalFormat, ref routeDocument);
                }
            }
        }

        public void RefreshButtons()
        {
            Globals.ThisAddIn.AddInRibbon.InvalidateButtons();
        }

        public void AddRecent(IRecent wrappedObject)
        {
            settingsService.AddRecent(wrappedObject, Globals.ThisAddIn.AddInService.ApplicationInfo.Application );
            // The ribbon's recent-item buttons are invalidated after the settings change so the
            // ribbon queries them again.
            Globals.ThisAddIn.AddInRibbon.InvalidateRecentsButtons();
        }

        public void RemoveRecent(IRecent wrappedObject)
        {
            settingsService.RemoveRecent(wrappedObject);
            Globals.ThisAddIn.AddInRibbon.InvalidateRecentsButtons();
        }

        public void ShowProgressStatus(IOfficeWrappedObject wrappedObject, string status)
        {
            // Shorthand for the overload below with the marquee turned off.
            ShowProgressStatus(wrappedObject, status, false);
        }

        public void ShowProgressStatus(IOfficeWrappedObject wrappedObject, string status, bool showMarquee)
        {
            Globals.ThisAddIn.ShowProgressStatus(wrappedObject, status, 100, showMarquee);
        }

        public void UpdateProgressStatus(IOfficeWrappedObject wrappedObject, int progressPercentage)
        {
            Globals.ThisAddIn.UpdateProgressStatus(wrappedObject, progressPercentage);
        }

        public void HideProgressStatus(IOfficeWrappedObject wrappedObject)
        {
            Globals.ThisAddIn.HideProgressStatus();
        }
	}
}
