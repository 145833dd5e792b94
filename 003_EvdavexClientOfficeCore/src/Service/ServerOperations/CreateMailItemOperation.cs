/*
 * Sends a CreateMailItemRequest, passed as parameters[0], to CollaborationService and returns the
 * created MailItem taken from the response. The cache members throw NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class CreateMailItemOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // Starts as null so that a null response from the service comes back as null instead
            // of throwing.
            MailItem createMIResult = null;

            CreateMailItemResponse response = serviceClient.CollaborationService.CreateMailItem((CreateMailItemRequest)parameters[0]);
            if (response != null)
            {
                // Unwraps response.Result.MailItem, so callers get the item itself rather than the
                // response envelope.
                createMIResult = response.Result.MailItem;
            }
            return createMIResult;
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
