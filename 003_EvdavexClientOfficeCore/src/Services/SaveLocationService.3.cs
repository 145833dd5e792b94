namespace Evdavex.Client.Office.Core.Services
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Office.Core.Logging;

    /// <summary>
    /// This class provides a service to get a folder from the user to save a certain file in it.
    /// </summary>
    [MethodTraceLogging]
    public class SaveLocationService
    {
        /// <summary>
        /// The SaveFileDialogService.
        /// </summary>
        private ISaveFileDialogService saveFileDialogService;

        /// <summary>
        /// The SettingsService.
        /// </summary>
        private ISettingsService settingsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveLocationService"/> class.
        /// </summary>
        /// <param name="dialogService">The dialog service.</param>
        /// <param name="settingService">The setting service.</param>
        public SaveLocationService(ISaveFileDialogService dialogService, ISettingsService settingService)
        {
            this.SaveFileDialogService = dialogService;
            this.SettingsService = settingService;
        }

        /// <summary>
        /// Gets or sets saveFileDialogService.
        /// </summary>
        protected ISaveFileDialogService SaveFileDialogService
        {
            get { return this.saveFileDialogService; }
            set { this.saveFileDialogService = value; }
        }

        /// <summary>
        /// Gets or sets settingsService.
        /// </summary>
        protected ISettingsService SettingsService
        {
            get { return this.settingsService; }
            set { this.settingsService = value; }
        }

        /// <summary>
        /// Asks the user for the location to save the file in.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>Returns the result holding the chosen file path if the user doesn't cancel.</returns>
        public virtual SaveFileResult GetSaveLocation(string fileName)
        {
            SaveFileResult result = new SaveFileResult() { Success = false };

            string tempFolder = Path.Combine(Path.GetTempPath(), "Evdavex");
            string tempFile = Path.Combine(tempFolder, fileName);

            try
            {
                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }
            
                FileInfo fileInfo = new FileInfo(tempFile);

                var initialDirectory = Path.GetDirectoryName(this.settingsService.LastDestinationFolder);
                initialDirectory = string.IsNullOrWhiteSpace(initialDirectory) ? tempFolder : initialDirectory;

                string filter = string.Format("{0}|*{1}", fileInfo.Extension, fileInfo.Extension);

                var wrappedResult = this.saveFileDialogService.Show(initialDirectory, fileName, filter);

                result.Success = wrappedResult.IsSuccessful;
                result.LocalFileLocation = wrappedResult.Result;
                result.CanNotWriteIntoExportFolder = wrappedResult.HasException;
                result.CanNotWriteIntoExportFolderException = wrappedResult.Exception;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.CanNotWriteIntoDefaultExportFolder = true;
            }

            if (result.Success && !result.CanNotWriteIntoExportFolder)
            {
                // store settings
                try
                {
                    this.settingsService.LastDestinationFolder = result.LocalFileLocation;
                }
                catch (Exception)
                {
                    Debug.WriteLine("Could not access last folder setting.");
                }
            }

            return result;
        }
    }
}
