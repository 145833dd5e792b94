/*
 * Returns only the Name of the item fetched for an int id with a null second argument, not the
 * item itself. The collection members throw NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetRootFolderNameOfDataroomOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.DataroomService.GetItem((int)parameters[0], null).Name;
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            // The "_RootFolderName" suffix keeps this string apart from GetItemOperation keys,
            // whose tail is an int or empty.
            return serverHash + "Item_" + parameters[0] + "_RootFolderName";
        }

        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
