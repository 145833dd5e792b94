using Evdavex.Client.Common.Caching;

namespace Evdavex.Client.Office.Core.Caching.Messages
{
/// <summary>
/// A message to clear the cache for a given tree.
/// </summary>
    public class RemoveTreeFromCacheMessage : ICacheEvent
    {
        /// <summary>
        /// The server hash and item id pick the tree whose cached content should be dropped.
        /// </summary>
        public RemoveTreeFromCacheMessage(string serverHash, int itemId)
        {
            ServerHash = serverHash;
            ItemId = itemId;
        }

        public string ServerHash { get; private set; }

        public int ItemId { get; private set; }
    }
}
