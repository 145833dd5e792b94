/*
 * Keeps the client's settings in a SQL Server Compact database file in the per-user settings
 * folder. On construction the file is created if missing, copied from the machine-wide folder or
 * from an embedded resource, and then the schema is brought up to date. The constructor opens one
 * shared connection that most methods reuse, each calling CheckConnection first to reopen it if
 * needed; SetKnownServers and SetDefaultSettings open their own short-lived connections instead.
 * Single settings are key/value rows in the config table, written by trying an UPDATE and
 * inserting when no row matched, while lists such as servers, known servers and visited datarooms
 * are replaced by deleting every row and inserting each item. MergeDefaultSettings seeds the
 * database from a common XML defaults file or, if that file is absent, from a legacy per-user
 * settings.xml.
 */
namespace Evdavex.Client.Office.Core.Setting {
    using Evdavex.Client.Office.Core;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Office.Core.DataContainer;
    using Evdavex.Client.Office.Core.Encryption;
    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Tools.Helpers;
    using Evdavex.Client.Tools.IO;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.DirectoryServices.AccountManagement;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Security;
    using System.Xml;

    /// <summary>
    /// Holds one SqlCeConnection for the object's whole lifetime. Dispose releases it, and the
    /// finalizer calls Dispose as well. Many public methods catch every exception, write it to the
    /// Logger and return an empty or default result, so callers see no error when the database
    /// cannot be read.
    /// </summary>
    public class SqlCeSettingsProvider : ISettingsProvider, IDisposable {
        /// <summary>
        /// Together with InsertSettingQuery this forms an upsert: SetSetting and SetDefaultSettings
        /// run the UPDATE first and run the INSERT only when the UPDATE reports zero affected rows.
        /// </summary>
        private const string UpdateSettingQuery = "UPDATE config SET [value] = @value WHERE [key] = @key";
        private const string InsertSettingQuery = "INSERT INTO config VALUES (@key, @value)";
        private const string DeleteServersQuery = "DELETE FROM servers";
        /// <summary>
        /// The INSERT names no columns, so the parameters must follow the table's column order.
        /// GetServers reads the same rows back by ordinal: 0 url, 1 mode, 2 username, 3 password, 4
        /// remember flag, 5 connection-failed flag, 6 to 8 certificate issuer, subject and serial
        /// number.
        /// </summary>
        private const string InsertServerQuery = "INSERT INTO servers VALUES (@url, @mode, @username, @password, @rememberpassword, @connectionfailed, @certificateissuer, @certificatesubject, @certificateserialnumber)";
        private const string DeleteKnownServersQuery = "DELETE FROM knownservers";
        private const string InsertKnownServerQuery = "INSERT INTO knownservers VALUES (@url)";
        private const string SelectRecentsQuery = "SELECT * FROM recents WHERE ({0} = 0 OR [application] = {0}) AND ({1} = 0 OR [type] = {1})";
        private const string InsertRecentQuery = "INSERT INTO recents VALUES (@server, @dataroomID, @objectID, @version, @path, @name, @application, @type)";
        private const string DeleteRecentsQuery = "DELETE FROM recents WHERE ({0} = 0 OR [application] = {0})";
        private const string SelectServersQuery = "SELECT * FROM servers";
        private const string SelectKnownServersQuery = "SELECT * FROM knownservers";
        private const string SelectSettingQuery = "SELECT [value] FROM config WHERE [key] = @key";
        /// <summary>
        /// Column order is SentTime, Path, ItemId, VersionId, ServerUrl, as created in
        /// UpgradeAppDatabase. The readers in ExportTableSentItems and GetSentItems depend on these
        /// ordinals.
        /// </summary>
        private const string InsertSentItemQuery = "INSERT INTO SentMailAttachments VALUES (@SentTime, @Path, @ItemId, @VersionId, @ServerUrl)";
        private const string SelectSentItemsQuery = "SELECT * FROM SentMailAttachments";
        private const string DeleteOldSentItemsQuery = "DELETE FROM SentMailAttachments WHERE SentTime < @SentTime";
        private const string DeleteVisitedDataroomsQuery = "DELETE FROM visiteddatarooms";
        private const string InsertVisitedDataroomQuery = "INSERT INTO visiteddatarooms VALUES (@system, @dataroomID, @taskFeatureNotSupported, @CalendarEventsFeatureNotSupported)";
        private const string SelectVisitedDataroomsQuery = "SELECT * FROM visiteddatarooms";
        /// <summary>
        /// Opened in the constructor and shared by most methods. CheckConnection reopens it when
        /// its state is anything other than Open.
        /// </summary>
        private readonly SqlCeConnection connection;
        /// <summary>
        /// Used to format numeric parameters in AddServer and SetVisitedDatarooms, so the stored
        /// text does not depend on the current thread's culture.
        /// </summary>
        private readonly CultureInfo invariantCulture;

        // Public constructor for Add-Ins to get settings.
        public SqlCeSettingsProvider() {
            // Assigned before anything else so that later steps in the constructor can use it.
            this.invariantCulture = CultureInfo.InvariantCulture;
            // The database file has to exist before the connection opens, because SQL Server
            // Compact opens an existing file named in the Data Source.
            this.CheckForAppSettingsFile();
            this.connection = new SqlCeConnection(this.ConnectionString);
            this.connection.Open();
            // Runs after Open because UpgradeAppDatabase queries and alters the schema through the
            // shared connection.
            this.UpgradeAppDatabase();
        }

