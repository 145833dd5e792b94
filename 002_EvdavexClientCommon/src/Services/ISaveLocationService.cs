/*
 * Returns a save location path for the given current file name.
 */
namespace Evdavex.Client.Common.Services
{
    public interface ISaveLocationService
    {
        string GetSaveLocation(string currentName);
    }
}
