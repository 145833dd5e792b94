/*
 * Reads a user's dataroom permissions through DataroomAdminService. It caches them under a key
 * built from the two int parameters. The collection members throw NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetDRPermissionsForUserOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // A second value of 0 or below is sent as null, and a positive one is passed through.
            // For example, (7, 0) sends 7 and null, while (7, 3) sends 7 and 3.
            int? sgroupParam = (int)parameters[1] > 0 ? (int?)parameters[1] : null;
            return serviceClient.DataroomAdminService.GetDRPermissionsForUser((int)parameters[0], sgroupParam);
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            // The key uses the raw ints, not the mapped value, so (7, 0) gives
            // "HDRPermissions_7_0" and (7, -1) gives "HDRPermissions_7_-1", even though both send
            // null.
            return serverHash + "DRPermissions_" + (int)parameters[0] + "_" + (int)parameters[1];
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
