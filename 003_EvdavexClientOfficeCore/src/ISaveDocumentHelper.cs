namespace Evdavex.Client.Office.Core
{
    using System.Linq;

    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Exceptions;
    using Evdavex.Client.Common.Office;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Office.Core.Util;

    /// <summary>
    /// wrapper for save document service to enable testing
    /// </summary>
    public interface ISaveDocumentHelper
    {
        /// <summary>Save the given document/file to the specified location
        /// (Local or MyDownloads) and returns the path to the saved document.
        /// If the given document is openoffice based it will be converted to openoffice
        /// again because otherwise the webedit and the metadata doesn't work.</summary>
        /// <param name="document">The document to save</param>
        /// <param name="saveToLocation">Where to save the file</param>
        /// <param name="filename">The filename which should be saved - or null if the name should taken from the given Document object</param>
        /// <param name="forceSave">Enforce saving (doesn't ask user before overwriting a document on client)</param>
        /// <param name="stripProperties">if true additional smtp sender properties will be removed</param>
        /// <returns>The path where the file is saved</returns>
        string SaveLocally(IOfficeWrappedObject document, DownloadSaveToLocation saveToLocation, string filename, bool forceSave, bool stripProperties);

        /// <summary>
        /// saves the file of the current document to a temporary location with the given file name. If no file name is given, a random file name is chosen
        /// </summary>
        /// <param name="document">the office document to save to a temporary location</param>
        /// <param name="saveAs">defines whether the file is being saved as ReadOnly or ReadWrite</param>
        /// <returns>the temporary save location of the office document</returns>
        string SaveTempFile(IOfficeWrappedObject document, SaveAs saveAs);

        /// <summary>
        /// gets/sets the ISettingsService to be used
        /// </summary>
        ISettingsService SettingsService { get; set; }
    }
}
