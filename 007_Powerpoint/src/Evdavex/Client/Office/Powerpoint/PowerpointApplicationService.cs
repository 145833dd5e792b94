namespace Evdavex.Client.Office.Powerpoint
{
    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Office;
    using Evdavex.Client.Common.Service.FileTransfer;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Common.Setting;
    using Microsoft.Office.Interop.PowerPoint;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Extensions;
    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Office.Core.Ribbon;
    using InteropOffice = Microsoft.Office.Core;

    /// <summary>
    /// PowerPoint specific implementation
    /// </summary>
    public class PowerpointApplicationService : IApplicationHelperService
    {
        /// <summary>
        /// The settings service
        /// </summary>
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// Whether the document status polling is currently active
        /// </summary>
        private bool _pollDocumentStatusActive;

        /// <summary>
        /// Whether the document is currently closing (and the user has answered yes when asked for checkin)
        /// </summary>
        private bool _closingOnCheckout;

        /// <summary>
        /// Constructor for the IApplicationHelperService implementation
        /// </summary>
        /// <param name="settingsService">The settings service</param>
        public PowerpointApplicationService(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        /// <summary>
        /// Gets or sets whether periodic polling of the document status is active
        /// </summary>
        public bool PollDocumentStatusActive
        {
            get { return _pollDocumentStatusActive; }
            set { _pollDocumentStatusActive = value; }
        }

        /// <summary>
        /// Gets or sets whether the document is closing at the moment. When the user has to decide whether the document should be checked in 
        /// when closing the application.
        /// </summary>
        public bool ClosingOnCheckout
        {
            get { return _closingOnCheckout; }
            set { _closingOnCheckout = value; }
        }

        /// <summary>
        /// Returns the file extension for PowerPoint presentations
        /// </summary>
        /// <returns>The file extension for PowerPoint presentations</returns>
        public string DefaultFileExtension()
        {
            return ".pptx";
        }

        /// <summary>
        /// Gets the name of the active document without the file extension
        /// </summary>
        /// <returns>The name of the active document</returns>
        public string ActiveDocumentName()
        {
            // Returns an empty string when no presentation is active; otherwise the name loses
            // only its last extension, e.g. "Deck.v2.pptx" gives "Deck.v2".
            return Globals.ThisAddIn.Application.Presentations.Count > 0 ? Path.GetFileNameWithoutExtension(Globals.ThisAddIn.Application.ActivePresentation.Name) : String.Empty;
        }

        /// <summary>
        /// Sets the application status to interactive or non interactive. If status = true the dispay alerts is on
        /// </summary>
        /// <param name="status">
        ///  if set to <c>true</c> the dispay alerts will set to on.
        /// </param>
        public void SetInteractiveStatus(bool status)
        {
            // The interactive status is not available on the PowerPoint API, hence can not be set to false.
            // Hence no special handling for PowerPoint is required here.
        }

        /// <summary>
        /// Gets the opened powerpoint documents from the addin service application info as list
        /// </summary>
        /// <value>The wrapped powerpoint documents</value>
        [MethodTraceExcludeLogging]
        public List<IOfficeWrappedObject> Documents
        {
            // Builds a fresh list snapshot on every read; later changes to the wrapped objects map
            // are not reflected in a list already taken.
            get { return Globals.ThisAddIn.AddInService.ApplicationInfo.WrappedOfficeObjects.Values.ToList(); }
        }

        /// <summary>
        /// Gets a value indicating whether check out is enabled for the currently active document.
        /// </summary>
        /// <value><c>true</c> if the active document is a powerpoint document and check out is enabled for the dataroom to which this document belongs; otherwise, <c>false</c>.</value>
        public bool IsActiveDataroomCheckOutEnabled
        {
            // Reads the registered wrapper of the current ActivePresentation, so a pending
            // download entry is left to it; the answer depends on whichever presentation is
            // active at the moment of the call.
            get { return Globals.ThisAddIn.GetWrappedObject(Globals.ThisAddIn.Application.ActivePresentation).IsCheckoutEnabledOnDataroom(); }
        }

        /// <summary>
        /// Adds the download properties, which have been captured from the download response.
        /// </summary>
        /// <param name="key">The key of a downloadproperties dictionary. Could be a local path or the object id.</param>
        /// <param name="downloadProperties">The download properties.</param>
        public void AddDownloadProperties(string key, IDownloadProperties downloadProperties)
        {
            // Adds on first sight and overwrites thereafter, so a later download with the same key
            // replaces the earlier properties instead of throwing.
            if (!Globals.ThisAddIn.AddInService.ApplicationInfo.DownloadedProperties.ContainsKey(key))
            {
                Globals.ThisAddIn.AddInService.ApplicationInfo.DownloadedProperties.Add(key, downloadProperties);
            }
            else
            {
                Globals.ThisAddIn.AddInService.ApplicationInfo.DownloadedProperties[key] = downloadProperties;
            }
        }

        /// <summary>
        /// Does some work before the document is saved
        /// </summary>
        public void DoBeforeDocumentSave()
        {
            // Alerts are set to all both before and after saving, so PowerPoint prompts stay
            // visible around the save in either case.
            Globals.ThisAddIn.Application.DisplayAlerts = Microsoft.Office.Interop.PowerPoint.PpAlertLevel.ppAlertsAll;
        }

        /// <summary>
        /// Does some work after the document is saved
        /// </summary>
        public void DoAfterDocumentSave()
        {
            Globals.ThisAddIn.Application.DisplayAlerts = Microsoft.Office.Interop.PowerPoint.PpAlertLevel.ppAlertsAll;
        }

        /// <summary>
        /// Invokes the specified method on the thread, who creates the WrappedOfficeObject objects.
        /// This method must be used to avoid cross-thread calls.
        /// </summary>
        /// <param name="method">The UI Thread Method</param>
        public void InvokeOnUiThread(Action method)
        {
            // Work touching wrapped Office objects must run here to avoid cross-thread calls into
            // the Office object model.
            Globals.ThisAddIn.AddInService.ThreadDispatcherService.Invoke(method);
        }

        /// <summary>
        /// Opens the document.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="saveOnOpen">flag if document will be saved before open</param>
        public void OpenDocument(string file, bool saveOnOpen)
        {
            // Opened read-only false, untitled false, with a window; the presentation is then
            // looked up by file name alone, so the name must match what PowerPoint reports in
            // Presentations for the item to be found and saved.
            Globals.ThisAddIn.Application.Presentations.Open(file, InteropOffice.MsoTriState.msoFalse, InteropOffice.MsoTriState.msoFalse, InteropOffice.MsoTriState.msoTrue);
            var fileName = Path.GetFileName(file);
            // Indexing Presentations by name rather than keeping the Open result means two open
            // presentations sharing a file name from different folders can resolve to the other
            // one.
            Microsoft.Office.Interop.PowerPoint.Presentation presentation = Globals.ThisAddIn.Application.Presentations[fileName];

            // The wrapped object is saved right after opening whenever the lookup yields a
            // presentation; the saveOnOpen flag is not consulted here.
            if (presentation != null)
            {
                Globals.ThisAddIn.GetWrappedObject(presentation).Save();
            }
        }

        /// <summary>
        /// Closes the document.
        /// </summary>
        /// <param name="name">The name.</param>
        public void CloseDocument(string name)
        {
            // Every presentation whose name matches is closed, not just the first; comparison
            // ignores case by lowering both sides, so name must be non-null.
            foreach (Microsoft.Office.Interop.PowerPoint.Presentation powerpointDocument in Globals.ThisAddIn.Application.Presentations)
            {
                if (powerpointDocument.Name.ToLower() == name.ToLower())
                {
                    powerpointDocument.Close();
                }
            }
        }

        /// <summary>
        /// Refreshes the buttons.
        /// </summary>
        public void RefreshButtons()
        {
            Globals.ThisAddIn.AddInRibbon.InvalidateButtons();
        }

        /// <summary>
        /// Adds the recent.
        /// </summary>
        /// <param name="wrappedObject">The wrapped object.</param>
        public void AddRecent(IRecent wrappedObject)
        {
            // The recent entry is stored against the current application so recents stay per
            // Office application; the ribbon is refreshed afterwards so the buttons show the new
            // list.
            _settingsService.AddRecent(wrappedObject, Globals.ThisAddIn.AddInService.ApplicationInfo.Application);
            Globals.ThisAddIn.AddInRibbon.InvalidateRecentsButtons();
        }

        /// <summary>
        /// Removes the recent.
        /// </summary>
        /// <param name="wrappedObject">The wrapped object.</param>
        public void RemoveRecent(IRecent wrappedObject)
        {
            _settingsService.RemoveRecent(wrappedObject);
            // Ribbon refresh follows removal so the recents buttons never list an item already
            // removed from settings.
            Globals.ThisAddIn.AddInRibbon.InvalidateRecentsButtons();
        }

        public void ShowProgressStatus(IOfficeWrappedObject wrappedObject, string status)
        {
            // Shows progress without the marquee animation.
            ShowProgressStatus(wrappedObject, status, false);
        }

        public void ShowProgressStatus(IOfficeWrappedObject wrappedObject, string status, bool showMarquee)
        {
            // The progress display is shown with a maximum of 100, so percentages passed to
            // UpdateProgressStatus are expected in the range 0 to 100.
            Globals.ThisAddIn.ShowProgressStatus(wrappedObject, status, 100, showMarquee);
        }

        public void UpdateProgressStatus(IOfficeWrappedObject wrappedObject, int progressPercentage)
        {
            Globals.ThisAddIn.UpdateProgressStatus(wrappedObject, progressPercentage);
        }

        public void HideProgressStatus(IOfficeWrappedObject wrappedObject)
        {
            // Hides the single progress display; the wrapped object argument is not passed on.
            Globals.ThisAddIn.HideProgressStatus();
        }
    }
}
