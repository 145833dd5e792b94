/*
 * Lists the children of a container through DataroomService, sorted by name in ascending order.
 * Only the id, name, container flag and has-child-containers flag are requested. GetCacheKey gives
 * the result a key; the collection members throw.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetChildItemsOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.DataroomService.GetItems((int) parameters[0], (ItemType[]) parameters[1], ItemFields.ItemId | ItemFields.ItemName | ItemFields.IsContainer | ItemFields.HasChildContainers, 0, Int32.MaxValue, ItemOrder.Name, SortDirection.Ascending);
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            // The key covers both inputs, so different type filters on the same parent cache
            // separately. For example, server hash H and parent 42 give "HChildItems_42_" followed
            // by ServerHelper's hash of the type array.
            return serverHash + "ChildItems_" + parameters[0] + "_" + ServerHelper.GetItemTypeArrayHash((ItemType[]) parameters[1]);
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
