/*
 * Asks ContentService for the download types of the int id in parameters[0] and returns the result
 * as is. All three cache members throw NotImplementedException, so the result gets no cache key.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetDownloadTypesOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.ContentService.GetDownloadTypes((int) parameters[0]);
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
