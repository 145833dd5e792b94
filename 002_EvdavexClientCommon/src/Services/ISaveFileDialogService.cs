/*
 * Exposes save-file dialog options as settable properties, which are meant to be set before
 * ShowDialog is called, with FileName read after it returns.
 */
namespace Evdavex.Client.Common.Services
{
    public interface ISaveFileDialogService
    {
        string FileName { get; set; }
        string DefaultExt { get; set; }
        string Filter { get; set; }
        bool AddExtension { get; set; }
        bool CheckPathExists { get; set; }
        bool ValidateNames { get; set; }

        bool ShowDialog();
    }
}
