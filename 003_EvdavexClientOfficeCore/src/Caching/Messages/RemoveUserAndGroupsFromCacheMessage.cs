using Evdavex.Client.Common.Caching;

namespace Evdavex.Client.Office.Core.Caching.Messages
{
/// <summary>
/// A message to clear caches for users and groups for a given dataroom.
/// </summary>
    public class RemoveUserAndGroupsFromCacheMessage : ICacheEvent
    {
        /// <summary>
        /// The server hash and dataroom id pick the dataroom whose user and group cache entries are
        /// dropped.
        /// </summary>
        public RemoveUserAndGroupsFromCacheMessage(string serverHash, int dataroomId)
        {
            ServerHash = serverHash;
            DataroomId = dataroomId;
        }

        public string ServerHash { get; private set; }

        public int DataroomId { get; private set; }
    }
}
