using System;
using System.Linq;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.Caching;
using Evdavex.Client.Common.Setting;

namespace Evdavex.Client.Office.Core.Caching
{
    /// <summary>
    /// Per-result cache lifetimes in minutes, starting from the settings values and overridden by
    /// the type of the cached result. Later checks win, so their order decides the result when a
    /// type matches more than one.
    /// </summary>
    internal class BusinessCacheingPolicy
    {
        private readonly ISettingsService settingsService;
        private int cacheDuration;
        private int persistentCacheDuration;

        public BusinessCacheingPolicy(ISettingsService settingsService, object result)
        {
            this.settingsService = settingsService;
            this.cacheDuration = settingsService.CacheDuration;
            this.persistentCacheDuration = settingsService.PersistentCacheDuration;

            // Distribute export / send option queries are for statistical purposes and should not be read from the cache.
            if (result is SendOptions)
            {
                // One minute rather than zero, so the entry still gets stored but expires almost
                // at once.
                this.cacheDuration = 1;
                this.persistentCacheDuration = 1;
            }

            if (result is BLItemCollection)
            {
                // Only the first entry decides the type, so a mixed collection is judged by its
                // first item. An empty collection keeps the default lifetime.
                var blItem = (result as BLItemCollection).DataSource.FirstOrDefault();
                if (blItem != null && blItem.Type == ItemType.TransferPackage)
                {
                    // Transfer packages might be deleted by admins. We should keep presence for 5 days.
                    this.persistentCacheDuration = 60 * 24 * 5;
                }
            }

            if (result is TreeItemCollection)
            {
                // To get a quicker update of the tree content we only cache expanded folders for 24h
                this.persistentCacheDuration = 60 * 24;
            }

            if (result is DataroomCollection)
            {
                // Dataroom user can be deleted by admins. We should keep presence for 5 days.
                this.persistentCacheDuration = 60 * 24 * 5;
            }

            if (result is User)
            {
                // Users can be changed by admins. We should keep presence for 5 days.
                this.persistentCacheDuration = 60 * 24 * 5;
            }
        }

        public int PersistentCacheDuration
        {
            get { return this.persistentCacheDuration; }
            private set { this.persistentCacheDuration = value; }
        }

        public int CacheDuration
        {
            get { return this.cacheDuration; }
            private set { this.cacheDuration = value; }
        }
    }
}
