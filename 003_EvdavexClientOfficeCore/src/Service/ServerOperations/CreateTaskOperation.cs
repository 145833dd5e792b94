/*
 * Creates a task through CollaborationService and returns the service's result unchanged. All
 * three cache members throw NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class CreateTaskOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // Six positional values are unboxed in the order int, string, DateTime?, string,
            // string[], int?. Every position except the first may be null, since each of those
            // casts accepts null.
            return serviceClient.CollaborationService.CreateTask((int)parameters[0], (string)parameters[1], (DateTime?)parameters[2], (string)parameters[3], (string[])parameters[4], (int?)parameters[5]);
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
