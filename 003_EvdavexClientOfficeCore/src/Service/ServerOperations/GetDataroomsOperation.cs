/*
 * Fetches every dataroom with all fields and the same four extra property names that
 * GetDataroomOperation requests. The result is cached under "DRCollection", the collection key
 * that single-dataroom lookups search.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetDataroomsOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // The bounds 0 and Int32.MaxValue are fixed, so no caller parameters are read at all.
            return serviceClient.DataroomService.GetDatarooms(DataroomFields.All, new[] { "LogoURL", "EncryptOutgoingEmail", "AllowTasks", "CheckOut" }, 0, Int32.MaxValue);
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            return serverHash + "DRCollection";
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
