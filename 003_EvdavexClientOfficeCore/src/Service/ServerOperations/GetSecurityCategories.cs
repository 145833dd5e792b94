/*
 * Fetches the security categories for the int in parameters[0] through DataroomService and returns
 * them unchanged. The result is cached per id, for example "HSecurityCategories_4"; the collection
 * members throw.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetSecurityCategories : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.DataroomService.GetSecurityCategories((int) parameters[0]);
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            return serverHash + "SecurityCategories_" + parameters[0];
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
