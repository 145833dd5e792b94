/*
 * Calls GetRootItems through DataroomService with ItemFields.None and discards the result,
 * reporting only whether the call was made. Every cache member throws NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetRootItemsOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // A negative id returns false without any service call; 0 and above reach the service.
            // For example, -1 gives false and 0 gives true once the call returns.
            if ((int)parameters[0] < 0 )
            {
                return false;
            }
            serviceClient.DataroomService.GetRootItems((int)parameters[0], ItemFields.None);
            return true;
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException(); // No cache needed
        }

        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException(); // No cache needed
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException(); // No cache needed
        }

        #endregion
    }
}
