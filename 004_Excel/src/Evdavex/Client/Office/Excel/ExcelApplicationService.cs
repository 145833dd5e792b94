/*
 * Adapts the Excel host to a shared application-helper interface by forwarding nearly every call
 * to the add-in host singleton: the Excel application object, the add-in service's application
 * info, its thread dispatcher and the ribbon. Workbook wrappers and downloaded properties live in
 * that shared application info, so this class keeps only the settings service and two flags of its
 * own. DoBeforeDocumentSave and DoAfterDocumentSave are meant to bracket a save, turning Excel's
 * prompts off and then on again. Opening a document goes through the dispatcher so that the
 * interop calls run where it sends them.
 */
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Extensions;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Common.Services;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Evdavex.Client.Office.Excel
{
    public class ExcelApplicationService : IApplicationHelperService
    {
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// Only stored and returned here; the meaning of the flag rests with the callers that set
        /// and read it.
        /// </summary>
        private bool _pollDocumentStatusActive;

        public bool PollDocumentStatusActive
        {
            get { return _pollDocumentStatusActive; }

            set { _pollDocumentStatusActive = value; }
        }


        /// <summary>
        /// Plain stored flag like the one above, with no logic attached in this class.
        /// </summary>
        private bool _closingOnCheckout;

        public bool ClosingOnCheckout
        {
            get { return _closingOnCheckout; }

            set { _closingOnCheckout = value; }
        }

        public ExcelApplicationService(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        public string DefaultFileExtension()
        {
            return ".xlsx";
        }

        public string ActiveDocumentName()
        {
            // Returns an empty string when no workbook is active; otherwise the extension is
            // stripped, so "Budget.xlsx" yields "Budget".
            return OfficeAddInHost.AddIn.hostApplication.ActiveWorkbook == null ? string.Empty : System.IO.Path.GetFileNameWithoutExtension(OfficeAddInHost.AddIn.hostApplication.ActiveWorkbook.Name);
        }

        public void SetInteractiveStatus(bool status)
        {
            OfficeAddInHost.AddIn.hostApplication.Interactive = status;
        }

        [Core.Logging.MethodTraceExcludeLogging]
        public List<IOfficeWrappedObject> Documents
        {
            // Each get builds a new list from the registry's values, so adding to or removing from
            // the returned list leaves the registry unchanged.
            get { return OfficeAddInHost.AddIn.AddInService.ApplicationInfo.WrappedOfficeObjects.Values.ToList<IOfficeWrappedObject>(); }
        }

        public bool IsActiveDataroomCheckOutEnabled
        {
            // Reads the checkout setting of whichever workbook is active at the time of the call,
            // through its registered wrapper, so a pending download entry is left to it.
            get { return OfficeAddInHost.AddIn.GetWrappedWorkbook(OfficeAddInHost.AddIn.hostApplication.ActiveWorkbook).IsCheckoutEnabledOnDataroom(); }
        }

        public void AddDownloadProperties(string key, IDownloadProperties downloadProperties)
        {
            // Removing an existing key before adding makes this a replace, so the last properties
            // given for a key win and Add never throws on a duplicate.
            if (OfficeAddInHost.AddIn.AddInService.ApplicationInfo.DownloadedProperties.ContainsKey(key))
            {
                OfficeAddInHost.AddIn.AddInService.ApplicationInfo.DownloadedProperties.Remove(key);
            }
            OfficeAddInHost.AddIn.AddInService.ApplicationInfo.DownloadedProperties.Add(key, downloadProperties);
        }

        public void DoBeforeDocumentSave()
        {
            // With alerts and overwrite prompts off, a save onto an existing file goes ahead
            // without waiting for the user.
            OfficeAddInHost.AddIn.hostApplication.DisplayAlerts = false;
            OfficeAddInHost.AddIn.hostApplication.AlertBeforeOverwriting = false;
        }

        public void DoAfterDocumentSave()
        {
            // Both settings are set to true outright, not back to whatever they were before
            // DoBeforeDocumentSave.
            OfficeAddInHost.AddIn.hostApplication.DisplayAlerts = true;
            OfficeAddInHost.AddIn.hostApplication.AlertBeforeOverwriting = true;
        }

        public void InvokeOnUiThread(Action method)
        {
            OfficeAddInHost.AddIn.AddInService.ThreadDispatcherService.Invoke(method);
        }

        public void OpenDocument(string file, bool saveOnOpen)
        {
            OfficeAddInHost.AddIn.AddInService.ThreadDispatcherService.Invoke(() =>
            {
                OfficeAddInHost.AddIn.hostApplication.Workbooks.Open(file, Type.Missing, Type.Missing,
                                                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                                            Type.Missing, Type.Missing);
                // save document by default
                var workBookName = System.IO.Path.GetFileName(file);
                // The workbook is looked up by its file name with the folder removed, so
                // "C:\docs\Plan.xlsx" is found as "Plan.xlsx", and is then saved through its
                // wrapper.
                var existingWorkbook = OfficeAddInHost.AddIn.hostApplication.Workbooks[workBookName];
                if(existingWorkbook!=null)
                    OfficeAddInHost.AddIn.GetWrappedWorkbook(existingWorkbook).Save();
            });

        }

        public void RefreshButtons()
        {
            OfficeAddInHost.AddIn.AddInRibbon.InvalidateButtons();
        }

        public void CloseDocument(string name)
        {
            foreach (Microsoft.Office.Interop.Excel.Workbook wb in OfficeAddInHost.AddIn.hostApplication.Workbooks)
            {
                // Names are lowered before comparing, so the match ignores case, and every
                // workbook that matches is closed, not only the first; the name has to include the
                // extension.
                if (wb.Name.ToLower() == name.ToLower())
                {
                    wb.Close(Type.Missing, Type.Missing, Type.Missing);
                }
            }
        }

        public void AddRecent(IRecent wrappedObject)
        {
            // The recent entry is recorded together with the current application, then the
            // ribbon's recents buttons are invalidated so they redraw with the new list.
            _settingsService.AddRecent(wrappedObject, OfficeAddInHost.AddIn.AddInService.ApplicationInfo.Application);
            OfficeAddInHost.AddIn.AddInRibbon.InvalidateRecentsButtons();
        }

        public void RemoveRecent(IRecent wrappedObject)
        {
            _settingsService.RemoveRecent(wrappedObject);
            OfficeAddInHost.AddIn.AddInRibbon.InvalidateRecentsButtons();
        }

        public void ShowProgressStatus(IOfficeWrappedObject wrappedObject, string status)
        {
            // Callers that do not choose a marquee get the non-marquee form of the status.
            ShowProgressStatus(wrappedObject, status, false);
        }

        public void ShowProgressStatus(IOfficeWrappedObject wrappedObject, string status, bool showMarquee)
        {
            OfficeAddInHost.AddIn.ShowProgressStatus(wrappedObject, status, 100, showMarquee);
        }

        public void UpdateProgressStatus(IOfficeWrappedObject wrappedObject, int progressPercentage)
        {
            OfficeAddInHost.AddIn.UpdateProgressStatus(wrappedObject, progressPercentage);
        }

        public void HideProgressStatus(IOfficeWrappedObject wrappedObject)
        {
            OfficeAddInHost.AddIn.HideTaskPane();
        }
    }
}
