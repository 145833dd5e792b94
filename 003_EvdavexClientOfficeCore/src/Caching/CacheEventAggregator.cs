/*
 * Event aggregator for cache events; its behavior comes entirely from EventAggregatorBase.
 */
using Evdavex.Client.Common.Caching;
using Evdavex.Common;

namespace Evdavex.Client.Office.Core.Caching
{
    public class CacheEventAggregator : EventAggregatorBase<ICacheEvent>, ICacheEventAggregator
    {
    }
}
