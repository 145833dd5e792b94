namespace Evdavex.Client.Office.Core.Services
{
    /// <summary>
    /// The tools library's file service offered under the add-in's <see cref="Evdavex.Client.Common.Services.IFileService"/>
    /// (delete and exists have the same form in both interfaces).
    /// </summary>
    public class FileService : Evdavex.Client.Tools.Services.FileService, Evdavex.Client.Common.Services.IFileService
    {
    }
}
