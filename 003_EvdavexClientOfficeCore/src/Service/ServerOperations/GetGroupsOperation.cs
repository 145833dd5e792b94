/*
 * Reads the security groups for the int in parameters[0] through DataroomAdminService, always with
 * ServiceGroupFields.All. The result is cached under server hash plus "Groups_" plus that value,
 * for example "HGroups_12"; the collection members throw.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetGroupsOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.DataroomAdminService.GetSecurityGroups((int)parameters[0], ServiceGroupFields.All);
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            return serverHash + "Groups_" + parameters[0];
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
