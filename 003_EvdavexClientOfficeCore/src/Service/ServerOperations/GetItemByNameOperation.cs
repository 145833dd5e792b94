/*
 * Looks up a tree item through DataroomService by an int and a name string, and returns it as a
 * TreeItem. Every cache member throws NotImplementedException, so name lookups get no cache key
 * and go to the service each time.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetItemByNameOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            TreeItem result;
            result = serviceClient.DataroomService.GetItemByName((int)parameters[0],(string)parameters[1]);
            return result;
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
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
