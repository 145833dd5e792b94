using System.Collections.Generic;

namespace Evdavex.IO
{
    /// <summary>
    /// Interface for combination of directories
    /// </summary>
    public interface IPathCombineService
    {
        /// <summary>
        /// Combines several folders and a filename to path
        /// </summary>
        /// <param name="driveletter">Driveletter</param>
        /// <param name="folders">Folders</param>
        /// <param name="filename">Filename</param>
        /// <returns>Combined path</returns>
        string Combine(char driveletter, IEnumerable<string> folders, string filename);

        /// <summary>
        /// Combines several folders to path
        /// </summary>
        /// <param name="driveletter">Driveletter</param>
        /// <param name="folders">Folders</param>
        /// <returns>Combined path</returns>
        string Combine(char driveletter, IEnumerable<string> folders);
        
        /// <summary>
        /// Combines several folders and a filename to path
        /// </summary>
        /// <param name="folders">Folders</param>
        /// <param name="filename">Filename</param>
        /// <returns>Combined path</returns>
        string Combine(IEnumerable<string> folders, string filename);

        /// <summary>
        /// Combines a directory and a filename to path
        /// </summary>
        /// <param name="path">Path</param>
        /// <param name="filename">Filename</param>
        /// <returns>Combined path</returns>
        string Combine(string path, string filename);

        /// <summary>
        /// Combines several folders to path
        /// </summary>
        /// <param name="folders">Folders</param>
        /// <returns>Combined path</returns>
        string Combine(IEnumerable<string> folders);
    }
}
