namespace Evdavex.Client.Office.Core.Util
{
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Office;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Office.Core.Util;

    /// <summary>
    /// does some tasks to get a server by an id ServerId either from the Evdavex USER (if the Server is still known) else from recent old WorkspaceItem
    /// </summary>
    public interface IServerHelperService
    {
        /// <summary>
        /// gets the Server by an id ServerId either from the Evdavex USER (if the Server is still known) else from old recent old WorkspaceItem
        /// </summary>
        /// <param name="wrappedObject">
        /// recent with a ServerId either from the Evdavex USER or from the old recent old WorkspaceItem
        /// </param>
        /// <returns>
        /// the server from the Evdavex USER if available else from the recent old WorkspaceItem
        /// </returns>
        IServer GetServer(IRecent wrappedObject);

        /// <summary>
        /// lets the active server of the given document go online
        /// </summary>
        /// <param name="document">
        /// the office document whose server shall go online
        /// </param>
        void ActiveServerGoOnline(IOfficeWrappedObject document);
    }
}
