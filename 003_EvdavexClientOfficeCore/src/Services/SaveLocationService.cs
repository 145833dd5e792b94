/*
 * Decides where a downloaded file is written, using the save-location mode read from the settings
 * service on each call. The user can be asked through a save dialog, a configured folder can be
 * used, or the system temp folder serves as the fallback. The dialog branch sets the injected
 * dialog service's properties anew before showing it, and it uses GetOwnFilterString to limit the
 * file type list.
 */
using System;
using System.IO;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;

namespace Evdavex.Client.Office.Core.Services
{
    public class SaveLocationService : ISaveLocationService
    {
        public SaveLocationService(ISaveFileDialogService saveFileDialogService, ISettingsService settingsService)
        {
            _saveFileDialogService = saveFileDialogService;
            _settingsService = settingsService;
        }
        /// <summary>
        /// The extension comes from the incoming name: "report.xls" gives ".xls", and a name with
        /// no extension gives an empty string. A null result means the user cancelled the dialog.
        /// </summary>
        public string GetSaveLocation(string currentName)
        {
            var nameWithoutDirectory = currentName;
            string extension = Path.GetExtension(nameWithoutDirectory); // get the file extension of the actual file
            var result = default(string);
            switch (_settingsService.DownloadSaveToLocationType)
            {
                case DownloadSaveToLocation.AskForLocation:
                    _saveFileDialogService.AddExtension = true;
                    _saveFileDialogService.DefaultExt = extension; //this is important, otherwise the user cannot save a file without extension
                    _saveFileDialogService.ValidateNames = true;
                    _saveFileDialogService.FileName = currentName;
                    _saveFileDialogService.Filter = GetOwnFilterString(extension);
                    result = _saveFileDialogService.ShowDialog() ? _saveFileDialogService.FileName : null;
                    break;
                case DownloadSaveToLocation.Setting:
                    // The custom folder and the name, e.g. "C:\Docs" and "a.xlsx" give
                    // "C:\Docs\a.xlsx".
                    result = Path.Combine(_settingsService.DownloadSaveToLocationCustomValue, nameWithoutDirectory);
                    break;
                default:
                    // Any mode other than the two above saves into the temp folder.
                    result = Path.Combine(Path.GetTempPath(), nameWithoutDirectory);
                    break;
            }
            return result;


        }


        /// <summary>
        /// Only ".xls" and ".xlsx", compared case-sensitively, get an Excel filter. Every other
        /// extension shows all files.
        /// </summary>
        string GetOwnFilterString(string nt)
        {
            if (nt == ".xls")
                return "Excel files (*.xls)|*.xls";
            if (nt == ".xlsx")
                return "Excel files (*.xlsx)|*.xlsx";

            return "All files (*.*)|*.*";
        }



        private ISaveFileDialogService _saveFileDialogService;
        private ISettingsService _settingsService;

    }
}
