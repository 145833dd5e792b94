/*
 * Fetches a subtree through DataroomService for a root id and an ItemType[] filter, with the fixed
 * argument 2, names only, and the bounds 0 and Int32.MaxValue. It is cached per root and filter.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetSubtreeOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            var tree = serviceClient.DataroomService.GetSubtree((int) parameters[0], 2, (ItemType[]) parameters[1], ItemFields.ItemName, 0, Int32.MaxValue);
            // A null tree is turned into an exception, so callers receive either a tree or an
            // error, never null.
            if (tree == null)
            {
                throw new Exception("GetSubtree returned null");
            }
            return tree;
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            // For example, server hash H and root 8 give "HTree_8_" plus ServerHelper's hash of
            // the type array.
            return serverHash + "Tree_" + parameters[0] + "_" + ServerHelper.GetItemTypeArrayHash((ItemType[]) parameters[1]);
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
