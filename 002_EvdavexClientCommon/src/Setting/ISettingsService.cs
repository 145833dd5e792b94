using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Globalization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Security;

namespace Evdavex.Client.Common.Setting
{
    /// <summary>
    /// Recents and Office command settings are split into their own interfaces and brought in here
    /// through inheritance.
    /// </summary>
    public interface ISettingsService : ISettingsServiceOfficeCommands, ISettingsServiceRecents
    {
        TranslationLanguage CurrentLanguage { get; set; }
        ProxyMode ProxyMode { get; set; }
        string ProxyAddress { get; set; }
        int ProxyPort { get; set; }
        bool ProxyWithAuthentication { get; set; }
        string ProxyUsername { get; set; }
        /// <summary>
        /// A SecureString keeps the proxy password out of plain managed strings.
        /// </summary>
        SecureString ProxyUserpassword { get; set; }
        /// <summary>
        /// Builds the proxy from the proxy settings above.
        /// </summary>
        IWebProxy GetWebProxy();

        bool AllowSendingLogFiles { get; set; }
        string LogFileSendtoEmailAddress { get; set; }
        Evdavex.Common.LoggingLevel LoggingLevel { get; set; }

        DownloadSaveToLocation DownloadSaveToLocationType { get; set; }
        /// <summary>
        /// Used together with DownloadSaveToLocationType when that type needs a custom path.
        /// </summary>
        string DownloadSaveToLocationCustomValue { get; set; }
        
        int CacheDuration { get; set; }
        bool CacheEnabled { get; set; }
        
        #region Common App Settings
        /// <summary>
        /// These typed overloads each return the given default when the setting is not stored.
        /// </summary>
        string GetSetting(string name, string defaultValue);
        void SetSetting(string setting, string value);

        bool GetSetting(string setting, bool defaultValue);
        void SetSetting(string setting, bool value);

        int GetSetting(string name, int defaultValue);
        void SetSetting(string setting, int value);

        string GetSkippedVersion(string appTitle);
        /// <summary>
        /// Skipped versions are stored per application title.
        /// </summary>
        void SetSkippedVersion(string appTitle, Version version);
        #endregion

        #region Sent Items
        void AddSentItem(SentItem sentItem);
        /// <summary>
        /// Looks up a sent item by its path.
        /// </summary>
        ISentItem FindSendItem(string path);
        #endregion

        #region ServerConfigs
        IEnumerable<string> GetKnownServers();
        IEnumerable<IServerConfig> GetServers();
        void SaveServerConfig(IServerConfig serverConfig);
        /// <summary>
        /// Returns a bool so callers can tell whether the config was actually added.
        /// </summary>
        bool AddServerConfig(IServerConfig serverConfig);
        /// <summary>
        /// Removal is tied to a particular add-in component.
        /// </summary>
        void RemoveServerConfig(IServerConfig serverConfig, OneClientComponentType addin);
        #endregion

        /// <summary>
        /// Takes the assembly name and version to update the default settings.
        /// </summary>
        void UpdateDefaultSettings(string assemblyName, Version assemblyVersion);
        
        /// <summary>
        /// The bool result reports the outcome of the merge.
        /// </summary>
        bool MergeDefaultSettings();

        #region	Auto Update Options

        string UpdateURL { get; set; }

        bool EnableAutoUpdate { get; set; }

        int AutoUpdateDays { get; set; }

        #endregion Auto Update Options

        IProtectMessageDataroom ProtectMessageDataroom { get; set; }
        bool AttachmentStripperDefaultStoreInDataroom { get; set; }

        string StorePaneLocation { get; set; }
        int OulookTaskPaneWidth { get; set; }
        int OulookStorePaneWidth { get; set; }
        int OulookStorePaneHeight { get; set; }

        bool SetReminder { get; set; }
        bool ShowRecipients { get; set; }
        bool CheckCRC { get; set; }
        bool AutomaticLinkType { get; set; }

        bool ImproveSimpleMAPI { get; set; }

        bool CheckDataroomMailEncryptionSetting { get; set; }

        /// <summary>
        /// Investor Relations Add-In needs this, because it explicitly selects Dataroom Online on the Insert Link UI to show news items
        /// </summary>
        bool AlwaysShowInsertLinkPane { get; set; }

        /// <summary>
        /// Office supports different trusted protocols(email-based service, SharePoint file location, Network file location, WebDAV location).
        /// Each protocol-workingmode has to be checked and maybe even registered(for tasks and calendar this has to be done for owa too).
        /// These elements are stored in the CommandEntry Class. To avoid the check and registration incase this has already been done we store the result in settings.
        /// </summary>
        bool HasDoneProtocolCheck { get; set; }

