using Evdavex.Common;

namespace Evdavex.Client.Common.Caching
{
    /// <summary>
    /// Hub on which cache messages are published and the cache subscribes.
    /// </summary>
    public interface ICacheEventAggregator : IEventAggregator<ICacheEvent>
    {
    }
}
