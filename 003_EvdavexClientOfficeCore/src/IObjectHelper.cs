namespace Evdavex.Client.Office.Core
{
    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Service;

    /// <summary>
    /// wrapper for object helper to allow testing
    /// </summary>
    public interface IObjectHelper
    {
        /// <summary>
        /// opens the object with the object id in the objectId parameter in the web interface
        /// </summary>
        /// <param name="server">
        /// server for Url and SessionKey
        /// </param>
        /// <param name="objectId">
        /// Evdavex Object ID
        /// </param>
        void OpenObjectInWebInterface(IServer server, int objectId);
    }
}
