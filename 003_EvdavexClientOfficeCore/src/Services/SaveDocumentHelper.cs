namespace Evdavex.Client.Office.Core.Services
{
    using System;
    
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Office;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Tools.Helpers;

    using Evdavex.Common;

    /// <summary>
    /// A utility class containing methods to save an <see cref="IOfficeWrappedObject" /> as a file.
    /// </summary>
    public class SaveDocumentHelper : ISaveDocumentHelper
    {
        /// <summary>
        /// The save file dialog service instance
        /// </summary>
        private ISaveFileDialogService saveFileDialogService;

        /// <summary>
        /// The logging service instance
        /// </summary>
        private ILoggingService loggingService;

        /// <summary>
        /// The settings service instance
        /// </summary>
        private ISettingsService settingsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveDocumentHelper" /> class.
        /// </summary>
        /// <param name="saveFileDialogService">The save file dialog service.</param>
        /// <param name="loggingService">The logging service.</param>
        /// <param name="settingsService">The settings service.</param>
        public SaveDocumentHelper(ISaveFileDialogService saveFileDialogService, ILoggingService loggingService, ISettingsService settingsService)
        {
            this.SaveFileDialogService = saveFileDialogService;
            this.LoggingService = loggingService;
            this.SettingsService = settingsService;
        }

        /// <summary>
        /// Gets or sets the save file dialog service instance
        /// </summary>
        private ISaveFileDialogService SaveFileDialogService
        {
            get
            {
                return this.saveFileDialogService;
            }

            set
            {
                this.saveFileDialogService = value;
            }
        }

        /// <summary>
        /// Gets or sets the logging service.
        /// </summary>
        private ILoggingService LoggingService
        {
            get
            {
                return this.loggingService;
            }

            set
            {
                this.loggingService = value;
            }
        }

        /// <summary>
        /// Gets or sets the settings service.
        /// </summary>
        /// <value>
        /// The settings service.
        /// </value>
        public ISettingsService SettingsService
        {
            get
            {
                return this.settingsService;
            }

            set
            {
                this.settingsService = value;
            }
        }

        /// <summary>
        /// Saves the specified document where the user wants locally.
        /// </summary>
        /// <param name="document">The document to save.</param>
        /// <param name="saveToLocation">Where to save (custom, temp or locally - the last one via dialog).</param>
        /// <param name="filename">The chosen filename.</param>
        /// <param name="forceSave">Flag to force saving locally.</param>
        /// <param name="stripProperties">Flag to strip the properties.</param>
        /// <returns>
        /// The location ("C:\Temp\file.xlsx") at which the document was saved.
        /// </returns>
        public string SaveLocally(IOfficeWrappedObject document, DownloadSaveToLocation saveToLocation, string filename, bool forceSave, bool stripProperties)
        {
            // Without local saving allowed or forced, the given filename is returned unchanged and
            // nothing is written.
            string resultFilePath = filename;

            if (document.CanSaveLocally() || forceSave)
            {
                switch (saveToLocation)
                {
                    case DownloadSaveToLocation.Temp:
                        // Sets the temp flag. After the document is closed by user, then the file has to get deleted
                        document.DeleteOnClose = true;

                        /* Save to the local Temp folder. Usually: %UserProfile%\AppData\Local\Temp */
                        resultFilePath = Environment.GetEnvironmentVariable("temp") + "\\" + filename;
                        break;
                    case DownloadSaveToLocation.Setting:
                        /* Custom location - which is chosen in the options */
                        resultFilePath = this.SettingsService.DownloadSaveToLocationCustomValue + "\\" + filename;
                        break;
                    case DownloadSaveToLocation.AskForLocation:
                        /* Local location - via a save dialog */
                        this.SaveFileDialogService.AddExtension = true;
                        this.SaveFileDialogService.CheckPathExists = true;
                        this.SaveFileDialogService.DefaultExt = ".xslx";
                        this.SaveFileDialogService.ValidateNames = true;
                        this.SaveFileDialogService.FileName = filename;
                        this.SaveFileDialogService.Filter = "Excel files (*.xslx)|*.xlsx";

                        // if the user cancels out from the save - we abort
                        if (!this.SaveFileDialogService.ShowDialog())
                        {
                            // An empty string signals that the user cancelled and nothing was
                            // saved.
                            return string.Empty;
                        }

                        resultFilePath = this.SaveFileDialogService.FileName;
                        break;
                    default:
                        break;
                }
                
                if (stripProperties)
                {
                    // Properties are removed before SaveAs so the written file no longer carries
                    // them.
                    document.RemoveEvdavexProperties();
                }

                // AddInSave is set to true to prevent saving with OfflineSave.                           
                try
                {
                    if (stripProperties)
                    {
                        document.AddInSave = true;
                    }

                    DesignTime.ApplicationHelperService.DoBeforeDocumentSave();
                    document.SaveAs(resultFilePath);
                    DesignTime.ApplicationHelperService.DoAfterDocumentSave();
                }
                finally
                {
                    if (stripProperties)
                    {
                        // Reset in finally so a failed SaveAs never leaves AddInSave set on the
                        // open document.
                        document.AddInSave = false;
                    }
                }
            }

            // return used path
            return resultFilePath;
        }

        /// <summary>
        /// Saves the specified document to a temp folder.
        /// </summary>
        /// <param name="document">The document in question.</param>
        /// <param name="saveAs">Whether to save as PDF or as MSOffice document type.</param>
        /// <returns>The path to where the saved file lies.</returns>
        public string SaveTempFile(IOfficeWrappedObject document, SaveAs saveAs)
        {
            // save as PDF
            string tempFilePath = IOUtil.GetTempFilename(".tmp", 4);
            // The PDF path gets an extra suffix, so ".tmp.pdf"; other formats keep the ".tmp"
            // name.
            if (saveAs == SaveAs.PDF)
            {
                tempFilePath += ".pdf";
                this.LoggingService.Log(LoggingLevel.Info, "SaveToDataroom() Saving document as PDF...");
                document.SaveAsPdf(tempFilePath);
            }
            else
            {
                // SaveCopyAs leaves the open document bound to its current path.
                document.SaveCopyAs(tempFilePath);
            }

            return tempFilePath;
        }
    }
}
