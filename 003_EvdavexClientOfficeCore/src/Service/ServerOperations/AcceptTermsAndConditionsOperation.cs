/*
 * Records acceptance of terms and conditions through DataroomService as an IServerOperation.
 * PerformOperation unpacks two positional parameters, makes one service call and reports true. The
 * three cache members only throw NotImplementedException, so this operation has no cache key.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class AcceptTermsAndConditionsOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // parameters[1] goes through ToString() rather than a cast, so any non-null object is
            // accepted; a null there throws NullReferenceException before the service is called.
            serviceClient.DataroomService.AcceptTermsAndConditions((int)parameters[0], parameters[1].ToString());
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
