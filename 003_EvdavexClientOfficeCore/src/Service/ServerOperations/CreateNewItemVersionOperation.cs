/*
 * Creates a new version of an item through DataroomService from three positional parameters and
 * returns true once the call completes. Each cache member throws NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class CreateNewItemVersionOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // Expected order is int, string, DateTime?. The string and the DateTime? may be null;
            // the int must be a boxed int or the cast throws.
            serviceClient.DataroomService.CreateNewItemVersion((int) parameters[0], (string) parameters[1] ,(DateTime?) parameters[2]);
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
