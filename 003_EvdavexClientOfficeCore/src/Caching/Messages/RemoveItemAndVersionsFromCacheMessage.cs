using Evdavex.Client.Common.Caching;

namespace Evdavex.Client.Office.Core.Caching.Messages
{
/// <summary>
/// A message to clear the cache for a given item and all versions.
/// </summary>
    public class RemoveItemAndVersionsFromCacheMessage : ICacheEvent
    {
        /// <summary>
        /// The server hash together with the item id identifies which cached item and its versions
        /// to drop.
        /// </summary>
        public RemoveItemAndVersionsFromCacheMessage(string serverHash, int itemId)
        {
            ServerHash = serverHash;
            ItemId = itemId;
        }

        public string ServerHash { get; private set; }

        public int ItemId { get; private set; }
    }
}
