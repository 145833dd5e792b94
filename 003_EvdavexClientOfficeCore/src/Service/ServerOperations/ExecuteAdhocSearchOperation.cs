/*
 * Runs an ad hoc search through SearchService and returns the service's result. The cache members
 * throw NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using System.Linq;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class ExecuteAdhocSearchOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // ToArray() always allocates a new array, so the service gets a copy and not the
            // caller's SearchCriteria[]. The fixed arguments 0 and Int32.MaxValue are passed on
            // every call.
            return serviceClient.SearchService.ExecuteAdHocSearch(((SearchCriteria[])parameters[0]).ToArray(), 0, Int32.MaxValue);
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
