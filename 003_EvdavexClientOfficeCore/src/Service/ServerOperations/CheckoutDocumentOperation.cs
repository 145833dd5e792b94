/*
 * Checks a document out through DataroomService, given its int id in parameters[0], and returns
 * true when the call completes. Each cache member throws NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class CheckoutDocumentOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // Only parameters[0] is read; the second service argument is passed as null on every
            // call, so extra parameters are ignored.
            serviceClient.DataroomService.CheckOutDocument((int) parameters[0], null);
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
