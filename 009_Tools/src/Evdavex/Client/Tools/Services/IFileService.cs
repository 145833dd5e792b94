using System.IO;

namespace Evdavex.Client.Tools.Services
{
    /// <summary>
    /// Interface for the FileService.
    /// </summary>
    public interface IFileService
    {
        /// <summary>
        /// Create a file.
        /// </summary>
        /// <param name="path">The location of the file.</param>
        /// <returns>The filestream of the file.</returns>
        FileStream CreateFile(string path);

        /// <summary>
        /// Delete a file.
        /// </summary>
        /// <param name="path">The location of the file.</param>
        void DeleteFile(string path);

        /// <summary>
        /// Check if file exists.
        /// </summary>
        /// <param name="path">The location of the file.</param>
        /// <returns>If the file exists.</returns>
        bool FileExists(string path);
    }
}
