using Evdavex.Client.Common.Caching;

namespace Evdavex.Client.Office.Core.Caching.Messages
{
/// <summary>
/// A message to clear the business cache.
/// </summary>
    public class ClearCacheMessage : ICacheEvent
    {
    }
}
