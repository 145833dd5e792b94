namespace Evdavex.Client.Office.Core.Setting
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.DirectoryServices.AccountManagement;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Security;
    using System.Threading;
    using System.Xml;

    using Evdavex.Client.Common;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Extensions;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Office.Core.BL;
    using Evdavex.Client.Office.Core.DataContainer;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using Evdavex.Client.Office.Core.Encryption;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Helpers;
    using Evdavex.Client.Tools.Hashing.Provider;
    using Evdavex.Client.Tools.Hashing.Services;
    using Evdavex.Common;
    using Evdavex.Globalization;
    using Evdavex.IO;
    using Evdavex.Security;

    using Microsoft.Win32;

    /// <summary>
    /// The settings service.
    /// </summary>
    public class SettingsService : ISettingsService, ISettingsServiceOfficeCommands, ISettingsServiceRecents
    {
        /// <summary>
        /// Determines whether output settings on debug console.
        /// </summary>
        private const bool DebugSettings = false;

        /// <summary>
        /// The default web proxy of the system.
        /// </summary>
        private static IWebProxy defaultProxy;
        
        /// <summary>
        /// the settings provider.
        /// </summary>
        private readonly ISettingsProvider settingsProvider;

        /// <summary>
        /// Stores the DateTime service for object where the timestamp needs to be changed, such as on a parameter copy operation
        /// </summary>
        private readonly IDateTimeService dateTimeService;

        /// <summary>
        /// Stores the LoggingService.
        /// </summary>
        private ILoggingService logService;

        /// <summary>
        /// Current language changed.
        /// </summary>
        private Action<TranslationLanguage> currentLanguageChanged;

        /// <summary>
        /// The version key store for skippedupdate
        /// </summary>
        private const string keySkipVersion = "SkipVersion_";

        /// <summary>
        /// Gets the common settings file folder.
        /// </summary>
        public static string CommonSettingsFileFolder
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Evdavex\";
            }
        }

        /// <summary>
        /// Gets the common settings file name.
        /// </summary>
        public static string CommonSettingsFilename
        {
            get
            {
                return "BSCDefaultSettings.xml";
            }
        }

        /// <summary>
        /// Gets the setting file path.
        /// </summary>
        public string SettingFilePath
        {
            get
            {
                return this.settingsProvider.SettingsFilePath;
            }
        }

        /// <summary>
        /// Gets the settings file folder.
        /// </summary>
        public static string SettingsFileFolder
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Evdavex\";
            }
        }

        /// <summary>
        /// Gets the Log-Service
        /// </summary>
        private ILoggingService LogService
        {
            get
            {
                // The logger is resolved lazily because the container may not be ready when this
                // service is built. A failed lookup is retried on the next access.
                if (this.logService == null)
                {
                    try
                    {
                        this.logService = DependencyContainer.Instance.GetInstance<ILoggingService>();
                    }
                    catch (Exception)
                    {
                        if (Debugger.IsAttached)
                        {
                            Debugger.Break();
                        }
                    }
                }

                return this.logService;
            }
        }

        /// <summary>
        /// Writes the message to the log, if a log service is available.
        /// </summary>
        /// <param name="level">The logging level.</param>
        /// <param name="message">The message.</param>
        private void LogThis(LoggingLevel level, string message)
        {
            // Logging is skipped silently while no log service can be resolved.
            if (this.LogService != null)
            {
                this.LogService.Log(level, message, new object[0]);
            }
        }

        /// <summary>
        /// A event when current language changed.
        /// </summary>
        public event Action<TranslationLanguage> CurrentLanguageChanged
        {
            // Lock-free add: combine, then swap in only if no other thread changed the delegate
            // since it was read, otherwise retry with the newer value. This is the same pattern
            // the compiler uses for field-like events.
            add
            {
                var handler = this.currentLanguageChanged;
                Action<TranslationLanguage> assumed;

                do
                {
                    assumed = handler;
                    var newHandler = (Action<TranslationLanguage>)Delegate.Combine(assumed, value);
                    handler = Interlocked.CompareExchange(ref this.currentLanguageChanged, newHandler, assumed);
                }
                while (assumed != handler);
            }

            // The same compare-and-swap retry loop as add, using Delegate.Remove.
            remove
            {
                var handler = this.currentLanguageChanged;
                Action<TranslationLanguage> assumed;

                do
                {
                    assumed = handler;
                    var newHandler = (Action<TranslationLanguage>)Delegate.Remove(assumed, value);
                    handler = Interlocked.CompareExchange(ref this.currentLanguageChanged, newHandler, assumed);
                }
                while (assumed != handler);
            }
        }

        /// <summary>
        /// The invariant culture info.
        /// </summary>
        private readonly CultureInfo invariantCultureInfo = CultureInfo.InvariantCulture;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsService"/> class.
        /// </summary>
        /// <param name="settingsProvider">the settings provider.</param>
        /// <param name="dateTimeService">The date time service.</param>
        public SettingsService(ISettingsProvider settingsProvider, IDateTimeService dateTimeService)
        {
            this.settingsProvider = settingsProvider;
            this.dateTimeService = dateTimeService;
            // The system default proxy is captured once per process, before any
            // WebRequest.DefaultWebProxy change elsewhere, and is shared by all instances.
            if (defaultProxy == null)
            {
                defaultProxy = WebRequest.DefaultWebProxy;
            }
        }

        #endregion Constructor

        #region Boilerplate code for primitive types like int, bool or string

        /// <summary>
        /// Gets the setting.
        /// </summary>
        /// <param name="name">The name of the setting to get.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>
        /// Returns the setting with the given name
        /// </returns>
        public string GetSetting(string name, string defaultValue)
        {
            try
            {
                // Any provider failure returns the caller's default, and a break is triggered only
                // under a debugger.
                return this.settingsProvider == null ? defaultValue : this.settingsProvider.GetSetting(name, defaultValue);
            }
            catch (Exception)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }

                return defaultValue;
            }
        }

        /// <summary>
        /// Sets the given setting to a new value.
        /// </summary>
        /// <param name="setting">The name of the setting to set.</param>
        /// <param name="value">The new value for the setting.</param>
        public void SetSetting(string setting, string value)
        {
            this.settingsProvider.SetSetting(setting, value);
        }

        /// <summary>
        /// Gets the setting.
        /// </summary>
        /// <param name="name">The name of the setting.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>
        /// Returns the setting with the given name
        /// </returns>
        public bool GetSetting(string name, bool defaultValue)
        {
        	var value = this.GetSetting(name, defaultValue.ToString(this.invariantCultureInfo));
            try
            {
                // "1" is accepted as true in addition to bool.Parse's "True"/"False", which
                // ignores case and surrounding whitespace. Any other text gives the default.
                if (value == "1")
                {
                    return true;
                }

                return bool.Parse(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Sets the given setting to a new value.
        /// </summary>
        /// <param name="setting">The name of the setting to set.</param>
        /// <param name="value">The new value for the setting.</param>
        public void SetSetting(string setting, bool value)
        {
            this.SetSetting(setting, value.ToString(this.invariantCultureInfo));
        }

        /// <summary>
        /// Gets the setting.
        /// </summary>
        /// <param name="name">The name of the setting.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>
        /// Returns the setting with the given name
        /// </returns>
        public int GetSetting(string name, int defaultValue)
        {
            var value = this.GetSetting(name, defaultValue.ToString(this.invariantCultureInfo));
            try
            {
                // int.Parse uses the current culture here, while writes use the invariant culture.
                return int.Parse(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Sets the given setting to a new value.
        /// </summary>
        /// <param name="setting">The name of the setting to set.</param>
        /// <param name="value">The new value for the setting.</param>
        public void SetSetting(string setting, int value)
        {
            this.SetSetting(setting, value.ToString(this.invariantCultureInfo));
        }

        /// <summary>
        /// Gets the setting from enum value.
        /// </summary>
        /// <param name="name">The name of the setting.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>
        /// Returns the setting with the given name
        /// </returns>
        private TEnum GetSetting<TEnum>(string name, TEnum defaultValue) where TEnum : struct
        {
            TEnum result;
            // The enum name is matched ignoring case. Enum.TryParse also accepts numeric strings,
            // including values that are not defined members.
            if (!Enum.TryParse(this.GetSetting(name, Enum.GetName(typeof(TEnum), defaultValue)), true, out result))
            {
                return defaultValue;
            }

            return result;
        }

        /// <summary>
        /// Sets the given setting to a new value as enum.
        /// </summary>
        /// <param name="setting">The name of the setting to set.</param>
        /// <param name="value">The new value for the setting.</param>
        private void SetSetting<TEnum>(string setting, TEnum value) where TEnum : struct
        {
            TEnum result;
            // Round-tripping through TryParse keeps only values it accepts. An undefined numeric
            // value has no name, so a null name would be written.
            if (Enum.TryParse(Convert.ToString(value), true, out result))
            {
                this.SetSetting(setting, Enum.GetName(typeof(TEnum), result));
            }
        }

        #endregion Boilerplate code for primitive types like int, bool or string

        #region Properties

        /// <summary>
        /// Gets or sets the current language.
        /// </summary>
        /// <value>The current language.</value>
        public TranslationLanguage CurrentLanguage
        {
            get
            {
                return this.GetSetting("DefaultLanguage", TranslationLanguage.Unknown);
            }

            set
            {
                // The old value is read before writing so the event fires only on an actual
                // change. The value is read back from the store because the enum setter may drop
                // an unparsable value.
                TranslationLanguage currentLanguage = this.CurrentLanguage;
                this.SetSetting("DefaultLanguage", value);
                if (currentLanguage != this.CurrentLanguage)
                {
                    // Copying the delegate to a local avoids a race with a concurrent unsubscribe
                    // that would leave the field null.
                    var currentLanguageChanged = this.currentLanguageChanged;
                    if (currentLanguageChanged != null)
                    {
                        currentLanguageChanged(this.CurrentLanguage);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the list of commands which should handled.
        /// </summary>
        public IEnumerable<string> ListOfficeComamndsWhichShouldHandled
        {
            get
            {
                var result = new List<string>();

                // The two trigger values are excluded in case they appear among the command
                // constants themselves.
                var enumerator = Evdavex.Client.Common.Constants.MsoCommands.GetValues().Where(c => c != "AttachToTrigger" && c != "DoNotAttachToTrigger").GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        var command = enumerator.Current;
                        // A missing command setting defaults to AttachToTrigger, so every command
                        // is handled unless it is explicitly marked DoNotAttachToTrigger. The
                        // comparison is case-sensitive.
                        if (this.GetSetting(command, "AttachToTrigger") != "DoNotAttachToTrigger")
                        {
                            result.Add(command);
                        }
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether "FileSendAsAttachment" should be handled.
        /// </summary>
        public bool MsoCommandFileSendAsAttachment
        {
            get
            {
                // Only the exact value AttachToTrigger, ignoring case, enables the command. Any
                // other stored text disables it.
                return string.Equals(this.GetSetting("FileSendAsAttachment", "AttachToTrigger"), "AttachToTrigger", StringComparison.InvariantCultureIgnoreCase);
            }

            set
            {
                this.SetSetting("FileSendAsAttachment", value ? "AttachToTrigger" : "DoNotAttachToTrigger");
            }
        }

        /// <summary>
        /// Gets or sets the window proxy mode.
        /// </summary>
        /// <value>
        /// The proxy mode.
        /// </value>
        public ProxyMode ProxyMode
        {
            get
            {
                // An unparsable or missing WebProxyMode falls back to the enum default. That
                // default is also read as "not yet migrated".
                var result = this.GetSetting("WebProxyMode", default(ProxyMode));
                if (result == default(ProxyMode))
                {
                    // Legacy UseProxy and UseDefaultProxy flags are mapped once to the new mode.
                    // UseDefaultProxy without UseProxy counts as no proxy.
                    bool useProxyValue = this.GetSetting("UseProxy", false);
                    bool useDefaultProxyValue = this.GetSetting("UseDefaultProxy", false);
                    if (useDefaultProxyValue && useProxyValue)
                    {
                        result = ProxyMode.System;
                    }
                    else if (!useDefaultProxyValue && useProxyValue)
                    {
                        result = ProxyMode.Manual;
                    }
                    else
                    {
                        result = ProxyMode.None;
                    }

                    // The migrated mode is written back so later reads skip the legacy flags. If
                    // default(ProxyMode) is itself one of the three results, the migration runs
                    // again on every read.
                    this.SetSetting("WebProxyMode", result);
                }

                return result;
            }

            set
            {
                this.SetSetting("WebProxyMode", value);
            }
        }

        /// <summary>
        /// Gets or sets the web proxy address.
        /// </summary>
        /// <value>
        /// The web proxy address.
        /// </value>
        public string ProxyAddress
        {
            get
            {
                return this.GetSetting("WebProxyAddress", string.Empty);
            }

            set
            {
                this.SetSetting("WebProxyAddress", value);
            }
        }

        /// <summary>
        /// Gets or sets the web proxy port.
        /// </summary>
        /// <value>
        /// The web proxy port.
        /// </value>
        public int ProxyPort
        {
            get
            {
                return this.GetSetting("WebProxyPort", 0);
            }

            set
            {
                this.SetSetting("WebProxyPort", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [proxy with authentication].
        /// </summary>
        /// <value>
        /// <c>true</c> if [proxy with authentication]; otherwise, <c>false</c>.
        /// </value>
        public bool ProxyWithAuthentication
        {
            get
            {
                return this.GetSetting("UseWebProxyCredentials", false);
            }

            set
            {
                this.SetSetting("UseWebProxyCredentials", value);
            }
        }

        /// <summary>
        /// Gets or sets the web proxy name.
        /// </summary>
        /// <value>
        /// The web proxy name.
        /// </value>
        public string ProxyUsername
        {
            get
            {
                return this.GetSetting("WebProxyUsername", string.Empty);
            }

            set
            {
                this.SetSetting("WebProxyUsername", value);
            }
        }

        /// <summary>
        /// Gets or sets the proxy user password.
        /// </summary>
        /// <value>
        /// The proxy user password.
        /// </value>
        public SecureString ProxyUserpassword
        {
            get
            {
                var encryptedProxyPwd = this.GetSetting("WebProxyUserpassword", string.Empty);
                if (string.IsNullOrEmpty(encryptedProxyPwd))
                {
                    return null;
                }

                SecureString pwd;
                try
                {
                    pwd = EncryptionHelper.DecryptString(encryptedProxyPwd);
                }
                catch (Exception)
                {
                    // A value that cannot be decrypted is treated as plain text from a rollout. It
                    // is re-stored encrypted through the setter, so this path runs once per plain
                    // value.
                    LogService.LogEssential(LoggingLevel.Info, "ProxyServer password was plain text (based on rollout), it is will be now encrypted.");
                    pwd = SecurityUtil.GetSecureString(encryptedProxyPwd);
                    
                    this.ProxyUserpassword = pwd;
                }

                return pwd;
            }

            set
            {
                // A null password is stored as an empty string, which the getter reports as null.
                this.SetSetting("WebProxyUserpassword", value == null ? string.Empty : EncryptionHelper.EncryptString(value));
            }
        }

        /// <summary>
        /// Gets the web proxy.
        /// </summary>
        /// <returns>IWebProxy</returns>
        public IWebProxy GetWebProxy()
        {
            if (this.ProxyMode == ProxyMode.None)
            {
                return null;
            }

            if (this.ProxyMode == ProxyMode.System)
            {
                // This returns the proxy captured at first construction, not the current
                // WebRequest.DefaultWebProxy.
                return defaultProxy;
            }

            try
            {
                var username = this.ProxyUsername;
                var port = this.ProxyPort;

                // A port of zero or less uses the address-only constructor, so the address string
                // has to carry the port itself if needed.
                var result = port > 0
                    ? new WebProxy(this.ProxyAddress, port)
                    : new WebProxy(this.ProxyAddress);

                if (!string.IsNullOrEmpty(username))
                {
                    // Credentials are attached only when a username is set. The password may be
                    // null when none is stored.
                    result.Credentials = new NetworkCredential(username, this.ProxyUserpassword);
                }

                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether log files are allowed to be sent to the Evdavex-Support-Center.
        /// </summary>
        /// <value>
        ///   <c>true</c> if log files are allowed to be sent to the Evdavex-Support-Center; otherwise, <c>false</c>.
        /// </value>
        public bool AllowSendingLogFiles
        {
            get
            {
                return this.GetSetting("Debug", true);
            }

            set
            {
                this.SetSetting("Debug", value);
            }
        }

        /// <summary>
        /// Gets or sets the log file email address.
        /// </summary>
        /// <value>The log file email address.</value>
        public string LogFileSendtoEmailAddress
        {
            get
            {
                return this.GetSetting("DebugEmail", "support@vendor.example");
            }

            set
            {
                this.SetSetting("DebugEmail", value);
            }
        }

        /// <summary>
        /// Gets or sets the logging level.
        /// </summary>
        public LoggingLevel LoggingLevel
        {
            get
            {
                return this.GetSetting("LoggingLevel", LoggingLevel.Info);
            }

            set
            {
                this.SetSetting("LoggingLevel", value);
            }
        }

        /// <summary>
        /// Gets the custom task pane default width.
        /// </summary>
        public int CustomTaskPaneDefaultWidth
        {
            get
            {
                return this.GetSetting("CustomTaskPaneDefaultWidth", 300);
            }

            set
            {
                // Zero or negative widths are ignored, so the stored width keeps its previous
                // value.
                if (value > 0)
                {
                    this.SetSetting("CustomTaskPaneDefaultWidth", value);
                }
            }
        }

        /// <summary>
        /// Gets the custom task pane default height.
        /// </summary>
        public int CustomTaskPaneDefaultHeight
        {
            get
            {
                return this.GetSetting("CustomTaskPaneDefaultHeight", 46);
            }

            set
            {
                // Zero or negative heights are ignored in the same way as the width.
                if (value > 0)
                {
                    this.SetSetting("CustomTaskPaneDefaultHeight", value);
                }
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Gets the skip version.
        /// </summary>
        /// <param name="appTitle">The application title.</param>
        /// <returns>The skipped version, if not is setted, null.</returns>
        public string GetSkippedVersion(string appTitle)
        {
            // The key is "SkipVersion_" plus the XML-encoded title with spaces removed. For
            // example, "My App" gives "SkipVersion_MyApp". It returns null when nothing has been
            // skipped.
            return this.GetSetting(keySkipVersion + StringUtil.EncodeXML(appTitle.Replace(" ", string.Empty)), null);
        }

        /// <summary>
        /// Sets the skip version.
        /// </summary>
        /// <param name="appTitle">The application title.</param>
        /// <param name="version">The given version.</param>
        public void SetSkippedVersion(string appTitle, Version version)
        {
            // This must build the key the same way as GetSkippedVersion, or the two will not find
            // each other's value.
            this.SetSetting(keySkipVersion + StringUtil.EncodeXML(appTitle.Replace(" ", string.Empty)), version.ToString());
        }

		/// <summary>
		/// Gets or sets the protect message dataroom.
		/// </summary>
		public IProtectMessageDataroom ProtectMessageDataroom
		{
			get
			{
				return this.settingsProvider.GetProtectMessageDataroom();
			}

			set
			{
				this.settingsProvider.SetProtectMessageDataroom(value);
			}
		}

		/// <summary>
		/// Migrates the protect message dataroom.
		/// </summary>
		private void MigrateProtectMessageDataroom()
		{
			var value = this.GetSetting("DefaultDataroom", string.Empty);

			if (!string.IsNullOrWhiteSpace(value))
			{
                DefaultDataroom deserializedProtectMessageDataroom;
                // Legacy value: when it deserializes, it is converted to the new dataroom form.
                // The old key is cleared either way, so an unreadable value is dropped rather than
                // retried.
                SerializeHelper.DeSerializeObject(value, out deserializedProtectMessageDataroom);
				if (deserializedProtectMessageDataroom != null)
				{
					this.ProtectMessageDataroom = new ProtectMessageDataroom(
						deserializedProtectMessageDataroom.ServerUrl,
						deserializedProtectMessageDataroom.DataroomId,
						deserializedProtectMessageDataroom.DataroomName);
				}

				// Migration is only ONCE!
				this.SetSetting("DefaultDataroom", null);
			}
		}

		/// <summary>
        /// Gets or sets the dataroom history.
        /// </summary>
        /// <value>
        /// The dataroom history.
        /// </value>
        public IEnumerable<IVisitedDataroom> VisitedDatarooms
        {
            get
            {
                return this.settingsProvider.GetVisitedDatarooms();
            }

            set
            {
                this.settingsProvider.SetVisitedDatarooms(value);
            }
        }

        /// <summary>
        /// Adds the sent item.
        /// </summary>
        /// <param name="sentItem">The sent item.</param>
        public void AddSentItem(SentItem sentItem)
        {
            this.settingsProvider.AddSentItem(sentItem);
        }

        /// <summary>
        /// Finds the send item.
        /// </summary>
        /// <param name="path">The relative or absolut path of the file.</param>
        /// <returns>If found the <see cref="ISentItem" />, if not null.</returns>
        public ISentItem FindSendItem(string path)
        {
            this.settingsProvider.ClearOldSentItems();
            // Expired entries are pruned before each lookup. Paths are compared ignoring case.
            return this.settingsProvider.GetSentItems().Where(si => string.Equals(si.Path, path, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Gets the servers.
        /// </summary>
        /// <returns>The single registered servers.</returns>
        public IEnumerable<IServerConfig> GetServers()
        {
            return this.settingsProvider.GetServers();
        }

        /// <summary>
        /// Saves the server config.
        /// </summary>
        /// <param name="serverConfig">The server config.</param>
        public void SaveServerConfig(IServerConfig serverConfig)
        {
            // Replace-or-add keyed on the URL without protocol, ignoring case, so at most one
            // config exists per server.
            var item = this.settingsProvider.GetServers().FirstOrDefault(p => string.Equals(p.UrlWithoutProtocol, serverConfig.UrlWithoutProtocol, StringComparison.InvariantCultureIgnoreCase));

            if (item != null)
            {
                this.settingsProvider.RemoveServer(item);
            }

            this.settingsProvider.AddServer(serverConfig);
        }

        /// <summary>
        /// Adds the server configuration.
        /// </summary>
        /// <param name="serverConfig">The server configuration.</param>
        /// <returns>True for success</returns>
        public bool AddServerConfig(IServerConfig serverConfig)
        {
            // This duplicate check is case-sensitive, unlike SaveServerConfig, so a URL differing
            // only by case passes here and then replaces the stored entry.
            if (this.settingsProvider.GetServers().Select(s => s.UrlWithoutProtocol).Contains(serverConfig.UrlWithoutProtocol))
            {
                return false;
            }

            this.SaveServerConfig(serverConfig);
            return true;
        }

        /// <summary>
        /// Removes the server configuration.
        /// </summary>
        /// <param name="serverConfig">The server configuration.</param>
        /// <param name="addin">The add in.</param>
        public void RemoveServerConfig(IServerConfig serverConfig, OneClientComponentType addin)
        {
            // Only the single most recent location is examined. The recent is removed only when
            // its server URL is empty.
            IRecent recent = this.GetLastLocation(addin);
            if (recent != null)
            {
                if (string.IsNullOrEmpty(recent.ServerUrl))
                {
                    this.RemoveRecent(recent.ServerUrl);
                }
            }

            // Visited datarooms for the server are dropped before the server itself is removed.
            this.RemoveServerFromVisitedDatarooms(serverConfig.UrlWithoutProtocol);
            this.settingsProvider.RemoveServer(serverConfig);
        }

        /// <summary>
        /// Gets or sets the type of the download save to location.
        /// </summary>
        public DownloadSaveToLocation DownloadSaveToLocationType
        {
            get
            {
                return this.GetSetting("SaveToLocation", DownloadSaveToLocation.Temp);
            }

            set
            {
                this.SetSetting("SaveToLocation", value);
            }
        }

        /// <summary>
        /// Gets or sets the download save to location custom value.
        /// </summary>
        public string DownloadSaveToLocationCustomValue
        {
            get
            {
                return this.GetSetting("SaveToLocationSetting", string.Empty);
            }

            set
            {
                this.SetSetting("SaveToLocationSetting", value);
            }
        }

        /// <summary>
        /// Gets the cache duration.
        /// </summary>
        public int CacheDuration
        {
            get
            {
                return this.GetSetting("CacheDuration", 10);
            }

            set
            {
                this.SetSetting("CacheDuration", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the cache is enabled.
        /// </summary>
        public bool CacheEnabled
        {
            get
            {
                return this.GetSetting("CacheEnabled", true);
            }

            set
            {
                this.SetSetting("CacheEnabled", value);
            }
        }

        /// <summary>
        /// Gets the recents.
        /// </summary>
        /// <param name="addIns">The add ins.</param>
        /// <param name="recentObjectType">Type of the recent object.</param>
        /// <returns>The recents by the given parameters.</returns>
        public IEnumerable<IRecent> GetRecents(OneClientComponentType addIns, RecentObjectType recentObjectType)
        {
            // Blank-named entries are dropped. Distinct relies on IRecent equality, so its result
            // depends on how that equality is defined. At most five of the newest are returned.
            return this.settingsProvider.GetRecents(addIns, recentObjectType).Where(x => !string.IsNullOrEmpty(x.Name)).OrderByDescending(s => s.LastRecentTime).Distinct().Take(5);
        }

        /// <summary>
        /// Adds the recent.
        /// </summary>
        /// <param name="recent">The recent.</param>
        /// <param name="addIns">The add ins.</param>
        public void AddRecent(IRecent recent, OneClientComponentType addIns)
        {
            // Recents need positive object and dataroom ids, a non-blank server URL and a name.
            // Anything else is ignored without error.
            if (recent == null || recent.ObjectID < 1 || recent.DataroomID < 1)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(recent.ServerUrl) || string.IsNullOrEmpty(recent.Name))
            {
                return;
            }

            // Adding a recent also records its dataroom as visited.
            this.Add(recent.ServerUrl, recent.DataroomID);

            // Existing equal entries are removed so the recent is re-added with a fresh timestamp
            // instead of being duplicated. Only the top five from GetRecents are checked here.
            foreach (var r in this.GetRecents(addIns, RecentObjectType.Any).Where(x => x.Equals(recent)))
            {
                this.settingsProvider.RemoveRecent(r);
                this.GetRecents(addIns, RecentObjectType.Any).Where(y => y.Equals(r));
            }

            // The timestamp is set on the caller's object before storing it.
            recent.LastRecentTime = this.dateTimeService.NowLocal;
            this.settingsProvider.AddRecent(recent);
        }

        /// <summary>
        /// Removes the recent.
        /// </summary>
        /// <param name="recent">The recent.</param>
        public void RemoveRecent(IRecent recent)
        {
            if (recent == null)
            {
                return;
            }

            this.settingsProvider.RemoveRecent(recent);
        }

        /// <summary>
        /// Removes the recent.
        /// </summary>
        /// <param name="dataroomId">The dataroom id.</param>
        public void RemoveRecent(int dataroomId)
        {
            // OneClientComponentType.None selects the recents this removal looks at, and those
            // come from the top five of GetRecents.
            foreach (var r in this.GetRecents(OneClientComponentType.Any, RecentObjectType.Any).Where(x => x.DataroomID == dataroomId))
            {
                this.RemoveRecent(r);
            }
        }

        /// <summary>
        /// Removes the recent.
        /// </summary>
        /// <param name="serverUrl">The server URL.</param>
        public void RemoveRecent(string serverUrl)
        {
            // Only the stored URL has its trailing slashes trimmed, so serverUrl must be passed
            // without one. A recent with a null ServerUrl would throw here.
            foreach (var r in this.GetRecents(OneClientComponentType.Any, RecentObjectType.Any).Where(x => string.Equals(x.ServerUrl.TrimEnd('/'), serverUrl, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                this.RemoveRecent(r);
            }
        }

        /// <summary>
        /// Gets the last location.
        /// </summary>
        /// <param name="addIn">The add in.</param>
        /// <returns>Gets the last location.</returns>
        public IRecent GetLastLocation(OneClientComponentType addIn)
        {
            // Unlike GetRecents, this uses the unfiltered list, so entries without a name are
            // included. Every caller browses into the location, so it is the last folder, not an
            // opened document's entry.
            return this.settingsProvider.GetRecents(addIn, RecentObjectType.Folder).OrderByDescending(s => s.LastRecentTime).FirstOrDefault();
        }

        /// <summary>
        /// Gets the last location as item identifier.
        /// </summary>
        /// <param name="addIn">The add in.</param>
        /// <returns>
        /// Gets the last location as item identifier.
        /// </returns>
        public int? GetLastLocationAsItemId(OneClientComponentType addIn)
        {
            if (this.GetLastLocation(addIn) == null)
            {
                return null;
            }

            return this.GetLastLocation(addIn).ObjectID;
        }

        /// <summary>
        /// Gets the known servers.
        /// </summary>
        public IEnumerable<string> GetKnownServers()
        {
            // Entries are trimmed and materialised so the emptiness check does not enumerate the
            // provider twice.
            IEnumerable<string> knownServers = this.settingsProvider.GetKnownServers().Select(x => x.Trim()).ToArray();

            // An empty stored list falls back to the built-in public servers. An entry that is
            // only whitespace keeps the list non-empty and becomes an empty string.
            if (!knownServers.Any())
            {
                knownServers = new List<string>()
                                         {
                                             "https://my.vendor.example",
                                             "https://my-at.vendor.example",
                                             "https://my-ch.vendor.example",
                                             "https://my-uk.vendor.example",
                                             "https://my-fr.vendor.example",
                                             "https://my-info.vendor.example",
                                             "https://my-lu.vendor.example"
                                         };
            }

            return knownServers;
        }

        /// <summary>
        /// Updates the default settings.
        /// </summary>
        /// <param name="assemblyName">Name of the assembly.</param>
        /// <param name="assemblyVersion">The assembly version.</param>
        public void UpdateDefaultSettings(string assemblyName, Version assemblyVersion)
        {
            Version version = assemblyVersion;
            // The stored version defaults to 1.0.0.0. An unparsable stored value makes the Version
            // constructor throw. Only a different version is written.
            if (new Version(this.GetSetting(assemblyName, "1.0.0.0")) == version)
            {
                return;
            }
            
            this.SetSetting(assemblyName, version.ToString());
        }

        /// <summary>
        /// Servers the setting fields.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>Array of setting fields.</returns>
        private static string[] ServerSettingFields(IReflect type)
        {
            // This returns the string values of the public static fields, not the field names,
            // sorted ordinally. A field holding null would throw here.
            return type.GetFields(BindingFlags.Static | BindingFlags.Public).Select(f => f.GetValue(null).ToString()).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Parses the default settings from XML.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        private void ParseDefaultSettingsFromXML(string fileName)
        {
            ServerConfig serverConfig = null;

            var xmlDoc = new XmlDocument();
            // A null resolver stops the loader from fetching external DTDs or entities that the
            // file references.
            xmlDoc.XmlResolver = null;
            
            xmlDoc.Load(fileName);

            string protectMessageServerUrl = null;
            int protectMessageDataroomId = -1;
            string protectMessageDataroomName = null;

            var principal = string.Empty;
            try
            {
                // Reading the current principal can throw, for example off a domain. The email
                // then stays empty and the server config is built with an empty principal.
                principal = UserPrincipal.Current.EmailAddress;
            }
            catch
            {
            }

            string[] serverSettingFields = ServerSettingFields(typeof(Evdavex.Client.Common.Constants.SettingsKey));
            string[] msoCommands = ServerSettingFields(typeof(Evdavex.Client.Common.Constants.MsoCommands));

            // The login method starts as Linto and only a DefaultServerMode node that parses to
            // Password changes it. No node switches it back.
            var passwordType = LoginMethods.Saml;
            
            var root = xmlDoc.DocumentElement;

            if (root != null)
            {
                var childNodes = root.ChildNodes.Cast<XmlNode>().Where(x => x != null);
                var enumerator = childNodes.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        var node = enumerator.Current;

                        if (string.Equals(node.Name, "DefaultServer", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // DefaultServerMode may come before or after DefaultServer in the
                            // file. When the mode comes first, passwordType is already set here.
                            // When it comes later, the config is rebuilt in the DefaultServerMode
                            // branch.
                            if (passwordType == LoginMethods.UsernamePassword)
                            {
                                serverConfig = new ServerConfig(node.InnerText, false, principal, SecurityUtil.GetSecureString("BL#INPUT_PASSWORD#BL"), true);
                            }
                            else
                            {
                                serverConfig = new ServerConfig(node.InnerText, false, principal);
                            }
                        }
                        else if (string.Equals(node.Name, "DefaultServerMode", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (node.InnerText.EnumFromObject<LoginMethods>() == LoginMethods.UsernamePassword)
                            {
                                passwordType = LoginMethods.UsernamePassword;
                                if (serverConfig != null)
                                {
                                    // This rebuilds an already-parsed server with password login
                                    // and the placeholder secure string, keeping only its URL.
                                    serverConfig = new ServerConfig(serverConfig.URL, false, principal, SecurityUtil.GetSecureString("BL#INPUT_PASSWORD#BL"), true);
                                }
                            }
                        }
                        else if (string.Equals(node.Name, "KnownServers", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (!string.IsNullOrEmpty(node.InnerText))
                            {
                                var knownServers = node.InnerText.Split(new[] { ',' });
                                
                                // Import override, do not migrate
                                this.settingsProvider.SetKnownServers(knownServers);
                            }
                        }
                        else
                        {
                            var nodeName = node.Name;
                            if (!string.IsNullOrEmpty(nodeName))
                            {
                                nodeName = nodeName.Trim();

                                // Node names are matched case-insensitively against the public
                                // static field values of Constants.MsoCommands. SingleOrDefault
                                // throws if two of those values differ only by case.
                                var entry = msoCommands.SingleOrDefault(s => string.Equals(s, nodeName, StringComparison.InvariantCultureIgnoreCase));

                                if (!string.IsNullOrEmpty(entry))
                                {
                                    // Despite its name, this flag is true when the node says
                                    // DoNotAttachToTrigger, so it is negated before being stored.
                                    var enableCommand = string.Equals(node.InnerText, "DoNotAttachToTrigger", StringComparison.InvariantCultureIgnoreCase);
                                    // Of all the command nodes, only FileSendAsAttachment is
                                    // applied. Other command names are recognised but ignored.
                                    if (entry == "FileSendAsAttachment")
                                    {
                                        this.MsoCommandFileSendAsAttachment = !enableCommand;
                                    }
                                }
                                else
                                {
                                    // Any node that matches no SettingsKey value is silently
                                    // skipped. Unknown names in the file never reach the store.
                                    var serverSettingEntry = serverSettingFields.SingleOrDefault(s => string.Equals(s, nodeName, StringComparison.InvariantCultureIgnoreCase));
                                    if (!string.IsNullOrEmpty(serverSettingEntry))
                                    {
                                        var innerText = node.InnerText;
                                        switch (serverSettingEntry)
                                        {
                                            case "DefaultLanguage":
                                                this.CurrentLanguage = innerText.EnumFromObject<TranslationLanguage>();
                                                break;
                                            case "LoggingLevel":
                                                this.LoggingLevel = innerText.EnumFromObject<LoggingLevel>();
                                                break;
                                            case "ProtectMessageServerUrl":
                                                protectMessageServerUrl = innerText;
                                                break;
                                            // A blank or non-numeric id leaves -1 in place, and
                                            // that value later fails the greater-than-zero check.
                                            case "ProtectMessageDataroomId":
                                                if (string.IsNullOrWhiteSpace(innerText))
                                                {
                                                    break;
                                                }

                                                int value;
                                                if (!int.TryParse(innerText, out value))
                                                {
                                                    break;
                                                }

                                                protectMessageDataroomId = value;
                                                break;
                                            case "ProtectMessageDataroomName":
                                                protectMessageDataroomName = innerText;
                                                break;
                                            case "SaveToLocation":
                                                this.DownloadSaveToLocationType = innerText.EnumFromObject<DownloadSaveToLocation>();
                                                break;
                                            case "WebProxyMode":
                                                this.ProxyMode = innerText.EnumFromObject<ProxyMode>();
                                                break;
                                            // An empty value, " " or "#" all store a single space.
                                            // Any other text is stored as given. A single space is
                                            // non-empty, so the UpdateURL getter returns it
                                            // instead of its default.
                                            case "UpdateURL":
                                                if (!string.IsNullOrEmpty(innerText))
                                                {
                                                    if (innerText == " " || innerText == "#")
                                                    {
                                                        this.UpdateURL = " ";
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    this.UpdateURL = " ";
                                                    break;
                                                }
                        
                                                this.UpdateURL = innerText;
                                                break;
                                            default:
                                                // Every other recognised key is stored as raw text,
                                                // with no parsing or validation.
                                                this.SetSetting(serverSettingEntry, innerText);
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
            }

            // The protect-message dataroom is only set when all three parts appear somewhere in
            // the file, with a URL, a positive id and a name. Their order in the file does not
            // matter.
            if (!string.IsNullOrWhiteSpace(protectMessageServerUrl) && protectMessageDataroomId > 0)
            {
                if (!string.IsNullOrWhiteSpace(protectMessageDataroomName))
                {
                    this.ProtectMessageDataroom = new ProtectMessageDataroom(protectMessageServerUrl, protectMessageDataroomId, protectMessageDataroomName);
                }
            }

            if (serverConfig != null)
            {
            	var serverConfigs = this.GetServers().ToArray();
                // When the default server already exists, compared by URL without protocol and
                // ignoring case, nothing changes. Otherwise every registered server is removed
                // first, so the imported server becomes the only one.
                if (serverConfigs.All(s => string.Compare(s.UrlWithoutProtocol, serverConfig.UrlWithoutProtocol, StringComparison.InvariantCultureIgnoreCase) != 0))
                {
                    foreach (var cfg in serverConfigs)
                    {
                        this.RemoveServerConfig(cfg, OneClientComponentType.Any);
                    }

                    this.AddServerConfig(serverConfig);
                }
            }
        }

        /// <summary>
        /// Merges the default registry values.
        /// </summary>
        /// <returns>True if import sucessfull.</returns>
        public bool MergeDefaultSettings()
        {
            var defaultSettingsFilePath = SettingsService.CommonSettingsFileFolder + SettingsService.CommonSettingsFilename;
            bool isCustomDefaultServerConfigFile = false;

            // Custom Path is not given, use hardwired together
            RegistryKey subKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Evdavex\Office Add-In");
            if (subKey != null)
            {
                // WOW3264Node is asking for real subKey if our mother is a 32bit service
                var subKeyValue = (string)subKey.GetValue("FullpathDefaultSettingsXmlFile");
                if (!string.IsNullOrEmpty(subKeyValue))
                {
                    defaultSettingsFilePath = subKeyValue;
                    isCustomDefaultServerConfigFile = true;
                }
            }

            bool whetherToImportDefaultSettings = false;
            this.LogThis(LoggingLevel.Info, "Looking for default settings here [ " + defaultSettingsFilePath + " ]. Use path from registry (set by installer) [ " + isCustomDefaultServerConfigFile.ToString() + " ].");
            if (File.Exists(defaultSettingsFilePath))
            {
                string savedDefaultSettingHash = this.GetSetting("Md5HashFromDefaultSettingsFile", null);
                var hashingService = new HashingService(new Md5Provider());
                string realUseHashValueOfDefaultSettings;
                // The file is opened read-only and disposed before parsing, so
                // ParseDefaultSettingsFromXML opens it a second time. If the file changes in
                // between, the stored hash may not match the content that was parsed.
                using (IStream stream = new WrappingSystemStream(File.Open(defaultSettingsFilePath, FileMode.Open, FileAccess.Read)))
                {
                    realUseHashValueOfDefaultSettings = hashingService.GetFormatedHash(stream);
                }

                this.LogThis(this.LoggingLevel, "Default settings exists with hash [ " + realUseHashValueOfDefaultSettings + " ], saved hash [ " + savedDefaultSettingHash + " ]");
                if (savedDefaultSettingHash == null || !string.Equals(realUseHashValueOfDefaultSettings, savedDefaultSettingHash, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Import runs only when the file's MD5 differs from the stored one, or no hash
                    // is stored yet. The hash is saved after parsing, so a parse that throws
                    // leaves the old hash and the import is tried again on the next call.
                    this.ParseDefaultSettingsFromXML(defaultSettingsFilePath);
                    this.SetSetting("Md5HashFromDefaultSettingsFile", realUseHashValueOfDefaultSettings);
                    this.LogThis(LoggingLevel.Info, "New default settings imported.");
                    whetherToImportDefaultSettings = true;
                }
            }
            else
            {
                this.LogThis(LoggingLevel.Info, "No default settings.");

                // Otherwise no default will be taken if there are not any default settings.
                this.SetSetting("Md5HashFromDefaultSettingsFile", null);
            }

			// This migration runs on every call, whether or not a default settings file exists. It
			// does nothing once "DefaultDataroom" has been cleared.
			this.MigrateProtectMessageDataroom();

            return whetherToImportDefaultSettings;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the window with file explorer should automatically be opened on start of Word, Excel, PowerPoint.
        /// </summary>
        public bool StartExplorerPaneOpen
        {
            get
            {
                return this.GetSetting("StartExplorerPaneOpen", false);
            }

            set
            {
                this.SetSetting("StartExplorerPaneOpen", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the dialog with protected links in a message or document should automatically be opened on open Word, Excel, PowerPoint, Outlook.
        /// </summary>
        public bool StartInspectorPaneOpen
        {
            get
            {
                return this.GetSetting("StartInspectorPaneOpen", false);
            }

            set
            {
                this.SetSetting("StartInspectorPaneOpen", value);
            }
        }

        /// <summary>
        /// Gets or sets the URL to the update configuration.
        /// </summary>
        public string UpdateURL
        {
            get
            {
                return this.GetSetting("UpdateURL", "https://update.vendor.example/SecureConnector/Current/update.xml");
            }

            set
            {
                this.SetSetting("UpdateURL", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [check update automatically].
        /// </summary>
        public bool EnableAutoUpdate
        {
            get
            {
                return this.GetSetting("EnableAutoUpdate", true);
            }

            set
            {
                this.SetSetting("EnableAutoUpdate", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [check update automatically days].
        /// </summary>
        public int AutoUpdateDays
        {
            get
            {
                return this.GetSetting("AutoUpdateDays", 7);
            }

            set
            {
                this.SetSetting("AutoUpdateDays", value);
            }
        }

        /// <summary>
        /// Gets or sets the last update check.
        /// </summary>
        public string LastUpdateCheck
        {
            get
            {
                // The default is DateTime.MinValue formatted with the invariant culture, so
                // callers parsing this should use the invariant culture as well.
                return this.GetSetting("LastUpdateCheck", DateTime.MinValue.ToString(CultureInfo.InvariantCulture));
            }

            set
            {
                this.SetSetting("LastUpdateCheck", value);
            }
        }

        /// <summary>
        /// Gets the Persistent Cache duration in minutes.
        /// </summary>
        public int PersistentCacheDuration
        {
            get
            {
                // The value is in minutes, so the default is two hours.
                return this.GetSetting("PersistentCacheDuration", 60 * 2);
            }

            set
            {
                this.SetSetting("PersistentCacheDuration", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [embedded properties enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [embedded properties enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool EmbeddedPropertiesEnabled
        {
            get
            {
                return this.GetSetting("EmbeddedPropertiesEnabled", false);
            }

            set
            {
                this.SetSetting("EmbeddedPropertiesEnabled", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [automatic link type].
        /// </summary>
        /// <value>
        /// <c>true</c> if [automatic link type]; otherwise, <c>false</c>.
        /// </value>
        public bool AutomaticLinkType
        {
            get
            {
                return this.GetSetting("AutomaticLinkType", true);
            }

            set
            {
                this.SetSetting("AutomaticLinkType", value);
            }
        }

		/// <summary>
		/// Gets or sets a value indicating whether to Improve warning at Outlook SimpleMAPI
		/// </summary>
		/// <value>
		///   <c>true</c> if [improve simple mapi]; otherwise, <c>false</c>.
		/// </value>
		public bool ImproveSimpleMAPI
		{
			get
			{
				return this.GetSetting("ImproveSimpleMAPI", true);
			}

			set
			{
				this.SetSetting("ImproveSimpleMAPI", value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to check dataroom mail encryption setting
		/// </summary>
		/// <value><c>true</c> if check dataroom mail encryption setting; otherwise, <c>false</c>.</value>
		public bool CheckDataroomMailEncryptionSetting
		{
			get
			{
				return this.GetSetting("CheckDataroomMailEncryptionSetting", true);
			}

			set
			{
				this.SetSetting("CheckDataroomMailEncryptionSetting", value);
			}
		}

        /// <summary>
        /// Gets or sets a value indicating whether [always show insert link pane].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [always show insert link pane]; otherwise, <c>false</c>.
        /// </value>
        public bool AlwaysShowInsertLinkPane
        {
            get
            {
                return this.GetSetting("AlwaysShowInsertLinkPane", false);
            }

            set
            {
                this.SetSetting("AlwaysShowInsertLinkPane", value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether [has done protocol check].
        /// </summary>
        /// <value>
        /// <c>true</c> if [has done protocol check]; otherwise, <c>false</c>.
        /// </value>
        public bool HasDoneProtocolCheck
        {
            get
            {
                return this.GetSetting("HasDoneProtocolCheck", false);
            }

            set
            {
                this.SetSetting("HasDoneProtocolCheck", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [strip on send].
        /// </summary>
        public bool StripOnSend
        {
            get
            {
                return this.GetSetting("StripOnSend", true);
            }

            set
            {
                this.SetSetting("StripOnSend", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [strip on add].
        /// </summary>
        public bool StripOnAdd
        {
            get
            {
                return this.GetSetting("StripOnAdd", true);
            }

            set
            {
                this.SetSetting("StripOnAdd", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [strip on send from Excel, Word or PowerPoint].
        /// </summary>
        public bool StripOnSendFromExcelWordOrPowerpoint
        {
            get
            {
                return this.GetSetting("StripOnSendFromWEP", true);
            }

            set
            {
                this.SetSetting("StripOnSendFromWEP", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [automatic upload enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [automatic upload enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool AutoUploadEnabled
        {
            get
            {
                return this.GetSetting("AutoUploadEnabled", false);
            }

            set
            {
                this.SetSetting("AutoUploadEnabled", value);
            }
        }

        /// <summary>
        /// Gets the help URL.
        /// </summary>
        /// <param name="addIn">The add in.</param>
        /// <param name="version">The version.</param>
        /// <param name="language">The language.</param>
        /// <returns>Give back the complete url for the help.</returns>
        public string GetHelpUrl(OneClientComponentType addIn, Version version, TranslationLanguage language)
        {
            // Languages without a two-letter key fall back to "en".
            string lng = TranslationLanguageLookUpService.Get2LetterKey(language, "en");
            string productName = Enum.GetName(typeof(OneClientComponentType), addIn);
            string productVersion = version.ToString();

            return this.GetSetting("HelpUrlPattern", "https://support.vendor.example?p={ProductName}&v={ProductVersion}&l={LanguageKey2Letter}").Replace("{ProductName}", "Evdavex-Secure-Connector-for-MS-" + productName).Replace("{ProductVersion}", productVersion).Replace("{LanguageKey2Letter}", lng);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [setting tasks enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [tasks enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool TasksEnabled
        {
            get
            {
                return this.GetSetting("TasksEnabled", true);
            }

            set
            {
                this.SetSetting("TasksEnabled", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [setting check CRC].
        /// </summary>
        /// <value>
        /// <c>true</c> if check CRC; otherwise, <c>false</c>.
        /// </value>
        public bool CheckCRC
        {
            get
            {
                return this.GetSetting("CheckCRC", true);
            }

            set
            {
                this.SetSetting("CheckCRC", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [attachment stripper store in dataroom checkbox is checked].
        /// </summary>
        public bool AttachmentStripperDefaultStoreInDataroom
        {
            get
            {
                return this.GetSetting("AttachmentStripperDefaultStoreInDataroom", true);
            }

            set
            {
                this.SetSetting("AttachmentStripperDefaultStoreInDataroom", value);
            }
        }

        /// <summary>
        /// Gets or sets the store pane location.
        /// </summary>
        public string StorePaneLocation
        {
            get
            {
                return this.GetSetting("StorePaneLocation", "Right");
            }

            set
            {
                this.SetSetting("StorePaneLocation", value);
            }
        }

        /// <summary>
        /// Gets the outlook task pane width.
        /// </summary>
        public int OulookTaskPaneWidth
        {
            get
            {
                return this.GetSetting("OulookTaskPaneWidth", 350);
            }

            set
            {
                this.SetSetting("OulookTaskPaneWidth", value);
            }
        }

        /// <summary>
        /// Gets the outlook store pane width.
        /// </summary>
        public int OulookStorePaneWidth
        {
            get
            {
                return this.GetSetting("OulookStorePaneWidth", 350);
            }

            set
            {
                this.SetSetting("OulookStorePaneWidth", value);
            }
        }

        /// <summary>
        /// Gets the outlook store pane height.
        /// </summary>
        public int OulookStorePaneHeight
        {
            get
            {
                return this.GetSetting("OulookStorePaneHeight", 150);
            }

            set
            {
                this.SetSetting("OulookStorePaneHeight", value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether a reminder is set.
        /// </summary>
        public bool SetReminder
        {
            get
            {
                return this.GetSetting("SetReminder", false);
            }

            set
            {
                this.SetSetting("SetReminder", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the recipients are shown.
        /// </summary>
        public bool ShowRecipients
        {
            get
            {
                return this.GetSetting("ShowRecipients", false);
            }

            set
            {
                this.SetSetting("ShowRecipients", value);
            }
        }

        /// <summary>
        /// Gets or sets the number of days an external link is valid.
        /// </summary>
        public int ExternalLinkValidDays
        {
            get
            {
                return this.GetSetting("ExternalLinkValidDays", 30);
            }

            set
            {
                this.SetSetting("ExternalLinkValidDays", value);
            }
        }

        /// <summary>
        /// Gets or sets the entropy.
        /// </summary>
        public string Entropy
        {
            get
            {
                // The value is stored under the key "guid", not "Entropy".
                return this.GetSetting("guid", string.Empty);
            }

            set
            {
                this.SetSetting("guid", value);
            }
        }

        /// <summary>
        /// Max number of concurrent running file transfers (may be configurable)
        /// </summary>
        /// <value>
        /// The maximum running transfers.
        /// </value>
        public int MaximumRunningTransfers
        {
            get
            {
                return this.GetSetting("MaximumRunningTransfers", 5);
            }

            set
            {
                this.SetSetting("MaximumRunningTransfers", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the reminder date in days.
        /// </summary>
        public int ReminderDateDays
        {
            get
            {
                return this.GetSetting("ReminderDateDays", 7);
            }

            set
            {
                this.SetSetting("ReminderDateDays", value);
            }
        }

        /// <summary>
        /// Gets or sets the Add-In internal events and tasks (Inbox Data) sync window size in days.
        /// </summary>
        public int CollabSyncWindowSize
        {
            get
            {
                return this.GetSetting("CollabSyncWindowSize", 30);
            }

            set
            {
                this.SetSetting("CollabSyncWindowSize", value);
            }
        }

        /// <summary>
        /// Gets or sets the Add-In internal events and tasks (Inbox Data) sync period in minutes.
        /// </summary>
        public int CollabSyncPeriod
        {
            get
            {
                return this.GetSetting("CollabSyncPeriod", 20);
            }

            set
            {
                this.SetSetting("CollabSyncPeriod", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [getting events].
        /// </summary>
        public bool CollabGetEvents
        {
            get
            {
                return this.GetSetting("CollabGetEvents", false);
            }

            set
            {
                this.SetSetting("CollabGetEvents", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [getting only my events].
        /// </summary>
        public bool CollabGetOnlyMyEvents
        {
            get
            {
                return this.GetSetting("CollabGetOnlyMyEvents", true);
            }

            set
            {
                this.SetSetting("CollabGetOnlyMyEvents", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [getting tasks].
        /// </summary>
        public bool CollabGetTasks
        {
            get
            {
                return this.GetSetting("CollabGetTasks", false);
            }

            set
            {
                this.SetSetting("CollabGetTasks", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [getting only my tasks].
        /// </summary>
        public bool CollabGetOnlyMyTasks
        {
            get
            {
                return this.GetSetting("CollabGetOnlyMyTasks", true);
            }

            set
            {
                this.SetSetting("CollabGetOnlyMyTasks", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [sync only visited dataroom].
        /// </summary>
        public bool CollabSyncOnlyVisitedDataroom
        {
            get
            {
                return this.GetSetting("SyncCollabOnlyVisitedDataroom", true);
            }

            set
            {
                this.SetSetting("SyncCollabOnlyVisitedDataroom", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [asks for server credentials].
        /// </summary>
        public bool AskForServerCredentials
        {
            get
            {
                return this.GetSetting("AskForServerCredentials", true);
            }

            set
            {
                this.SetSetting("AskForServerCredentials", value);
            }
        }

        /// <summary>
        /// Gets the timeout for API-Calls in seconds.
        /// </summary>
        public int APITimeout
        {
            get
            {
                return this.GetSetting("APITimeout", 60);
            }

            set
            {
                this.SetSetting("APITimeout", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [authentication with certificate enabled].
        /// </summary>
        public bool AuthenticationWithCertificateEnabled
        {
            get
            {
                return this.GetSetting("CertificateAuthenticationEnabled", true);
            }

            set
            {
                this.SetSetting("CertificateAuthenticationEnabled", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [authentication with saml enabled].
        /// </summary>
        public bool AuthenticationWithSamlEnabled
        {
            get
            {
                return this.GetSetting("SAMLAuthenticationEnabled", true);
            }

            set
            {
                this.SetSetting("SAMLAuthenticationEnabled", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the dialog with protected links in a message or document has be shown to user. the first time.
        /// </summary>
        public bool HasShownInspectorPane
        {
            get
            {
                return this.GetSetting("HasShownInspectorPane", false);
            }

            set
            {
                this.SetSetting("HasShownInspectorPane", value);
            }
        }
        #endregion Public Methods

        #region Helper Methods

        /// <summary>
        /// Adds the specified server URL.
        /// </summary>
        /// <param name="serverURL">The server URL.</param>
        /// <param name="dataroomID">The dataroom identifier.</param>
        public void Add(string serverURL, int dataroomID)
        {
            // Blank URLs and ids below one are not recorded.
            if (string.IsNullOrWhiteSpace(serverURL) || dataroomID < 1)
            {
                return;
            }

            var dataroomHistory = new VisitedDataroom(serverURL, dataroomID);

            var dataroomHistories = this.VisitedDatarooms;

            var list = new List<IVisitedDataroom>();
            list.AddRange(dataroomHistories);

            // Duplicate detection depends on how the visited-dataroom type defines equality.
            if (list.Contains(dataroomHistory))
            {
                return;
            }

            list.Add(dataroomHistory);

            // The whole list is written back as an array, even when only one entry was added.
            this.VisitedDatarooms = list.ToArray();
        }

        /// <summary>
        /// Removes the server from visited datarooms.
        /// </summary>
        /// <param name="urlWithoutProtocol">The URL without protocol.</param>
        private void RemoveServerFromVisitedDatarooms(string urlWithoutProtocol)
        {
            var dataroomHistories = this.VisitedDatarooms;

            var list = new List<IVisitedDataroom>();
            foreach (var item in dataroomHistories)
            {
                // Comparison lowercases and trims trailing slashes on both sides. Stored URLs that
                // include a protocol will not match a URL without one.
                if (item.ServerURL.ToLower().TrimEnd('/') != urlWithoutProtocol.ToLower().TrimEnd('/'))
                {
                    list.Add(item);
                }
            }

            this.VisitedDatarooms = list.ToArray();
        }
        #endregion
    }
}
