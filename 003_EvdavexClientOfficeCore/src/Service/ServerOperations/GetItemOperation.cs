/*
 * Fetches one item through DataroomService from an int and an optional int. It caches the item
 * under a key made of both values. The collection members throw NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetItemOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // parameters[1] may be null, since it is cast to int?.
            return serviceClient.DataroomService.GetItem((int)parameters[0], (int?)parameters[1]);
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            // A null second value adds nothing to the string, so (5, null) gives "HItem_5_" and
            // (5, 3) gives "HItem_5_3".
            return serverHash + "Item_" + parameters[0] + "_" + parameters[1];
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