        /// <summary>
        /// Check the current strip mode, if TRUE strip active attachments on file send via email
        /// </summary>
        bool StripOnSend { get; set; }

        /// <summary>
        /// Check the current strip mode, if TRUE strip active attachments on add to dataroom
        /// </summary>
        bool StripOnAdd { get; set; }

        /// <summary>
        /// Activate AS while excel, powerpoint, word open to XXX
        /// </summary>
        bool StripOnSendFromExcelWordOrPowerpoint { get; set; }

        /// <summary>
        /// Check the current upload mode, if TRUE upload active attachments on send
        /// </summary>
        bool AutoUploadEnabled { get; set; }

        /// <summary>
        /// The help link depends on add-in, version and language.
        /// </summary>
        string GetHelpUrl(OneClientComponentType addIn, Version version, TranslationLanguage language);

        /// <summary>
        /// Allow to create Task items...
        /// </summary>
        bool TasksEnabled { get; set; }

        /// <summary>
        /// Stored as a string, not as a date type.
        /// </summary>
        string LastUpdateCheck { get; set; }
        int PersistentCacheDuration { get; set; }

        /// <summary>
        /// Should the Client try to enumerate embedded properties for Office documents
        /// </summary>
        bool EmbeddedPropertiesEnabled { get; set; }

        /// <summary>
        /// The key is used to encrypt outlook attachments(only locally). Every user has his own entropy.
        /// </summary>
        string Entropy { get; set; }

        /// <summary>
        /// Upload and download in one operation should manage this amount of running tasks
        /// </summary>
        int MaximumRunningTransfers { get; set; }

        int ReminderDateDays { get; set; }

        /// <summary>
        /// These settings control how collaboration data is synced and which events and tasks are
        /// fetched.
        /// </summary>
        int CollabSyncWindowSize { get; set; }
        int CollabSyncPeriod { get; set; }

        bool CollabGetEvents { get; set; }
        bool CollabGetOnlyMyEvents { get; set; }

        bool CollabGetTasks { get; set; }
        bool CollabGetOnlyMyTasks { get; set; }

        bool CollabSyncOnlyVisitedDataroom { get; set; }

        bool AskForServerCredentials { get; set; }
        int APITimeout { get; set; }

        int ExternalLinkValidDays { get; set; }

        bool AuthenticationWithCertificateEnabled { get; set; }

        bool AuthenticationWithSamlEnabled { get; set; }

        IEnumerable<IVisitedDataroom> VisitedDatarooms { get; set; }

        bool HasShownInspectorPane { get; set; }

        bool StartExplorerPaneOpen { get; set; }
        bool StartInspectorPaneOpen { get; set; }

		int CustomTaskPaneDefaultWidth { get; set; }
		int CustomTaskPaneDefaultHeight { get; set; }
	}

    public interface ISettingsServiceOfficeCommands
    {
        /// <summary>
        /// Let the Client know if user wants to work alwys in the same filesend mode
        /// as last time.
        /// </summary>
        bool MsoCommandFileSendAsAttachment { get; set; }

        #region Reading Views

        IEnumerable<string> ListOfficeComamndsWhichShouldHandled { get; }

        #endregion
    }

    /// <summary>
    /// A single setting with name and category keys, a visibility level and a read-only flag; it
    /// raises change notifications for bound UI.
    /// </summary>
    public interface ISettingsValue<T>: INotifyPropertyChanged
    {
        string NameKey { get; }
        string CategoryKey { get; }

        SettingsVisibilityLevel Level { get; }

        /// <summary>
        /// Setting Value raises PropertyChanged so bound controls stay current.
        /// </summary>
        T Value { get; set; }

        bool IsReadOnly { get; set; }
    }

    public interface ISettingsServiceRecents
    {
        #region Recents

        IEnumerable<IRecent> GetRecents(OneClientComponentType addIns, RecentObjectType recentObjectType);
        void AddRecent(IRecent recent, OneClientComponentType addIns);
        void RemoveRecent(IRecent recent);
        /// <summary>
        /// Besides removing a single recent, recents can be removed by dataroom id or by server
        /// URL.
        /// </summary>
        void RemoveRecent(int dataroomId);
        void RemoveRecent(string serverUrl);
        IRecent GetLastLocation(OneClientComponentType addIn);
        /// <summary>
        /// Returns null when no last location item id is available.
        /// </summary>
        int? GetLastLocationAsItemId(OneClientComponentType addIn);

        #endregion Recents
    }
}
