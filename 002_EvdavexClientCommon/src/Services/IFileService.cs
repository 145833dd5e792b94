/*
 * Abstracts checking whether a file exists and deleting it, both by path.
 */
namespace Evdavex.Client.Common.Services
{
    public interface IFileService
    {
        void DeleteFile(string path);
        bool FileExists(string path);
    }
}
