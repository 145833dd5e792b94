/*
 * Keeps the client's settings in memory and mirrors them to one XML file: a string key/value map
 * plus lists of known server URLs, dataroom associations, recents, sent items, server configs and
 * visited datarooms. Public getters and setters go through WriteThreadSafe, which holds the cache
 * lock and, for most mutators, rewrites the whole file through WriteCacheToFile under a second,
 * file lock. ReadFileToCache takes both locks, clears every collection and refills it from the
 * file through the XElement converter. A FileSystemWatcher on the file calls ReadFileToCache on
 * outside changes, skipping events whose file write time equals the one recorded after this
 * instance's own save and events that arrive while one of the two bool flags shows a save, read or
 * disabled state. The constructor reads nothing, so the cache stays empty until ReadFileToCache is
 * called, and a save before that writes the empty cache over the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Converter;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.DataStorage.ValueConverter;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.DataStorage.ValueConverter;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Common;

namespace Evdavex.Client.Office.Core.Setting
{
    /// <summary>
    /// Dispose saves the cache once more, so disposing persists in-memory changes that no other
    /// save has written, such as those from SetKnownServers.
    /// </summary>
    public class XmlSettingsProvider : ISettingsProvider, IDisposable
    {
        #region Properties

        /// <summary>
        /// Built once in the constructor by joining directory and file name with the platform
        /// separator; the watcher handler compares event paths against it with exact string
        /// equality.
        /// </summary>
        public string SettingsFilePath { get; private set; }

        #endregion

        #region Fields

        /// <summary>
        /// Filtered to the bare settings file name, so it reports writes, creations, deletions and
        /// renames of that one file; its handler runs on thread-pool threads, not on the caller's
        /// thread.
        /// </summary>
        private readonly FileSystemWatcher _fsWatcherWriteAndReadTempFiles;
        private readonly IDateTimeService _dateTimeService;
        /// <summary>
        /// Turns each cached item into an XElement when saving and back when reading; conversion
        /// errors go to the logging service through the callback built in the constructor.
        /// </summary>
        private readonly IXElementConverter _valueConverter;

        /// <summary>
        /// Setting name to value; keys are unique, so a file with a repeated key keeps the first
        /// value read.
        /// </summary>
        private readonly IDictionary<string, string> _settings;
        /// <summary>
        /// Plain URL strings; AddKnownServers and ReadFileToCache skip URLs already present, while
        /// SetKnownServers copies its input as given.
        /// </summary>
        private readonly IList<string> _knownServers;
        private readonly IList<IDataroomAssociation> _dataroomAssociations;
        private readonly IList<IRecent> _recents;
        private readonly IList<ISentItem> _sentItems;
        private readonly IList<IServerConfig> _servers;
        private readonly IList<IVisitedDataroom> _visitedDatarooms;

        /// <summary>
        /// Guards the in-memory collections; held by WriteThreadSafe and taken first by
        /// ReadFileToCache.
        /// </summary>
        private readonly object _lockCacheObject;
        /// <summary>
        /// Guards the file; wherever both locks are held this one is taken second, so a save
        /// started from WriteThreadSafe and ReadFileToCache use the same lock order.
        /// </summary>
        private readonly object _lockingFileAccess;

        /// <summary>
        /// True while a save runs, while ReadFileToCache refills the cache, or after
        /// DisableAutoFileWriting; while true, WriteCacheToFile and ReadFileToCache return at once
        /// and watcher events are ignored.
        /// </summary>
        private bool _disableWriteFileCall;

        /// <summary>
        /// True from the start of ReadFileToCache to its end; it blocks saves and further reads, so
        /// a half-filled cache is not written back and the watcher cannot re-enter the read.
        /// </summary>
        private bool _fileCurrentlyProcessing;

        /// <summary>
        /// Write time, in UTC ticks, of the file as left by this instance's last save.
        /// </summary>
        private long _lastOwnWriteTicks;

        #region Attributes and Tags

        /// <summary>
        /// Four-digit year, month and day, a dash, then 24-hour hours, minutes and seconds, with no
        /// time zone marker.
        /// </summary>
        private const string DateTimeAttributeFormat = "yyyyMMdd-HHmmss";

        private const string CreateUtcAttribute = "CreateUTC";
        private const string ModifyUtcAttribute = "ModifyUTC";

        private const string SettingsTag = "Settings";

        private const string ConfigsTag = "Configs";
        private const string ConfigTag = "Config";

        private const string DataroomsTag = "Datarooms";
        private const string DataroomTag = "Dataroom";

        private const string KnownServersTag = "KnownServers";
        private const string KnownServerTag = "KnownServer";

        private const string RecentsTag = "Recents";
        private const string RecentTag = "Recent";

        private const string SentItemsTag = "SentItems";
        private const string SentItemTag = "SentItem";

        private const string ServersTag = "Servers";
        private const string ServerTag = "Server";

        private const string VisitedDataroomsTag = "VisitedDatarooms";
        private const string VisitedDataroomTag = "VisitedDataroom";

        #endregion

        /// <summary>
        /// Value written into the root's CreateUTC attribute; it starts at construction time, is
        /// replaced by what ReadFileToCache finds, and becomes null when the file has none, in
        /// which case each save stamps the current UTC time instead.
        /// </summary>
        private DateTime? _fileCreationTime = DateTime.Now;

        #endregion

        #region Constructor

        public XmlSettingsProvider(ILoggingService loggingService, string settingsDirectory = "", string settingsFilename = "")
        {
            _lockCacheObject = new object();
            _lockingFileAccess = new object();

            _dateTimeService = new DateTimeService();
            // Converter failures go to the injected logging service at error level, while this
            // class's own messages go to the static Logger.
            var valueConverterLogCallback = new Action<string>((strMessage) => loggingService.Log(LoggingLevel.Error, strMessage));
            _valueConverter = new XElementConverter(valueConverterLogCallback);
            


            _settings = new Dictionary<string, string>();
            _knownServers = new List<string>();
            _dataroomAssociations = new List<IDataroomAssociation>();
            _recents = new List<IRecent>();
            _sentItems = new List<ISentItem>();
            _servers = new List<IServerConfig>();
            _visitedDatarooms = new List<IVisitedDataroom>();

            // An empty or null directory falls back to Evdavex\BSC under the local application
            // data folder.
            var directoryPath = (string.IsNullOrEmpty(settingsDirectory) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Evdavex", "BSC") : settingsDirectory);
            // An empty or null file name falls back to settings.xml.
            var filename = (string.IsNullOrEmpty(settingsFilename) ? "settings.xml" : settingsFilename);

            // A failure to create the directory is only logged; construction goes on with the same
            // path.
            try
            {
                if ((Directory.Exists(directoryPath) == false))
                {
                    Directory.CreateDirectory(directoryPath);
                }
            }
            catch (Exception ex)
            {
                Logger.Write($"XmlSettingsProvider() not able to create directory [ {directoryPath} ]: {ex}");
            }

            // For example, directory D:\cfg and file name settings.xml give D:\cfg\settings.xml.
            SettingsFilePath = directoryPath + Path.DirectorySeparatorChar + filename;

            _fsWatcherWriteAndReadTempFiles = new FileSystemWatcher()
            {
                Path = directoryPath,
                NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName,
                Filter = filename
            };

            // All four events share one handler, which decides by the event path and the file's
            // write time whether to reload.
            _fsWatcherWriteAndReadTempFiles.Changed += OnFileSystemWatcherEventOccurs;
            _fsWatcherWriteAndReadTempFiles.Created += OnFileSystemWatcherEventOccurs;
            _fsWatcherWriteAndReadTempFiles.Deleted += OnFileSystemWatcherEventOccurs;
            _fsWatcherWriteAndReadTempFiles.Renamed += OnFileSystemWatcherEventOccurs;;
            // Watching starts before any read, so an outside change can already trigger
            // ReadFileToCache before the caller loads the file.
            _fsWatcherWriteAndReadTempFiles.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Reloads the cache when another writer changes the file; nothing happens while a save or
        /// read is in progress or auto writing is disabled.
        /// </summary>
        private void OnFileSystemWatcherEventOccurs(object sender, FileSystemEventArgs e)
        {
            if (_disableWriteFileCall == false && _fileCurrentlyProcessing == false)
            {
                // react only to following events
                List<WatcherChangeTypes> changeTypes = new List<WatcherChangeTypes> { WatcherChangeTypes.Changed, WatcherChangeTypes.Created, WatcherChangeTypes.Deleted, WatcherChangeTypes.Renamed };

                if (changeTypes.Contains(e.ChangeType) && e.FullPath == SettingsFilePath)
                {
                    // Events that still show the write time of this instance's last save are its own.
                    if (File.GetLastWriteTimeUtc(SettingsFilePath).Ticks == Interlocked.Read(ref _lastOwnWriteTicks))
                        return;

                    Logger.Write($"FileSystemWatcherEventOccurs: SettingsFilePath [ {SettingsFilePath} ] {e.ChangeType}, do a reload!");
                    // Runs on the watcher thread; ReadFileToCache waits for the cache lock, so it
                    // follows any WriteThreadSafe call in progress.
                    ReadFileToCache();
                }
            }
        }

        /// <summary>
        /// Detaches the handlers before the final save so that save's own file events cause no
        /// reload; the save still obeys the disable flags, so nothing is written while auto writing
        /// is disabled.
        /// </summary>
        public void Dispose()
        {
            _fsWatcherWriteAndReadTempFiles.Changed -= OnFileSystemWatcherEventOccurs;
            _fsWatcherWriteAndReadTempFiles.Created -= OnFileSystemWatcherEventOccurs;
            _fsWatcherWriteAndReadTempFiles.Deleted -= OnFileSystemWatcherEventOccurs;
            _fsWatcherWriteAndReadTempFiles.Renamed -= OnFileSystemWatcherEventOccurs;

            WriteCacheToFile();
        }

        #endregion

        #region Helper

        /// <summary>
        /// Runs the action under the cache lock and, when asked, saves the whole cache before
        /// releasing it, so the file holds the change just made and no other mutation interleaves.
        /// If the action throws, nothing is saved and the exception reaches the caller after the
        /// lock is released; lockTaken makes Exit run only for a lock actually taken.
        /// </summary>
        private void WriteThreadSafe(Action action, bool writeToSettingsFile)
        {
            var syncRoot = this._lockCacheObject;
            var lockTaken = false;
            try
            {
                Monitor.Enter(syncRoot, ref lockTaken);
                action();

                if (writeToSettingsFile == true)
                    WriteCacheToFile();
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Same as the Action overload but returns the function's result; that result leaves the
        /// lock, so a returned collection or lazy query is used by the caller with the lock no
        /// longer held.
        /// </summary>
        private T WriteThreadSafe<T>(Func<T> func, bool writeToSettingsFile)
        {
            T result;

            var syncRoot = this._lockCacheObject;
            var lockTaken = false;
            try
            {
                Monitor.Enter(syncRoot, ref lockTaken);
                result = func();

                if (writeToSettingsFile == true)
                    WriteCacheToFile();
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncRoot);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads a date attribute in the given namespace and returns it in local time; a missing
        /// element or attribute leaves the converter an empty value, and anything the converter
        /// cannot parse comes back as null.
        /// </summary>
        private static DateTime? GetDateTime(XElement element, string attributeName, string attributeNamespace, string format)
        {
            var value = string.Empty;
            XAttribute attribute = null;

            if (element != null)
                attribute = element.Attribute(XName.Get(attributeName, attributeNamespace));

            if (attribute != null)
                value = attribute.Value;

            var result = StringToDateTimeConverter.Convert(value, format);

            if (result.HasValue == false)
                return null;

            return result.Value.ToLocalTime();
        }

        #endregion

        #region Read/Write File Handling

        /// <summary>
        /// Mutators still change the cache, but their saves, WriteCacheToFile calls and watcher
        /// reloads are skipped, not queued.
        /// </summary>
        public void DisableAutoFileWriting()
        {
            _disableWriteFileCall = true;
        }

        /// <summary>
        /// Does not save the changes made while disabled; call WriteCacheToFile afterwards to
        /// persist them.
        /// </summary>
        public void EnableAutoFileWriting()
        {
            _disableWriteFileCall = false;
        }

        /// <summary>
        /// Rebuilds the whole document from the cache and overwrites the file. The flag is set
        /// before the file lock is taken so nested calls return and the watcher ignores this save's
        /// events; the finally clears it, so auto writing is on again after every save that passed
        /// the first check.
        /// </summary>
        public void WriteCacheToFile()
        {
            if (_disableWriteFileCall == true || _fileCurrentlyProcessing == true)
                return;

            _disableWriteFileCall = true;

            lock (_lockingFileAccess)
            {
                try
                {
                    // The root carries creation and modification stamps, both formatted with
                    // DateTimeAttributeFormat.
                    var x = new XDocument(
                        new XElement(SettingsTag,
                            new XAttribute(CreateUtcAttribute, (_fileCreationTime.HasValue == true ? _fileCreationTime.Value : _dateTimeService.NowUtc).ToString(DateTimeAttributeFormat)),
                            new XAttribute(ModifyUtcAttribute, _dateTimeService.NowUtc.ToString(DateTimeAttributeFormat))
                        )
                    );

                    if (x.Root != null)
                    {
                        // apply current settings values
                        var settingsElement = new XElement(ConfigsTag);
                        x.Root.Add(settingsElement);
                        // Sorting by key makes the file's order independent of the order settings
                        // were added.
                        foreach (var setting in _settings.OrderBy(s => s.Key))
                        {
                            ISettingKeyValuePair element = new SettingKeyValuePair { Key = setting.Key, Value = setting.Value };

                            var itemElement = _valueConverter.ToXElement(element);
                            settingsElement.Add(itemElement);
                        }

                        var datarooms = new XElement(DataroomsTag);
                        x.Root.Add(datarooms);

                        foreach (var dataroom in _dataroomAssociations)
                        {
                            var dataroomEntry = _valueConverter.ToXElement(dataroom);
                            datarooms.Add(dataroomEntry);
                        }

                        var knownServers = new XElement(KnownServersTag);
                        x.Root.Add(knownServers);

                        foreach (var server in _knownServers)
                        {
                            // Known servers are cached as strings and wrapped in KnownServer only
                            // so the converter can write them.
                            IKnownServer server2 = new KnownServer {UrlWithProtocol = server};
                            var item = _valueConverter.ToXElement(server2);
                            knownServers.Add(item);
                        }

                        var recents = new XElement(RecentsTag);
                        x.Root.Add(recents);

                        // Distinct uses IRecent's own equality, so recents it treats as equal are
                        // written once, sorted by server URL, dataroom and object id; the cached
                        // list keeps its duplicates and order until the next read.
                        foreach (var item in _recents.Distinct().OrderBy(r => r.ServerUrl).ThenBy(r => r.DataroomID).ThenBy(r => r.ObjectID))
                        {
                            var itemElement = _valueConverter.ToXElement(item);
                            recents.Add(itemElement);
                        }

                        var sentItems = new XElement(SentItemsTag);
                        x.Root.Add(sentItems);
                        foreach (var sentItem in _sentItems)
                        {
                            var sentItemElement = _valueConverter.ToXElement(sentItem);
                            sentItems.Add(sentItemElement);
                        }

                        var servers = new XElement(ServersTag);
                        x.Root.Add(servers);

                        foreach (var server in _servers)
                        {
                            var item = _valueConverter.ToXElement(server);
                            servers.Add(item);
                        }

                        var visitedDatarooms = new XElement(VisitedDataroomsTag);
                        x.Root.Add(visitedDatarooms);

                        foreach (var dataroom in _visitedDatarooms)
                        {
                            var dataroomElement = _valueConverter.ToXElement(dataroom);
                            visitedDatarooms.Add(dataroomElement);
                        }
                    }

                    x.Save(SettingsFilePath);
                    // Records the write time this save left on the file; the watcher handler drops
                    // events that still show it, while a later outside write with a different time
                    // triggers a reload.
                    Interlocked.Exchange(ref _lastOwnWriteTicks, File.GetLastWriteTimeUtc(SettingsFilePath).Ticks);
                }
                catch (Exception ex)
                {
                    // The error is logged and not rethrown, so callers see no failure and the
                    // cache keeps the unsaved change; with a debugger attached, execution breaks
                    // here.
                    Logger.Write($"Error in WriteCacheToFile: {ex}");

                    if (System.Diagnostics.Debugger.IsAttached)
                        System.Diagnostics.Debugger.Break();
                }
                finally
                {
                    _disableWriteFileCall = false;
                }
            }
        }

        /// <summary>
        /// Replaces the whole cache with the file's content. Returns at once while a save or
        /// another read runs or auto writing is disabled; otherwise takes the cache lock, then the
        /// file lock.
        /// </summary>
        public void ReadFileToCache()
        {
			if (_disableWriteFileCall == true || _fileCurrentlyProcessing == true)
				return;

			_fileCurrentlyProcessing = true;

            try
            {
                lock (_lockCacheObject)
                lock (_lockingFileAccess)
                {
                    // check if file exist
                    if (File.Exists(SettingsFilePath) == false)
                    {
                        // no file exists .. don't load from file .. it does not exist
                        WriteCacheToFile();
                        return;
                    }

                    XDocument x;
                    try
                    {
                        // FileShare.ReadWrite lets the file be opened even while another handle
                        // has it open for writing.
                        using (TextReader reader = new StreamReader(new FileStream(SettingsFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
                        {
                            x = XDocument.Load(reader);
                            reader.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be opened or parsed is left in place and the cache is
                        // left as it is.
                        Logger.Write($"ReadFileToCache() not able to read [ {SettingsFilePath} ]: {ex}");
                        return;
                    }

                    if (x.Root == null)
                    {
                        WriteCacheToFile();
                        return;
                    }

                    // With this flag and _fileCurrentlyProcessing both set, no save can write the
                    // cache while it is cleared and refilled; the finally clears both.
                    DisableAutoFileWriting();
                    _settings.Clear();
                    _knownServers.Clear();
                    _dataroomAssociations.Clear();
                    _recents.Clear();
                    _sentItems.Clear();
                    _servers.Clear();
                    _visitedDatarooms.Clear();

                    // read settings ...
                    var xmlnsAttribute = x.Root.Attribute("xmlns");
                    // The root's default namespace, if declared, is used for the CreateUTC lookup
                    // and passed to every converter call.
                    var xmlnsString = (xmlnsAttribute != null ? xmlnsAttribute.Value : string.Empty);
                    _fileCreationTime = GetDateTime(x.Root, CreateUtcAttribute, xmlnsString, DateTimeAttributeFormat);

                    // get all settings information
                    foreach (var entry in x.Root.Descendants(ConfigTag))
                    {
                        ISettingKeyValuePair s;
                        if (_valueConverter.FromXElement(entry, xmlnsString, out s) == true)
                        {
                            if (_settings.ContainsKey(s.Key) == false)
                                _settings.Add(s.Key, s.Value);
                        }
                    }

                    // get all datarooms ...
                    foreach (var entry in x.Root.Descendants(DataroomTag))
                    {
                        IDataroomAssociation dataroom;
                        if (_valueConverter.FromXElement(entry, xmlnsString, out dataroom) == true)
                        {
                            _dataroomAssociations.Add(dataroom);
                        }
                    }

                    // get all known servers ...
                    foreach (var entry in x.Root.Descendants(KnownServerTag))
                    {
                        IKnownServer server;
                        if (_valueConverter.FromXElement(entry, xmlnsString, out server) == true)
                        {
                            // Known servers are deduplicated by exact URL string.
                            if (_knownServers.Contains(server.UrlWithProtocol) == false)
                                _knownServers.Add(server.UrlWithProtocol);
                        }
                    }


                    // get all recents ...
                    foreach (var entry in x.Root.Descendants(RecentTag))
                    {
                        IRecent recent;
                        if (_valueConverter.FromXElement(entry, xmlnsString, out recent) == true)
                        {
                            _recents.Add(recent);
                        }
                    }

                    // get all sent items ...
                    foreach (var entry in x.Root.Descendants(SentItemTag))
                    {
                        ISentItem sentItem;
                        if (_valueConverter.FromXElement(entry, xmlnsString, out sentItem) == true)
                        {
                            _sentItems.Add(sentItem);
                        }
                    }

                    // get all servers ...
                    foreach (var entry in x.Root.Descendants(ServerTag))
                    {
                        IServerConfig server;
                        if (_valueConverter.FromXElement(entry, xmlnsString, out server) == true)
                        {
                            _servers.Add(server);
                        }
                    }

                    // get all visited datarooms ...
                    foreach (var entry in x.Root.Descendants(VisitedDataroomTag))
                    {
                        IVisitedDataroom dataroom;
                        if (_valueConverter.FromXElement(entry, xmlnsString, out dataroom) == true)
                        {
                            _visitedDatarooms.Add(dataroom);
                        }
                    }
                }
            }
            finally
            {
                // Runs on every path past the guard, including early returns and read errors, so
                // both flags are cleared once the read ends.
                EnableAutoFileWriting();
                _fileCurrentlyProcessing = false;
            }
        }

        #endregion

        #region Converter Helper

        /// <summary>
        /// Enum.Parse here is case-sensitive and throws for a name that T does not define.
        /// </summary>
        private static T StringToEnumConverter<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value);
        }

        #endregion

        public void AddKnownServers(IEnumerable<string> knownServers)
        {
            WriteThreadSafe(() =>
            {
                // The Where is evaluated lazily during the loop and sees each URL just added, so
                // repeats within the input are added once: input a, a, b with b already cached
                // adds a only.
                foreach (var knownServerUrl in knownServers.Where(es => _knownServers.Contains(es) == false))
                {
                    _knownServers.Add(knownServerUrl);
                }
            }, true);
        }

        public IEnumerable<string> GetKnownServers()
        {
            // Returns the cached list itself, not a copy; later changes show through it, and the
            // lock covers only fetching the reference.
            return this.WriteThreadSafe(() => _knownServers, false);
        }

        /// <summary>
        /// Passes false, so the new list is not saved; it reaches the file with the next save from
        /// another mutator, WriteCacheToFile or Dispose, and a reload before then replaces it with
        /// the file's list.
        /// </summary>
        public void SetKnownServers(IEnumerable<string> knownServerUrls)
        {
            WriteThreadSafe(() =>
            {
                _knownServers.Clear();
                 
                foreach (var knownServerUrl in knownServerUrls)
                {
                    _knownServers.Add(knownServerUrl);
                }

            }, false);
        }

        public IEnumerable<IDataroomAssociation> GetDataroomAssociations()
        {
            // Like GetKnownServers, returns the live list.
            return this.WriteThreadSafe(() => _dataroomAssociations, false);
        }

        public void SetDataroomAssociations(IEnumerable<IDataroomAssociation> dataroomAssociations)
        {
            WriteThreadSafe(() =>
            {
                _dataroomAssociations.Clear();
                 
                foreach (var dataroomAssociation in dataroomAssociations)
                {
                    _dataroomAssociations.Add(dataroomAssociation);
                }

            }, true);
        }

        public IEnumerable<ISentItem> GetSentItems()
        {
            return this.WriteThreadSafe(() => _sentItems, false);
        }

        public void AddSentItem(ISentItem sentItem)
        {
            WriteThreadSafe(() => _sentItems.Add(sentItem), true);
        }

        public IEnumerable<IServerConfig> GetServers()
        {
            return this.WriteThreadSafe(() => _servers, false);
        }

        public void AddServer(IServerConfig serverConfig)
        {
            WriteThreadSafe(() => _servers.Add(serverConfig), true);
        }

        /// <summary>
        /// Matches on UrlWithoutProtocol alone and removes only the first match; with no match the
        /// list is unchanged but the cache is still saved.
        /// </summary>
        public void RemoveServer(IServerConfig serverConfig)
        {
            WriteThreadSafe(() =>
            {
                var serverConfigToDelete = _servers.FirstOrDefault(es => es.UrlWithoutProtocol == serverConfig.UrlWithoutProtocol);
                if (serverConfigToDelete != null)
                    _servers.Remove(serverConfigToDelete);
            }, true);
        }

        public IEnumerable<IVisitedDataroom> GetVisitedDatarooms()
        {
            return this.WriteThreadSafe(() => _visitedDatarooms, false);
        }

        public void SetVisitedDatarooms(IEnumerable<IVisitedDataroom> visitedDatarooms)
        {
            WriteThreadSafe(() =>
            {
                _visitedDatarooms.Clear();
                
                foreach (var visitedDataroom in visitedDatarooms)
                {
                    _visitedDatarooms.Add(visitedDataroom);
                }

            }, true);
        }

        /// <summary>
        /// Any for either filter means no filtering on that field. The Where clauses are deferred,
        /// so filtering runs over the live list when the caller enumerates, after the lock is
        /// released.
        /// </summary>
        public IEnumerable<IRecent> GetRecents(OneClientComponentType addIns, RecentObjectType recentObjectType)
        {
            return this.WriteThreadSafe(() =>
            {
                IEnumerable<IRecent> recents = _recents;

                if (addIns != OneClientComponentType.Any)
                {
                    recents = recents.Where(recent => recent.AddIn == addIns);
                }

                if (recentObjectType != RecentObjectType.Any)
                {
                    recents = recents.Where(recent => recent.Type == recentObjectType);
                }
                return recents;
            }, false);
        }

        public void AddRecent(IRecent recent)
        {
            // Appended without a duplicate check; recents that IRecent's equality treats as equal
            // are merged only when written to the file.
            WriteThreadSafe(() => _recents.Add(recent), true);
        }

        public void RemoveRecent(IRecent recent)
        {
            if (recent == null)
            {
                return;
            }

            WriteThreadSafe(() =>
            {
                // The match ignores ServerUrl, and just the first matching recent is removed.
                var recentToDelete = _recents.FirstOrDefault(rec => rec.DataroomID == recent.DataroomID && rec.ObjectID == recent.ObjectID && rec.AddIn == recent.AddIn);
                if (recentToDelete != null)
                    _recents.Remove(recentToDelete);
            }, true);
        }

        /// <summary>
        /// A null setting name makes ContainsKey throw; that is caught and logged and defaultValue
        /// returned. A stored null value is returned as null, not replaced by the default.
        /// </summary>
        public string GetSetting(string setting, string defaultValue)
        {
            return WriteThreadSafe(() =>
            {
                try
                {
                    if (_settings.ContainsKey(setting))
                    {
                        return _settings[setting];
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write($"GetSetting() Failed: {ex}");
                }

                return defaultValue;
            }, false);
        }

        /// <summary>
        /// Adds or overwrites, then saves; a null name throws inside the lambda, so nothing is
        /// saved.
        /// </summary>
        public void SetSetting(string setting, string value)
        {
            WriteThreadSafe(() =>
                {
                    if (_settings.ContainsKey(setting) == true)
                    {
                        _settings[setting] = value;
                    }
                    else
                    {
                        _settings.Add(setting, value);
                    }
                }, true);
        }

        /// <summary>
        /// Keeps only sent items whose Sent time is no more than 15 seconds before the current
        /// local time, then saves even if nothing changed. With the clock at 12:00:30, an item sent
        /// at 12:00:10 is removed and one sent at 12:00:20 kept.
        /// </summary>
        public void ClearOldSentItems()
        {
            WriteThreadSafe(() =>
            {
                var itemsToRemove = _sentItems.Where(item => item.Sent < (_dateTimeService.NowLocal.AddSeconds(-15)));
                // Removal goes by ItemId, so an item is also dropped when it shares its id with an
                // old one; ToList evaluates the deferred query once, before the list is cleared.
                var guids = itemsToRemove.Select(item => item.ItemId).ToList();

                var itemsToKeep = _sentItems.Where(item => guids.Contains(item.ItemId) == false).ToArray();
                _sentItems.Clear();
                foreach (var item in itemsToKeep)
                {
                    _sentItems.Add(item);
                }
            }, true);
        }

        public void SetProtectMessageDataroom(IProtectMessageDataroom dataroom)
        {
            throw new NotImplementedException();
        }

        public IProtectMessageDataroom GetProtectMessageDataroom()
        {
            throw new NotImplementedException();
        }
    }
}
