/*
 * Reads send options through DataroomService for the int in parameters[0], with the fixed second
 * argument 0. The result is cached under server hash plus "SendOptions_" plus the id; the
 * collection members throw NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetSendOptionsOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.DataroomService.GetSendOptions((int) parameters[0], 0);
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            return serverHash + "SendOptions_" + parameters[0];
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