        // Destructor to make sure the database connection gets closed.
        ~SqlCeSettingsProvider() {
            // Also runs when the constructor threw before the connection was assigned; Dispose
            // handles that case by checking for null.
            this.Dispose();
        }

        private string SettingFileName {
            get {
                return "evdavexoffice.sdf";
            }
        }

        public string SettingsFilePath {
            get {
                // The folder is concatenated without adding a separator, so
                // SettingsService.SettingsFileFolder has to end with one for this to be a valid
                // path. ConnectionString builds the same path.
                return SettingsService.SettingsFileFolder + $"{this.SettingFileName}";
            }
        }

        public string CommonSettingsFilename {
            get {
                return "BSCDefaultSettings.xml";
            }
        }

        private string ConnectionString {
            get {
                // Flush Interval is the SQL Server Compact setting for the longest time, in
                // seconds, that committed changes may wait before they are written to disk. Here
                // that time is one second.
                return $"Data Source={SettingsService.SettingsFileFolder}{this.SettingFileName}; Flush Interval = 1;";
            }
        }

        /// <summary>
        /// Reads every config row as a pair of key (column 0) and value (column 1). The list is
        /// declared outside the try block, so a failure part-way, such as a NULL value that
        /// GetString cannot read, logs the error and returns the pairs read so far.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> ExportTableConfig() {
            List<KeyValuePair<string, string>> configs = new List<KeyValuePair<string, string>>();
            try {
                this.CheckConnection();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM config", this.connection)) {
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read()) {
                        configs.Add(new KeyValuePair<string, string>(reader.GetString(0), reader.GetString(1)));
                    }
                }
            } catch(Exception ex) {
                Logger.Write("ExportTableConfig() Failed: " + ex);
            }
            return configs;
        }

        /// <summary>
        /// Unlike GetSentItems this also reads the sent time. It has no try block, so database
        /// errors reach the caller. The constructor receives Path (1), ItemId (2), ServerUrl (4)
        /// and VersionId (3), in that order.
        /// </summary>
        public SentItem[] ExportTableSentItems() {
            this.CheckConnection();
            List<SentItem> sentItems = new List<SentItem>();
            using (SqlCeCommand cmd = new SqlCeCommand(SelectSentItemsQuery, this.connection)) {
                SqlCeDataReader reader = cmd.ExecuteReader();
                while (reader.Read()) {
                    DateTime? dateTime = null;
                    // Workaround for an issue with strange sent dates.
                    try {
                        // When the stored date cannot be read, the exception is dropped and Sent
                        // keeps whatever value the SentItem constructor gave it.
                        dateTime = reader.GetDateTime(0);
                    }
                    catch (Exception) {
                    }
                    SentItem sentItem = new SentItem(reader.GetString(1), reader.GetInt32(2), reader.GetString(4), reader.GetInt32(3));
                    if (dateTime != null) {
                        sentItem.Sent = dateTime.Value;
                    }
                    sentItems.Add(sentItem);
                }
            }
            return sentItems.ToArray();
        }

        /// <summary>
        /// Static, so it can run without an instance. It creates the machine-wide database from the
        /// embedded resource only when no file exists there yet; an existing file is never
        /// replaced. CheckForAppSettingsFile later copies this machine-wide file into the per-user
        /// folder.
        /// </summary>
        public static void CheckForMachineSettingsFile() {
            const string localPath = "evdavexoffice.sdf";
            string path = SettingsService.CommonSettingsFileFolder + localPath;
            if (File.Exists(path)) {
                return;
            }
            if (!Directory.Exists(SettingsService.CommonSettingsFileFolder)) {
                Directory.CreateDirectory(SettingsService.CommonSettingsFileFolder);
            }

            // The resource name is the assembly's resources namespace plus the file name. The
            // folder was created above, so FileMode.Create can create the file.
            using(Stream resourceStream = IOUtil.GetResourceStream(Assembly.Load("Evdavex.Client.Office.Core"), "Evdavex.Client.Office.Core.Resources." + localPath))
            using (FileStream outStream = new FileStream(path, FileMode.Create)) {
                resourceStream.CopyTo(outStream);
            }
        }

        /// <summary>
        /// Appends one row without checking for duplicates. There is no try block, so failures
        /// reach the caller. The sent time is stored as given, and ClearOldSentItems later compares
        /// it with local time.
        /// </summary>
        public void AddSentItem(ISentItem sentMailAttachment) {
            this.CheckConnection();
            using (SqlCeCommand command = new SqlCeCommand(InsertSentItemQuery, this.connection)) {
                command.Parameters.AddWithValue("@SentTime", sentMailAttachment.Sent);
                command.Parameters.AddWithValue("@Path", sentMailAttachment.Path);
                command.Parameters.AddWithValue("@ItemId", sentMailAttachment.ItemId);
                command.Parameters.AddWithValue("@VersionId", sentMailAttachment.VersionId);
                command.Parameters.AddWithValue("@ServerUrl", sentMailAttachment.ServerUrl);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Columns are read by ordinal in the order CREATE TABLE in UpgradeAppDatabase defines:
        /// server name, dataroom id, dataroom name, sync flag.
        /// </summary>
        public IEnumerable<IDataroomAssociation> GetDataroomAssociations() {
            List<IDataroomAssociation> dataroomAssociations = new List<IDataroomAssociation>();
            using (SqlCeCommand command = new SqlCeCommand("SELECT * FROM DataroomAssociations", this.connection)) {
                SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read()) {
                    dataroomAssociations.Add(new DataroomAssociation(reader.GetString(0), reader.GetInt32(1), reader.GetString(2), reader.GetBoolean(3)));
                }
            }
            return dataroomAssociations;
        }

        /// <summary>
        /// Worked example: at 12:00:30 local time, the cutoff is 12:00:15, so a row with SentTime
        /// 12:00:10 is deleted and a row with 12:00:20 is kept.
        /// </summary>
        public void ClearOldSentItems() {
            this.CheckConnection();
            using (SqlCeCommand command = new SqlCeCommand(DeleteOldSentItemsQuery, this.connection)) {
                // Every email attachment older than 15 seconds will be removed.
                command.Parameters.AddWithValue("@SentTime", DateTime.Now.AddSeconds(-15));
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The field is readonly, so it is null only when the constructor failed before assigning
        /// it, and the finalizer then reaches this method.
        /// </summary>
        public void Dispose() {
            if (this.connection == null) {
                return;
            }
            this.connection.Dispose();
        }

        /// <summary>
        /// Returns the URLs from column 0. On any failure it logs and returns the URLs read before
        /// the error, possibly none.
        /// </summary>
        public IEnumerable<string> GetKnownServers() {
            List<string> knownServers = new List<string>();
            try {
                this.CheckConnection();
                using (SqlCeCommand cmd = new SqlCeCommand(SelectKnownServersQuery, this.connection)) {
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read()) {
                        knownServers.Add(reader.GetString(0));
                    }
                }
            }
            catch (Exception ex) {
                Logger.Write("GetKnownServers() Failed: " + ex);
            }
            return knownServers.ToArray();
        }

        /// <summary>
        /// Opens a separate connection to the same file rather than using the shared one. It
        /// deletes every known server and then inserts each URL in turn, outside any transaction,
        /// so an error part-way leaves only the URLs inserted so far. Exceptions are not caught
        /// here.
        /// </summary>
        public void SetKnownServers(IEnumerable<string> knownServerUrls) {
            using (SqlCeConnection tempCon = new SqlCeConnection(this.ConnectionString)) {
                tempCon.Open();
                using (SqlCeCommand command = new SqlCeCommand(DeleteKnownServersQuery, tempCon)) {
                    command.ExecuteNonQuery();
                }
                foreach (string item in knownServerUrls) {
                    using (SqlCeCommand command = new SqlCeCommand(InsertKnownServerQuery, tempCon)) {
                        // CheckForDbNull turns null into an empty string.
                        command.Parameters.AddWithValue("@url", this.CheckForDbNull(item));
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        public void AddKnownServers(IEnumerable<string> knownServers) {
            throw new NotSupportedException();
        }

        public IEnumerable<IRecent> GetRecents(OneClientComponentType addIns, RecentObjectType recentObjectType) {
            List<IRecent> recents = new List<IRecent>();
            return recents.ToArray();
        }

        /// <summary>
        /// Reads the same columns as ExportTableSentItems except the sent time, so Sent on each
        /// item is whatever the SentItem constructor sets.
        /// </summary>
        public IEnumerable<ISentItem> GetSentItems() {
            this.CheckConnection();
            List<SentItem> sentItems = new List<SentItem>();
            using (SqlCeCommand cmd = new SqlCeCommand(SelectSentItemsQuery, this.connection)) {
                SqlCeDataReader reader = cmd.ExecuteReader();
                while (reader.Read()) {
                    sentItems.Add(new SentItem(reader.GetString(1), reader.GetInt32(2), reader.GetString(4), reader.GetInt32(3)));
                }
            }
            return sentItems.ToArray();
        }

        /// <summary>
        /// Builds one ServerConfig per row, choosing the constructor by the login method stored as
        /// an int in column 1. Each row has its own try block, so a row that fails, for example
        /// when a password cannot be decrypted, is logged and skipped while the other rows are
        /// kept. A mode value that matches none of the three cases adds nothing.
        /// </summary>
        public IEnumerable<IServerConfig> GetServers() {
            List<ServerConfig> servers = new List<ServerConfig>();
            try {
                this.CheckConnection();
                using (SqlCeCommand cmd = new SqlCeCommand(SelectServersQuery, this.connection)) {
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read()) {
                        try {
                            switch ((LoginMethods) reader.GetInt32(1)) {
                                case LoginMethods.WindowsAuthentication:
                                    servers.Add(new ServerConfig(reader.GetString(0), false, reader.GetString(2)) { ConnectionFailed = reader.GetBoolean(5) });
                                    break;

                                case LoginMethods.UserPasswordAuthentication:
                                    // The password column holds the EncryptionHelper.EncryptString
                                    // output that AddServer and SetDefaultSettings write, so it is
                                    // decrypted here.
                                    servers.Add(new ServerConfig(reader.GetString(0), false, reader.GetString(2), EncryptionHelper.DecryptString(reader.GetString(3)), reader.GetBoolean(4)) { ConnectionFailed = reader.GetBoolean(5) });
                                    break;

                                case LoginMethods.CertificateAuthentication:
                                    servers.Add(new ServerConfig(reader.GetString(0), false, reader.GetString(6), reader.GetString(7), reader.GetString(8)) { ConnectionFailed = reader.GetBoolean(5) });
                                    break;
                            }
                        } catch(Exception ex) {
                            Logger.Write("GetServers() Failed to get server configuration: " + ex);
                        }
                    }
                }
            }
            catch(Exception ex) {
                Logger.Write("GetServers() Failed: " + ex);
            }

            return servers.ToArray();
        }

        /// <summary>
        /// ExecuteScalar returns null when no row has this key, and the default is then used. On
        /// any exception the default is returned too. A key stored with an empty value returns the
        /// empty string, not the default.
        /// </summary>
        public string GetSetting(string setting, string defaultValue) {
            try {
                this.CheckConnection();
                using(SqlCeCommand cmd = new SqlCeCommand(SelectSettingQuery, this.connection)) {
                    cmd.Parameters.AddWithValue("@key", setting);
                    object result = cmd.ExecuteScalar();
                    return result != null ? result.ToString() : defaultValue;
                }
            }
            catch(Exception ex) {
                Logger.Write("GetSetting() Failed: " + ex);
            }
            return defaultValue;
        }

        public int GetSetting(string setting, int defaultValue) {
            // The default is passed down as text, so a missing key comes back as that text and
            // parses to the same number.
            string setting1 = this.GetSetting(setting, defaultValue.ToString());
            try {
                // Any value that does not parse falls back to the default. For example, a stored
                // "abc" with default 5 returns 5.
                return int.Parse(setting1);
            } catch {
                return defaultValue;
            }
        }

        public bool GetSetting(string setting, bool defaultValue) {
            string setting1 = this.GetSetting(setting, defaultValue.ToString());
            try {
                // "1" is accepted as true. Other text goes to bool.Parse, which accepts "True" or
                // "False" in any letter case. So "0" throws and returns the default: with default
                // true, "0" reads as true.
                if (setting1 == "1") {
                    return true;
                }
                return bool.Parse(setting1);
            } catch {
                return defaultValue;
            }
        }

        /// <summary>
        /// Columns are read by ordinal: server URL, dataroom id, then the task and calendar-events
        /// flags. On failure it logs and returns the entries read before the error.
        /// </summary>
        public IEnumerable<IVisitedDataroom> GetVisitedDatarooms() {
            List<IVisitedDataroom> visitedDatarooms = new List<IVisitedDataroom>();
            try {
                this.CheckConnection();
                using (SqlCeCommand cmd = new SqlCeCommand(SelectVisitedDataroomsQuery, this.connection)) {
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    while (reader.Read()) {
                        visitedDatarooms.Add(new VisitedDataroom(reader.GetString(0), reader.GetInt32(1), reader.GetBoolean(2), reader.GetBoolean(3)));
                    }
                }
            }
            catch (Exception ex) {
                Logger.Write("GetVisitedDatarooms() Failed: " + ex);
            }

            return visitedDatarooms.ToArray();
        }

        /// <summary>
        /// The common defaults file takes precedence. The legacy per-user file is migrated only
        /// when no common defaults file exists.
        /// </summary>
        public void MergeDefaultSettings() {
            // use bsc default settings in all users application path if available
            string commonAppSdfFile = SettingsService.CommonSettingsFileFolder + SettingsService.CommonSettingsFilename;
            Logger.Write("Looking for default settings here [ " + commonAppSdfFile + " ]");

            if (File.Exists(commonAppSdfFile)) {
                this.HandleDefaultSettingsXml(true, commonAppSdfFile);
            }
            else {
                this.MigrateSettings();
            }
        }

        /// <summary>
        /// Servers, known servers and client settings are written in that order, each step through
        /// connections opened here or in SetKnownServers rather than the shared one. Exceptions are
        /// not caught, so a failure stops the remaining steps.
        /// </summary>
        public void SetDefaultSettings(bool isAllUsersInstall, ServerConfig[] defaultServers, string[] knownServers, Dictionary<string, string> defaultSettings) {            
            string connectionString = this.ConnectionString;
            // Set servers.
            bool serversCleared = false;
            // Null entries are skipped, and the servers table is cleared only just before the
            // first non-null entry is inserted. So an array holding only null, as
            // HandleDefaultSettingsXml passes when the XML has no DefaultServer, leaves the stored
            // servers as they were.
            foreach (ServerConfig config in defaultServers) {
                if (config == null) continue;
                using (SqlCeConnection tempCon = new SqlCeConnection(connectionString)) {
                    tempCon.Open();

                    if (!serversCleared) {
                        using (SqlCeCommand command = new SqlCeCommand(DeleteServersQuery, tempCon)) {
                            command.ExecuteNonQuery();
                        }
                        serversCleared = true;
                    }

                    using (SqlCeCommand command = new SqlCeCommand(InsertServerQuery, tempCon)) {
                        command.Parameters.AddWithValue("@url", this.CheckForDbNull(config.UrlWithoutProtocol));
                        command.Parameters.AddWithValue("@mode", ((int) config.Mode).ToString());
                        command.Parameters.AddWithValue("@username", this.CheckForDbNull(config.Username));
                        // Only the encrypted form of the password is stored; GetServers decrypts
                        // it when reading.
                        command.Parameters.AddWithValue("@password", this.CheckForDbNull(EncryptionHelper.EncryptString(config.Password)));
                        // Booleans are stored as the text "0" or "1".
                        command.Parameters.AddWithValue("@rememberpassword", Convert.ToInt32(config.RememberPassword).ToString());
                        command.Parameters.AddWithValue("@connectionfailed", Convert.ToInt32(config.ConnectionFailed).ToString());
                        command.Parameters.AddWithValue("@certificateissuer", this.CheckForDbNull(config.CertificateIssuer));
                        command.Parameters.AddWithValue("@certificatesubject", this.CheckForDbNull(config.CertificateSubject));
                        command.Parameters.AddWithValue("@certificateserialnumber", this.CheckForDbNull(config.CertificateSerialNumber));
                        command.ExecuteNonQuery();
                    }
                }
            }

            // Always replaces the known servers, even with an empty array. For example, a defaults
            // XML with no KnownServers element empties the table.
            this.SetKnownServers(knownServers);

            // Set client settings
            using (SqlCeConnection tempCon = new SqlCeConnection(connectionString)) {
                tempCon.Open();

                // Each key is upserted, so keys already in config that are not in the dictionary
                // are kept.
                foreach (KeyValuePair<string, string> keyValue in defaultSettings) {
                    using (SqlCeCommand command = new SqlCeCommand(UpdateSettingQuery, tempCon)) {
                        command.Parameters.AddWithValue("@key", keyValue.Key);
                        // The value is passed through CheckForDbNull twice, which only turns null
                        // into an empty string.
                        command.Parameters.AddWithValue("@value", this.CheckForDbNull(this.CheckForDbNull(keyValue.Value)));
                        if (command.ExecuteNonQuery() == 0) {
                            using (SqlCeCommand command1 = new SqlCeCommand(InsertSettingQuery, tempCon)) {
                                command1.Parameters.AddWithValue("@key", keyValue.Key);
                                command1.Parameters.AddWithValue("@value", this.CheckForDbNull(this.CheckForDbNull(keyValue.Value)));
                                command1.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends a row on the shared connection, with the version always stored as 1. Errors are
        /// logged and not rethrown.
        /// </summary>
        public void AddRecent(IRecent recent) {
            try {
                this.CheckConnection();
                using (SqlCeCommand command = new SqlCeCommand(InsertRecentQuery, this.connection)) {
                    command.Parameters.AddWithValue("@server", this.CheckForDbNull(recent.ServerUrl));
                    command.Parameters.AddWithValue("@dataroomID", recent.DataroomID);
                    command.Parameters.AddWithValue("@objectID", recent.ObjectID);
                    command.Parameters.AddWithValue("@version", 1);
                    command.Parameters.AddWithValue("@path", recent.Directory);
                    command.Parameters.AddWithValue("@name", recent.Name);
                    command.Parameters.AddWithValue("@application", (int) recent.AddIn);
                    command.Parameters.AddWithValue("@type", (int) recent.Type);
                    command.ExecuteNonQuery();
                }
            }
            catch(Exception ex) {
                Logger.Write("AddRecent() Failed: " + ex);
            }
        }

        public void RemoveRecent(IRecent recent) {
            // Not needed by the addins.
            throw new NotSupportedException();
        }

        private void DeleteRecent(IEnumerable<IRecent> recents) {
            try {
                this.CheckConnection();
                // Remove old recents
                List<OneClientComponentType> addIns = new List<OneClientComponentType>();
                foreach (IRecent recent in recents) {
                    if (!addIns.Contains(recent.AddIn)) {
                        using (SqlCeCommand cmd = new SqlCeCommand(string.Format(DeleteRecentsQuery, (int) recent.AddIn), this.connection)) {
                            cmd.ExecuteNonQuery();
                        }
                        addIns.Add(recent.AddIn);
                    }
                }

                // Write new recents
                foreach (IRecent recent in recents) {
                    using (SqlCeCommand command = new SqlCeCommand(InsertRecentQuery, this.connection)) {
                        command.Parameters.AddWithValue("@server", this.CheckForDbNull(recent.ServerUrl));
                        command.Parameters.AddWithValue("@dataroomID", recent.DataroomID);
                        command.Parameters.AddWithValue("@objectID", recent.ObjectID);
                        command.Parameters.AddWithValue("@version", 1);
                        command.Parameters.AddWithValue("@path", recent.Directory);
                        command.Parameters.AddWithValue("@name", recent.Name);
                        command.Parameters.AddWithValue("@application", (int) recent.AddIn);
                        command.Parameters.AddWithValue("@type", (int) recent.Type);
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch(Exception ex) {
                Logger.Write("SetRecent() Failed: " + ex);
            }
        }

        /// <summary>
        /// Replaces the table: it deletes all associations and inserts each one on the shared
        /// connection, outside any transaction. An error part-way is logged, and the rows inserted
        /// so far remain.
        /// </summary>
        public void SetDataroomAssociations(IEnumerable<IDataroomAssociation> dataroomAssociations) {
            try {
                this.CheckConnection();
                using (SqlCeCommand command = this.connection.CreateCommand()) {
                    command.CommandType = CommandType.Text;
                    command.CommandText = "DELETE FROM DataroomAssociations";
                    command.ExecuteNonQuery();
                }

                foreach (IDataroomAssociation dataroomAssociation in dataroomAssociations) {
                    using (SqlCeCommand command = this.connection.CreateCommand()) {
                        command.CommandType = CommandType.Text;
                        command.CommandText = "INSERT INTO DataroomAssociations VALUES (@ServerName, @DataroomId, @DataroomName, @SyncEnabled)";
                        command.Parameters.AddWithValue("ServerName", dataroomAssociation.ServerName);
                        command.Parameters.AddWithValue("DataroomId", dataroomAssociation.DataroomId);
                        command.Parameters.AddWithValue("DataroomName", dataroomAssociation.DataroomName);
                        command.Parameters.AddWithValue("SyncEnabled", dataroomAssociation.SyncEnabled);
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch(Exception ex) {
                Logger.Write("SetDataroomAssociations() Failed: " + ex);
            }
        }

        /// <summary>
        /// Appends one server row inside a transaction. CommitMode.Immediate writes the change to
        /// disk at commit instead of waiting for the flush interval. If the insert throws, the
        /// transaction is disposed without Commit and the insert is rolled back.
        /// </summary>
        public void AddServer(IServerConfig serverConfig) {
            try {
                this.CheckConnection();
                using (SqlCeTransaction transc = this.connection.BeginTransaction(IsolationLevel.ReadCommitted)) {
                    using (SqlCeCommand command = new SqlCeCommand(InsertServerQuery, this.connection)) {
                        command.Parameters.AddWithValue("@url", this.CheckForDbNull(serverConfig.UrlWithoutProtocol));
                        // Formatted with the invariant culture; SetDefaultSettings writes the same
                        // columns with the current culture.
                        command.Parameters.AddWithValue("@mode", ((int) serverConfig.Mode).ToString(this.invariantCulture));
                        command.Parameters.AddWithValue("@username", this.CheckForDbNull(serverConfig.Username));
                        command.Parameters.AddWithValue("@password", this.CheckForDbNull(EncryptionHelper.EncryptString(serverConfig.Password)));
                        command.Parameters.AddWithValue("@rememberpassword", Convert.ToInt32(serverConfig.RememberPassword).ToString(this.invariantCulture));
                        command.Parameters.AddWithValue("@connectionfailed", Convert.ToInt32(serverConfig.ConnectionFailed).ToString(this.invariantCulture));
                        command.Parameters.AddWithValue("@certificateissuer", this.CheckForDbNull(serverConfig.CertificateIssuer));
                        command.Parameters.AddWithValue("@certificatesubject", this.CheckForDbNull(serverConfig.CertificateSubject));
                        command.Parameters.AddWithValue("@certificateserialnumber", this.CheckForDbNull(serverConfig.CertificateSerialNumber));
                        command.Transaction = transc;
                        command.ExecuteNonQuery();
                    }
                    transc.Commit(CommitMode.Immediate);
                }
            }
            catch(Exception ex) {
                Logger.Write("AddServer() Failed: " + ex);
            }
        }

        public void RemoveServer(IServerConfig serverConfig) {
            // Not needed by the addins.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Worked example: the first SetSetting("x", "1") updates zero rows and inserts the key; a
        /// second call updates that row and returns early. A null value is stored as an empty
        /// string, which GetSetting then returns instead of the caller's default.
        /// </summary>
        public void SetSetting(string setting, string value) {
            try {
                this.CheckConnection();
                using (SqlCeCommand command = new SqlCeCommand(UpdateSettingQuery, this.connection)) {
                    command.Parameters.AddWithValue("@key", setting);
                    command.Parameters.AddWithValue("@value", this.CheckForDbNull(value));
                    if (command.ExecuteNonQuery() != 0) {
                        return;
                    }
                    using (SqlCeCommand command1 = new SqlCeCommand(InsertSettingQuery, this.connection)) {
                        command1.Parameters.AddWithValue("@key", setting);
                        command1.Parameters.AddWithValue("@value", this.CheckForDbNull(value));
                        command1.ExecuteNonQuery();
                    }
                }
            }
            catch(Exception ex) {
                Logger.Write("SetSetting() Failed: " + ex);
            }
        }

        public void SetSetting(string setting, int value) {
            // Written with the current culture, and read back by the int GetSetting overload,
            // which parses with the current culture too.
            this.SetSetting(setting, value.ToString());
        }

        public void SetSetting(string setting, bool value) {
            // Stored as "True" or "False", which bool.Parse in the bool GetSetting overload reads
            // back.
            this.SetSetting(setting, value.ToString());
        }

        /// <summary>
        /// Replaces the table by deleting every row and inserting each entry, with the id and both
        /// flags written as invariant-culture text and the flags as "0" or "1". An error part-way
        /// is logged and leaves the rows inserted so far.
        /// </summary>
        public void SetVisitedDatarooms(IEnumerable<IVisitedDataroom> visitedDatarooms) {
            try {
                this.CheckConnection();
                using (SqlCeCommand command = new SqlCeCommand(DeleteVisitedDataroomsQuery, this.connection)) {
                    command.ExecuteNonQuery();
                }

                foreach (IVisitedDataroom visitedDataroom in visitedDatarooms) {
                    using (SqlCeCommand command = new SqlCeCommand(InsertVisitedDataroomQuery, this.connection)) {
                        command.Parameters.AddWithValue("@system", this.CheckForDbNull(visitedDataroom.ServerURL));
                        command.Parameters.AddWithValue("@dataroomID", visitedDataroom.DataroomID.ToString(this.invariantCulture));
                        command.Parameters.AddWithValue("@taskFeatureNotSupported", Convert.ToInt32(visitedDataroom.TaskFeatureNotSupported).ToString(this.invariantCulture));
                        command.Parameters.AddWithValue("@CalendarEventsFeatureNotSupported", Convert.ToInt32(visitedDataroom.CalenderEventsFeatureNotSupported).ToString(this.invariantCulture));
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch(Exception ex) {
                Logger.Write("SetVisitedDatarooms() Failed: " + ex);
            }
        }

        /// <summary>
        /// Chooses the source of the per-user database in this order: keep an existing per-user
        /// file; otherwise copy the machine-wide file; otherwise write the embedded resource. The
        /// early return means file permissions are set only on a newly created file.
        /// </summary>
        private void CheckForAppSettingsFile() {
            string settingsFile = SettingsService.SettingsFileFolder + this.SettingFileName;
            string commonSettingFile = SettingsService.CommonSettingsFileFolder + this.SettingFileName;
            if (File.Exists(settingsFile)) {
                return;
            }
            if (!Directory.Exists(SettingsService.SettingsFileFolder)) {
                Directory.CreateDirectory(SettingsService.SettingsFileFolder);
            }
            if (File.Exists(commonSettingFile)) {
                // Overwrite is allowed, although the per-user file is known to be absent at this
                // point.
                File.Copy(commonSettingFile, settingsFile, true);
            } else {
                using (Stream resourceStream = IOUtil.GetResourceStream(Assembly.Load("Evdavex.Client.Office.Core"), "Evdavex.Client.Office.Core.Resources." + this.SettingFileName))
                using (FileStream outStream = new FileStream(settingsFile, FileMode.Create)) {
                    resourceStream.CopyTo(outStream);
                }
            }

            if (File.Exists(settingsFile)) {
                FilePermissionsService.AddSecurity(settingsFile);
            }
        }

        /// <summary>
        /// Returns the state the connection had before this call. The connection is opened only
        /// when it is not already Open.
        /// </summary>
        private ConnectionState CheckConnection() {
            ConnectionState oldState = this.connection.State;
            if (this.connection.State != ConnectionState.Open) {
                this.connection.Open();
            }
            return oldState;
        }

        // Copy default settings values to the database.
        private void HandleDefaultSettingsXml(bool isAllUsersFile, string path) {
            // A null XmlResolver stops XmlDocument from resolving external resources such as DTDs
            // or entities while it loads the file.
            XmlDocument defaultSettingXml = new XmlDocument();
            defaultSettingXml.XmlResolver = null;
            defaultSettingXml.Load(path);
            ServerConfig defaultServer = null;
            string [] knownServerUrls = new string[0];
            Dictionary<string, string> defaultSettingVals = new Dictionary<string, string>();
            LoginMethods loginMethod = LoginMethods.WindowsAuthentication;

            XmlElement root = defaultSettingXml.DocumentElement;
            if (root != null) {
                // Only the root's direct children are read. Their names are compared
                // case-insensitively by upper-casing both sides.
                foreach (XmlNode value in root.ChildNodes) {
                    if (value == null) continue;

                    // Looked up again for every child node. When the lookup throws, the user name
                    // is the empty string.
                    string username = string.Empty;
                    try {
                        username = UserPrincipal.Current.EmailAddress;
                    }
                    catch {
                        // Ignore errors
                    }
                    
                    // The server is built from the login method chosen so far. The mode branch
                    // below rebuilds it, so DefaultServerMode can come before or after
                    // DefaultServer: for example, mode "1" followed by server "host" and server
                    // "host" followed by mode "1" both end as user-password configurations.
                    if (value.Name.ToUpper() == "DefaultServer".ToUpper()) {
                        if (loginMethod == LoginMethods.UserPasswordAuthentication) {
                            defaultServer = new ServerConfig(value.InnerText, false, username, SecurityUtil.GetSecureString("BL#INPUT_PASSWORD#BL"), true);
                        } else {
                            defaultServer = new ServerConfig(value.InnerText, false, username);
                        }
                    }
                    else if (value.Name.ToUpper() == "DefaultServerMode".ToUpper()) {
                        // Only the text "1" switches to user-password login. Any other value
                        // leaves the method unchanged, which starts as Windows authentication.
                        if (value.InnerText == "1") {
                            loginMethod = LoginMethods.UserPasswordAuthentication;
                            if (defaultServer != null) {
                                defaultServer = new ServerConfig(defaultServer.URL, false, username, SecurityUtil.GetSecureString("BL#INPUT_PASSWORD#BL"), true);
                            }
                        }
                    }
                    else if (value.Name.ToUpper() == "KnownServers".ToUpper()) {
                        // The list is split on commas without trimming, so "a, b" gives "a" and "
                        // b". A later KnownServers element replaces an earlier one.
                        knownServerUrls = value.InnerText.Split(',');
                    } else {
                        // Every other element becomes a setting keyed by its element name.
                        // Dictionary.Add throws on a repeated name, and the exception leaves this
                        // method before anything is written.
                        defaultSettingVals.Add(value.Name, value.InnerText);
                    }
                }
            }

            Logger.Write("Found default settings: " + defaultSettingXml.OuterXml);
            // The array always has exactly one entry, which is null when no DefaultServer element
            // was found; SetDefaultSettings skips null entries.
            this.SetDefaultSettings(isAllUsersFile, new[] {defaultServer}, knownServerUrls, defaultSettingVals);
        }

        private string CheckForDbNull(string val) {
            if (val == null) {
                val = string.Empty;
            }
            // Every caller binds the value as a parameter, so quotes are stored as they are.
            return val;
        }
        
        /// <summary>
        /// Migrate Settings to Database.
        /// </summary>
        private void MigrateSettings() {
            // The legacy file is looked for under the roaming application data folder. When it is
            // missing there is nothing to migrate.
            string oldXmlFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Evdavex\\settings.xml";
            if (!File.Exists(oldXmlFile)) {
                return;
            }
            XmlDocument defaultSettingXml = new XmlDocument();
            defaultSettingXml.XmlResolver = null;
            defaultSettingXml.Load(oldXmlFile);

            List<ServerConfig> servers = new List<ServerConfig>();
            // Each server node is parsed by the ServerConfig(XmlNode) constructor. When no server
            // nodes match, the list is empty and SetDefaultSettings leaves the servers table as it
            // was.
            XmlNodeList list = defaultSettingXml.SelectNodes("/evdavex/servers/server");
            if (list != null) {
                foreach (XmlNode value in list) {
                    servers.Add(new ServerConfig(value));
                }
            }
            
            List<string> knownServers = new List<string>();
            XmlNodeList serversList = defaultSettingXml.SelectNodes("/evdavex/KnownServers/url");
            if (serversList != null) {
                foreach (XmlNode value in serversList) {
                    knownServers.Add(value.InnerText);
                }
            }

            // An empty dictionary is passed, so config rows are untouched; only servers and known
            // servers are written.
            this.SetDefaultSettings(false, servers.ToArray(), knownServers.ToArray(), new Dictionary<string, string>());
            // The file is deleted only after the writes succeed. If an exception is thrown
            // earlier, the file remains and the next call to MergeDefaultSettings migrates it
            // again.
            if (File.Exists(oldXmlFile)) {
                File.Delete(oldXmlFile);
            }
        }

        /// <summary>
        /// Every step checks the current schema first, so running this on each construction is
        /// repeatable: tables are created only when absent, and columns are widened only when
        /// shorter than the target length.
        /// </summary>
        private void UpgradeAppDatabase() {
            // Create tables (upgrade to v2.1).
            this.CheckConnection();
            if (!this.TableExists("DataroomAssociations")) {
                using (SqlCeCommand command = new SqlCeCommand("CREATE TABLE [DataroomAssociations] (  [Server] nvarchar(255) NOT NULL, [DataroomId] int NOT NULL, [DataroomName] nvarchar(255) NOT NULL, [SyncEnabled] bit NOT NULL);", this.connection)) {
                    command.ExecuteNonQuery();
                }
            }
            if (!this.TableExists("SentMailAttachments")) {
                using (SqlCeCommand command = new SqlCeCommand("CREATE TABLE [SentMailAttachments] ([SentTime] datetime NOT NULL, [Path] nvarchar(1000) NOT NULL, [ItemId] int NOT NULL, [VersionId] int NOT NULL, [ServerUrl] nvarchar(1000) NOT NULL);", this.connection)) {
                    command.ExecuteNonQuery();
                }
            }

            // Upgrade string column to 4000 characters.
            using (SqlCeCommand command = new SqlCeCommand("SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'servers' AND COLUMN_NAME = 'Password'", this.connection)) {
                // Worked example: a Password column of nvarchar(500) reports 500, which is under
                // 4000, so it is altered; on the next run it reports 4000 and nothing changes.
                if (Convert.ToInt32(command.ExecuteScalar()) < 4000) {
                    using (SqlCeCommand command1 = new SqlCeCommand(@"ALTER TABLE [servers] ALTER COLUMN [Password] nvarchar(4000)", this.connection)) {
                        command1.ExecuteNonQuery();
                    }
                }
            }

            using (SqlCeCommand command = new SqlCeCommand("SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'config' AND COLUMN_NAME = 'value'", this.connection)) {
                // Same check for config.value with a target of 2000 characters, so longer setting
                // values can be stored.
                if (Convert.ToInt32(command.ExecuteScalar()) < 2000) {
                    using (SqlCeCommand command1 = new SqlCeCommand(@"ALTER TABLE [config] ALTER COLUMN [value] nvarchar(2000)", this.connection)) {
                        command1.ExecuteNonQuery();
                    }
                }
            }
        }

        private bool TableExists(string tableName) {
            this.CheckConnection();
            using (SqlCeCommand cmd = this.connection.CreateCommand()) {
                cmd.CommandType = CommandType.Text;
                // The table name is bound as a parameter rather than placed into the SQL text.
                cmd.CommandText = "SELECT 1 FROM Information_Schema.Tables WHERE TABLE_NAME = @tableName";
                cmd.Parameters.AddWithValue("tableName", tableName);
                return (cmd.ExecuteScalar() != null); // Returns null if the table does not exist.
            }
        }

        public void SetProtectMessageDataroom(IProtectMessageDataroom dataroom) {
            throw new NotSupportedException();
        }

        public IProtectMessageDataroom GetProtectMessageDataroom() {
            throw new NotSupportedException();
        }
    }
}
