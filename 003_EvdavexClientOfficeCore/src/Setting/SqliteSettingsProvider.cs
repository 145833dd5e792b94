/*
 * Keeps the add-in's local settings in one storage file, `settings.sqlite` by default, and reads
 * them back. The constructor picks the base folder, using a machine-wide registry value if one is
 * set, and creates the folder if it is missing. It then builds a single storage service over that
 * file. Every public method reads, saves or deletes records through that one service: known
 * servers, server configs, sent items, key/value settings, visited datarooms, dataroom
 * associations, recents and one protect-message dataroom. Call Dispose when finished, because it
 * disposes the shared storage service.
 */
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.DataStorage;
using Evdavex.Client.Common.DataStorage.ValueConverter;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.BL;
using Evdavex.Client.Office.Core.DataContainer;
using Evdavex.Client.Office.Core.DataStorage.ValueConverter;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Tools;
using Evdavex.Client.Tools.Encryption;
using Evdavex.Common;
using Evdavex.DataStorage;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Evdavex.Client.Office.Core.Setting
{
    public class SqliteSettingsProvider : ISettingsProvider, IDisposable
    {
        #region private fields
        /// <summary>
        /// Created by the constructor and read only by ClearOldSentItems to work out its cutoff
        /// time.
        /// </summary>
        private readonly IDateTimeService dateTimeService;
        /// <summary>
        /// The one storage service that every read, save and delete in this class goes through.
        /// </summary>
        private readonly Common.DataStorage.IStorageService storageService;
        private string settingsFilePath;
        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// creates the settings folder, if it doesn't exist
        /// </summary>
        public SqliteSettingsProvider(ILoggingService loggingService) : this(loggingService, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// An empty string for either argument selects the default, so the public constructor gets
        /// the default folder and file name.
        /// </summary>
        internal SqliteSettingsProvider(ILoggingService loggingService, String subFolderName, String fileName)
        {
            this.dateTimeService = new DateTimeService();

            // This default folder stays in use when the registry key is absent, its value is
            // empty, or the value names a folder that does not exist.
            var addInDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            // The value is read from HKEY_LOCAL_MACHINE, so it applies to every user on the
            // machine.
            var registryKey = Registry.LocalMachine.OpenSubKey($@"SOFTWARE\Evdavex\Office Add-In");
            if (registryKey != null)
            {
                {
                    var pathDb = (string) registryKey.GetValue("PathTypeDatabase");
                    if (!string.IsNullOrEmpty(pathDb))
                    {
                        // Upper-casing makes the match case-insensitive, so "AppData" and
                        // "appdata" both select the roaming folder.
                        switch (pathDb.ToUpperInvariant())
                        {
                            case "APPDATA":
                                addInDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                                break;
                            case "LOCALAPPDATA":
                                addInDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                                break;
                            default:
                                // Any other value is taken as a folder path, but it is used only
                                // if that folder already exists. A missing folder falls back to
                                // the default without any log entry.
                                if (Directory.Exists(pathDb))
                                {
                                    addInDataFolder = pathDb;
                                }
                                break;
                        }
                    }
                }
            }
            
            // With no arguments the file becomes, for example,
            // C:\Users\x\AppData\Local\Evdavex\BSC\settings.sqlite. A non-empty subFolderName
            // replaces the whole folder and is not combined with the base folder.
            var subFolder = String.IsNullOrEmpty(subFolderName) == true ? Path.Combine(addInDataFolder, "Evdavex", "BSC") : subFolderName;
            var file = String.IsNullOrEmpty(fileName) == true ? "settings.sqlite" : fileName;
			try
			{

				// If the directory cannot be created, the error is only logged and construction
				// goes on with the same path.
				if (Directory.Exists(subFolder) == false)
				{
					Directory.CreateDirectory(subFolder);
	            }
			}
			catch (Exception ex)
			{
                Logger.Write($"XmlSettingsProvider() not able to create directory [ {subFolder} ]: {ex}");
            }

            // Joins the folder and file name with the platform separator. This path is set only
            // here and stays fixed for the life of the instance.
            this.SettingsFilePath = $@"{subFolder}{Path.DirectorySeparatorChar}{file}";
            // Conversion warnings from the converter go to the supplied logging service at Warning
            // level. The data is stored through a service that does no encryption.
            this.storageService = new StorageService(new StorageServiceRaw(this.SettingsFilePath),
                new XElementConverter((str) => loggingService.Log(LoggingLevel.Warning, str)),
                new EncryptionServiceNoEncryption());
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Call this only after all other calls are finished, since every method uses the storage
        /// service that this disposes.
        /// </summary>
        public void Dispose()
        {
            this.storageService.Dispose();
        }
        #endregion

        #region IUriProvider
        public void AddKnownServers(IEnumerable<String> knownServers)
        {
            // Where is lazy, so each URL is checked against a fresh GetKnownServers read just
            // before it would be saved. For example, if "a" is stored and the input is {"a","b"},
            // only "b" is saved.
            foreach (var knownServer in knownServers.Where((dw) => this.GetKnownServers().Contains(dw) == false))
            {
                this.storageService.Save<KnownServer>(new KnownServer
                {
                    UrlWithProtocol = knownServer
                });
            }
        }
        #endregion

        #region ISettingsProvider
        public String SettingsFilePath {
            get {
                return settingsFilePath;
            }
            private set {
                settingsFilePath = value;
            }
        }

        /// <summary>
        /// <seealso cref="IUriProvider.GetKnownServers"/>
        /// </summary>
        public IEnumerable<String> GetKnownServers()
        {
            // Reads every KnownServer record; the projection to URLs runs lazily when the caller
            // enumerates the result.
            IEnumerable<KnownServer> knownServers = this.storageService.Open<KnownServer>();
            
            return knownServers.Select(dy => dy.UrlWithProtocol);
        }

        /// <summary>
        /// <seealso cref="IUriProvider.SetKnownServers(IEnumerable{string})"/>
        /// </summary>
        public void SetKnownServers(IEnumerable<string> knownServerUrls)
        {
            // Replaces the whole list by first deleting every stored entry and then saving the
            // given URLs. An empty input therefore clears all known servers.
            foreach(KnownServer ks in this.storageService.Open<KnownServer>())
            {
                this.storageService.Delete(ks);
            }

            foreach(var knownServerUrl in knownServerUrls)
            {
                this.storageService.Save<KnownServer>(new KnownServer
                {
                    UrlWithProtocol = knownServerUrl
                });
            }
        }

        /// <summary>
        /// <seealso cref="IUriProvider.GetServers"/>
        /// </summary>
        public IEnumerable<IServerConfig> GetServers()
        {
            return this.storageService.Open<ServerConfig>();
        }

        /// <summary>
        /// <seealso cref="IUriProvider.AddServer(IServerConfig)"/>
        /// </summary>
        public void AddServer(IServerConfig serverConfig)
        {
            // The cast requires the concrete ServerConfig type; any other IServerConfig
            // implementation throws InvalidCastException.
            this.storageService.Save<ServerConfig>((ServerConfig)serverConfig);
        }

        /// <summary>
        /// <seealso cref="IUriProvider.RemoveServer"/>
        /// </summary>
        public void RemoveServer(IServerConfig serverConfig)
        {
            this.storageService.Delete<ServerConfig>((ServerConfig)serverConfig);
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.GetSentItems"/>
        /// </summary>
        public IEnumerable<ISentItem> GetSentItems()
        {
            return this.storageService.Open<SentItem>();
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.AddSentItem"/>
        /// </summary>
        public void AddSentItem(ISentItem sentItem)
        {
            // Like AddServer, this needs the concrete SentItem type, or the cast throws.
            this.storageService.Save((SentItem)sentItem);
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.ClearOldSentItems"/>
        /// </summary>
        public void ClearOldSentItems()
        {
            // The cutoff is 15 seconds before now. At 10:00:30 the cutoff is 10:00:15, so an item
            // sent at 10:00:10 is deleted and one sent at 10:00:20 is kept. An item sent exactly
            // at the cutoff is also kept.
            var oldTimeStamp = this.dateTimeService.NowLocal.AddSeconds(-15);
            foreach (var sentItem in this.GetSentItems().Where((dz) => dz.Sent < oldTimeStamp))
            {
                this.storageService.Delete((SentItem)sentItem);
            }
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.GetSetting(string, string)"/>
        /// </summary>
        public string GetSetting(string setting, string defaultValue)
        {
            // Looks up the single record stored under this key; null means nothing is stored and
            // the caller's default is returned.
            var addInstallDirValue = this.storageService.Open<SettingKeyValuePair>(setting);
            if (addInstallDirValue != null)
            {
                return addInstallDirValue.Value;
            }

            return defaultValue;
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.SetSetting(string, string)"/>
        /// </summary>
        public void SetSetting(string setting, string value)
        {
            try
            {
                // Works as an upsert: it updates the existing record's value, or creates a new
                // record with this key when none exists.
                var addInstallDirValue = this.storageService.Open<SettingKeyValuePair>(setting);
                if (addInstallDirValue == null)
                {
                    addInstallDirValue = new SettingKeyValuePair
                    {
                        Key = setting,
                        Value = value
                    };
                }
                else
                {
                    addInstallDirValue.Value = value;
                }
                this.storageService.Save(addInstallDirValue);
            }
            catch (DllNotFoundException)
            { }
            catch (Exception)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.GetVisitedDatarooms"/>
        /// </summary>
        public IEnumerable<IVisitedDataroom> GetVisitedDatarooms()
        {
            return this.storageService.Open<VisitedDataroom>();
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.SetVisitedDatarooms"/>
        /// </summary>
        public void SetVisitedDatarooms(IEnumerable<IVisitedDataroom> visitedDatarooms)
        {
            // OfType skips any item that is not the concrete VisitedDataroom type. Stored entries
            // that are not in the input are not deleted by this method.
            foreach (var visitedDataroom in visitedDatarooms.OfType<VisitedDataroom>())
            {
                this.storageService.Save(visitedDataroom);
            }
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.GetDataroomAssociations"/>
        /// </summary>
        public IEnumerable<IDataroomAssociation> GetDataroomAssociations()
        {
            return this.storageService.Open<DataroomAssociation>();
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.SetDataroomAssociations"/>
        /// </summary>
        public void SetDataroomAssociations(IEnumerable<IDataroomAssociation> dataroomAssociations)
        {
            // Works the same way as SetVisitedDatarooms: only DataroomAssociation instances are
            // saved, and nothing is removed.
            foreach (var dataroomAssociation in dataroomAssociations.OfType<DataroomAssociation>())
            {
                this.storageService.Save(dataroomAssociation);
            }
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.GetRecents(OneClientComponentType, RecentObjectType)"/>
        /// </summary>
        public IEnumerable<IRecent> GetRecents(OneClientComponentType addIns, RecentObjectType recentObjectType)
        {
            // Null records are skipped, and Any acts as a wildcard for either filter. For example,
            // (Any, Any) returns every non-null recent, while a specific add-in with Any returns
            // all types for that add-in.
            return this.storageService.Open<Recent>().Where(ea => ea != null && (addIns == OneClientComponentType.Any || ea.AddIn == addIns) && (recentObjectType == RecentObjectType.Any || ea.Type == recentObjectType));
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.AddRecent"/>
        /// </summary>
        public void AddRecent(IRecent recent)
        {
            // The cast requires the concrete Recent type, as in RemoveRecent below.
            this.storageService.Save((Recent) recent);
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.RemoveRecent"/>
        /// </summary>
        public void RemoveRecent(IRecent recent)
        {
            this.storageService.Delete((Recent)recent);
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.SetProtectMessageDataroom(IProtectMessageDataroom)"/>
        /// </summary>
        public void SetProtectMessageDataroom(IProtectMessageDataroom dataroom)
        {
            // Only the first stored entry is treated as the setting, so this type behaves as a
            // single record.
            var dataroomExist = this.storageService.Open<ProtectMessageDataroom>().FirstOrDefault();
            
            if (dataroomExist == null)
            {
                //Save only if there is no entry yet
                this.storageService.Save((ProtectMessageDataroom)dataroom);
            }
            else
            {
                //Update existing entry
                dataroomExist.ServerUrl = dataroom.ServerUrl;
                dataroomExist.DataroomId = dataroom.DataroomId;
                dataroomExist.DataroomName = dataroom.DataroomName;
                //Save updated object.
                this.storageService.Save(dataroomExist);
            }
            
        }

        /// <summary>
        /// <seealso cref="ISettingsProvider.GetProtectMessageDataroom()"/>
        /// </summary>
        public IProtectMessageDataroom GetProtectMessageDataroom()
        {
            // Returns null when no protect-message dataroom has been stored yet.
            return this.storageService.Open<ProtectMessageDataroom>().FirstOrDefault();
        }
        #endregion
    }
}
