/*
 * Checks a document in through DataroomService from four positional parameters and returns true
 * once the call completes. Every cache member throws NotImplementedException, so there is nothing
 * to cache or look up.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class CheckinDocumentOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // Unboxing runs in the order int, string, bool, DateTime?. parameters[3] may be null,
            // because casting a null object to DateTime? gives null. A null or wrongly typed int
            // or bool throws InvalidCastException or NullReferenceException.
            serviceClient.DataroomService.CheckInDocument((int) parameters[0], (string) parameters[1], (bool) parameters[2], (DateTime?) parameters[3]);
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
