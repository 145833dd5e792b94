/*
 * Lists all versions of an item through DataroomService, always with ItemFields.All. It caches the
 * list under server hash plus "ItemVersions_" plus the id, for example "HItemVersions_9". The
 * collection members throw.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetItemVersionsOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.DataroomService.GetItemVersions((int)parameters[0], ItemFields.All);
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            return serverHash + "ItemVersions_" + parameters[0];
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
