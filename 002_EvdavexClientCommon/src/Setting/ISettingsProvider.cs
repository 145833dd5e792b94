/*
 * Persistent settings storage contract covering known server URLs, server configurations, the
 * protect-message dataroom, sent items, generic string settings, visited datarooms, dataroom
 * associations and recents. It is disposable, and SettingsFilePath exposes the path of the file
 * behind it.
 */
using Evdavex.Client.Common.DataContainer;
using System;
using System.Collections.Generic;

namespace Evdavex.Client.Common.Setting
{
    public interface ISettingsProvider : IDisposable
    {
        string SettingsFilePath { get; }

        IEnumerable<string> GetKnownServers();
        void SetKnownServers(IEnumerable<string> knownServerUrls);
        void AddKnownServers(IEnumerable<string> knownServers);

        IEnumerable<IServerConfig> GetServers();
        void AddServer(IServerConfig serverConfig);
        void RemoveServer(IServerConfig serverConfig);

        void SetProtectMessageDataroom(IProtectMessageDataroom dataroom);
        IProtectMessageDataroom GetProtectMessageDataroom();

        IEnumerable<ISentItem> GetSentItems();
        void AddSentItem(ISentItem sentItem);
        void ClearOldSentItems();

        string GetSetting(string setting, string defaultValue);
        void SetSetting(string setting, string value);

        IEnumerable<IVisitedDataroom> GetVisitedDatarooms();
        void SetVisitedDatarooms(IEnumerable<IVisitedDataroom> visitedDatarooms);

        /// <summary>
        /// Visited datarooms and dataroom associations are only read and written as whole
        /// collections, with no per-item add or remove.
        /// </summary>
        IEnumerable<IDataroomAssociation> GetDataroomAssociations();
        void SetDataroomAssociations(IEnumerable<IDataroomAssociation> dataroomAssociations);
        
        /// <summary>
        /// Recents are filtered by both component type and recent object type.
        /// </summary>
        IEnumerable<IRecent> GetRecents(Enums.OneClientComponentType addIns, Enums.RecentObjectType recentObjectType);
        void AddRecent(IRecent recent);
        void RemoveRecent(IRecent recent);
    }
}
