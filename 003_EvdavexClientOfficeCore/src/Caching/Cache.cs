using System;
using System.Linq;
using Evdavex.Client.Common.Caching;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Caching.Messages;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Common;
using Evdavex.Client.Common.ServerOperations.Services;

namespace Evdavex.Client.Office.Core.Caching
{
	/// <summary>
    /// Provides method to store data in cache
    /// </summary>
    public class Cache : ICache
    {
        #region Private fields


        private static ICache _instance;

        private readonly ISettingsService _settingsService;

        #endregion 

        #region Public properties

      
        /// <summary>
        /// Provides the singleton instance of the cache
        /// </summary>
        public static ICache Instance
        {
            get
            {
                // Lazy creation is not thread-safe; concurrent first access could create two
                // instances and subscribe twice.
                return _instance ?? (_instance = new Cache());
            }
        }
        #endregion 

        #region Public methods

        /// <summary>
        /// Clears the cache (at runtime and on client storage)
        /// </summary>
        public void Clear()
        {
            DataCache.Clear();
            PersistentCache.Clear();
        }

        /// <summary>
        /// Adds an item to the client's session cache. Overwrites any cached values.
        /// </summary>
        /// <typeparam name="T">The value type of the object stored in the cache.</typeparam>
        /// <param name="key">The name to use to store the object.</param>
        /// <param name="valueToStore">The object to store.</param>
        public void Add<T>(string key, T valueToStore)
        {
            // With caching off, Add stores nothing and Get always misses.
            if (!_settingsService.CacheEnabled) return;

            // # is rejected in keys.
            if (key.IndexOf("#") > -1)
            {
                throw new Exception("Do not include # in cache key name");
            }

            var cachingTypeInformations = new BusinessCacheingPolicy(_settingsService, valueToStore);

            // A duration of -1 means the value type is not cached at that level.
            if (cachingTypeInformations.CacheDuration != -1)
            {
                DataCache.CacheValue<T>(key, valueToStore, cachingTypeInformations.CacheDuration);
            }

            if (cachingTypeInformations.PersistentCacheDuration != -1)
            {
                PersistentCache.CacheValue<T>(key, valueToStore, cachingTypeInformations.PersistentCacheDuration);
            }
		}

		/// <summary>
		/// Gets an item from the client's session cache.
		/// </summary>
		/// <typeparam name="T">The value type of the object stored in the cache.</typeparam>
		/// <param name="key">The name of the object</param>
		/// <param name="cachedObject">The object we're caching.</param>
        /// <returns>True, if the object was found in the cache.</returns>
        public bool Get<T>(string key, out T cachedObject)
        {
            cachedObject = default(T);

            if (!_settingsService.CacheEnabled) return false;

            // Memory is checked first; the persistent level is only read on a memory miss.
            if (DataCache.GetValue<T>(key, out cachedObject))
            {
                return true;
            }

            if (PersistentCache.GetValue<T>(key, out cachedObject))
            {
                // A persistent hit is re-added so it is also in memory; the persistent entry
                // keeps its original duration.
                var cachingTypeInformations = new BusinessCacheingPolicy(_settingsService, cachedObject);
                if (cachingTypeInformations.CacheDuration != -1)
                {
                    DataCache.CacheValue<T>(key, cachedObject, cachingTypeInformations.CacheDuration);
                }

                return true;
            }

            return false;
        }

        #endregion

        #region Private methods

        private Cache()
        {
            // Resolved from the container, so the container must be configured before Instance is
            // first read.
            _settingsService = DependencyContainer.Instance.GetInstance<ISettingsService>();
            
            // Subscribing here means the cache only reacts to messages once Instance has been
            // created.
            IEventAggregator<ICacheEvent> eventAggregator = DependencyContainer.Instance.GetInstance<ICacheEventAggregator>();
            eventAggregator.Subscribe<RemoveTreeFromCacheMessage>(OnRemoveTreeFromCacheMessage);
            eventAggregator.Subscribe<RemoveItemAndVersionsFromCacheMessage>(OnRemoveItemAndVersionsFromCacheMessage);
            eventAggregator.Subscribe<RemoveUserAndGroupsFromCacheMessage>(OnRemoveUserAndGroupsFromCacheMessage);
            eventAggregator.Subscribe<ClearCacheMessage>(OnClearCacheMessage);
        }

        /// <summary>
        /// Removes the key from both levels so a value cannot come back from the other one.
        /// </summary>
        private void RemoveMessage(string key)
        {
            DataCache.Remove(key);
            PersistentCache.Remove(key);
        }

        private void OnRemoveTreeFromCacheMessage(RemoveTreeFromCacheMessage ev)
        {
            // The trailing * covers all variants cached for this item, e.g. hash "ab" and item 7
            // give "abTree_7_*".
            RemoveMessage(ev.ServerHash + "Tree_" + ev.ItemId + "_*");
            RemoveMessage(ev.ServerHash + "ChildItems_" + ev.ItemId + "_*");
        }

        private void OnRemoveItemAndVersionsFromCacheMessage(RemoveItemAndVersionsFromCacheMessage ev)
        {
            RemoveMessage(ev.ServerHash + "Item_" + ev.ItemId + "_*");
            // Versions are stored under a single key per item, so no wildcard is used.
            RemoveMessage(ev.ServerHash + "ItemVersions_" + ev.ItemId);
        }

        private void OnRemoveUserAndGroupsFromCacheMessage(RemoveUserAndGroupsFromCacheMessage ev)
        {
            RemoveMessage(ev.ServerHash + "UserCollection_" + ev.DataroomId);
            RemoveMessage(ev.ServerHash + "Groups_" + ev.DataroomId);
        }

        private void OnClearCacheMessage(ClearCacheMessage ev)
        {
            this.Clear();
        }
        #endregion
    }
}
