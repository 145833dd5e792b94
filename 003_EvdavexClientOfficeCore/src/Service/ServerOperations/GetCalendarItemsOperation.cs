/*
 * Fetches calendar entries through CollaborationService for an int and a pair of DateTime values,
 * filtered by an ItemType[]. The cache members throw NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetCalendarItemsOperation : IServerOperation
    {
        #region IServerOperation Members

        /// <summary>
        /// The two DateTime positions are non-nullable casts, so a null there throws.
        /// ItemFields.All and the bounds 0 and Int32.MaxValue are fixed here, not taken from the
        /// caller.
        /// </summary>
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // show all calendar entries (no restriction for conversion)
            return serviceClient.CollaborationService.GetCalendarItems((int)parameters[0], (DateTime)parameters[1], (DateTime)parameters[2], (ItemType[])parameters[3], ItemFields.All, 0, Int32.MaxValue);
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
