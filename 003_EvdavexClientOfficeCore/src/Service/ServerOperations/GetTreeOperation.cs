/*
 * Fetches a tree through DataroomService for an id and an ItemType[] filter, with the fixed
 * argument -2. It requests the same four fields as GetChildItemsOperation and uses the bounds 0
 * and Int32.MaxValue. Every cache member throws NotImplementedException.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetTreeOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.DataroomService.GetTree((int) parameters[0], -2, (ItemType[]) parameters[1], ItemFields.ItemId | ItemFields.ItemName | ItemFields.IsContainer | ItemFields.HasChildContainers, 0, Int32.MaxValue);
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
