/*
 * Stores string dictionaries as key/value rows in one SQLite table, one row per entry, with each
 * dictionary identified by the pair PropertiesId and PropertiesType. The connection is opened
 * lazily on first use and closed by Dispose or Reset, after which the next access reopens it.
 * Every interface operation runs inside a SyncTransaction from EditMode: reads hold a shared lock,
 * while Save and Delete hold an exclusive lock plus a database transaction that commits only if
 * the work calls Complete before disposal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Evdavex.DataStorage;
using SQLite;

namespace Evdavex.Client.Common.DataStorage
{
    /// <summary>
    /// This is the very low level (raw) StorageService that will allow
    /// the higher layer (Evdavex.Storage.StorageService) to read and save
    /// settings into different storage devices.
    /// This version will store all settings into a db
    /// </summary>
    public class StorageServiceRaw : IStorageDictionaryService, IDisposable
    {
        #region fields
        private String _settingsFilePath;
        private SQLiteConnection _connection;
        /// <summary>
        /// Shared by every SyncTransaction from this instance, so reads run alongside each other
        /// while a write excludes all reads and other writes.
        /// </summary>
        private readonly ReaderWriterLockSlim rwLock = new ReaderWriterLockSlim();
        #endregion

        #region constructors/destructor
        /// <summary>
        /// Constructor of StorageServiceRaw
        /// </summary>
        /// <param name="settingsFilePath"></param>
        public StorageServiceRaw(String settingsFilePath)
        {
            SettingsFilePath = settingsFilePath;
        }
        #endregion

        #region external methods (except for IStorageDuctionaryService)
        /// <summary>
        /// resets the settings file
        /// </summary>
        public void Reset()
        {
            // Closing the connection first lets the file be deleted; a later access through conn
            // opens the path again and recreates the table.
            this.Dispose();
            File.Delete(SettingsFilePath);
        }


        /// <summary>
        /// Disposer of the object
        /// </summary>
        public void Dispose()
        {
            if (null != _connection)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// Path of the settings file
        /// </summary>
        public String SettingsFilePath
        {
            get
            {
                return _settingsFilePath;
            }
            private set
            {
                _settingsFilePath = value;
            }
        }


        private SQLiteConnection conn
        {
            get
            {
                if (null == _connection)
                {
                    // The table is created on first open so the queries below can rely on it
                    // existing.
                    _connection = new SQLiteConnection(SettingsFilePath, true);
                    _connection.CreateTable<DatabaseItem>();
                }

                return _connection;
            }
        }
        #endregion

        #region internal methods

        /// <summary>
        /// Passing true takes only the shared read lock; false takes the write lock and begins a
        /// transaction, so any change must pass false.
        /// </summary>
        SyncTransaction EditMode(bool read)
        {
            return new SyncTransaction(conn, rwLock, read);
        }

        /// <summary>
        /// Meant for a using block: the constructor acquires the lock and Dispose releases it, so
        /// the lock is freed even if the body throws.
        /// </summary>
        private class SyncTransaction : IDisposable
        {
            private readonly bool ReadMode = false;
            private readonly SQLiteConnection _connection;
            private readonly System.Threading.ReaderWriterLockSlim _rwLock;
            private bool _completed;

            public SyncTransaction(SQLiteConnection SQLiteConnection, ReaderWriterLockSlim ReaderWriterLockSlim, bool rMode)
            {
                _connection = SQLiteConnection;
                _rwLock = ReaderWriterLockSlim;
                this.ReadMode = rMode;
                if (this.ReadMode)
                {
                    _rwLock.EnterReadLock();
                }
                else
                {
                    // The write lock is taken before BeginTransaction, so only one transaction is
                    // open on the shared connection at a time.
                    _rwLock.EnterWriteLock();
                    _connection.BeginTransaction();
                }
            }

            public void Complete()
            {
                _completed = true;
            }

            public void Dispose()
            {
                if (this.ReadMode)
                {
                    _rwLock.ExitReadLock();
                }
                else
                {
                    // Commit runs only when the using block marked its work complete; otherwise
                    // the transaction is rolled back.
                    if (_completed)
                    {
                        _connection.Commit();
                    }
                    else
                    {
                        _connection.Rollback();
                    }
                    // The lock is released only after commit or rollback, so no reader sees a
                    // half-finished write.
                    _rwLock.ExitWriteLock();
                }
            }

        }


        /// <summary>
        /// One row per dictionary entry; PropertiesId and PropertiesType are indexed because every
        /// query filters on them, and Id is the key used for updates and deletes.
        /// </summary>
        [TableAttribute("DatabaseItem")]
        class DatabaseItem
        {
            [PrimaryKey]
            public Guid Id { get; set; }

            [Indexed]
            public String PropertiesId { get; set; }

            [Indexed]
            public String PropertiesType { get; set; }

            [MaxLength(100)]
            public String Key { get; set; }

            public String Value { get; set; }
        }
        #endregion

        #region IStorageDictionaryService
        /// <summary>
        /// Saves the properties dictionary with the given propertiesId and type.
        /// Pre-existing properties will be overwritten.
        /// </summary>
        /// <param name="properties"></param>
        /// <param name="propertiesId"></param>
        /// <param name="propertiesType"></param>
        void IStorageDictionaryService.Save(IDictionary<string, string> properties, string propertiesId, string propertiesType)
        {
            using (var transaction = EditMode(false))
            {
                // Existing rows for this dictionary are loaded once and then reused as storage
                // slots for the new entries.
                var oldProperties = conn.Table<DatabaseItem>().Where(d => d.PropertiesId == propertiesId && d.PropertiesType == propertiesType).ToList();

                //delete all not needed db entries
                while (properties.Count < oldProperties.Count)
                {
                    var item = oldProperties.First();
                    conn.Delete<DatabaseItem>(item.Id);
                    oldProperties.Remove(item);
                }

                //insert non existing db entries
                while (properties.Count > oldProperties.Count)
                {
                    // Padding rows keep Guid.Empty as Id, which marks them for insertion below.
                    oldProperties.Add(new DatabaseItem());
                }

                var toInsert = new List<DatabaseItem>();
                var toUpdate = new List<DatabaseItem>();
                int i = 0;
                // Rows are paired with entries by position, not by key, so an existing row may be
                // rewritten with a different key; since every column is overwritten, the pairing
                // does not change the stored result.
                foreach(var property in properties)
                {
                    var currentItem = oldProperties[i];
                    currentItem.PropertiesId = propertiesId;
                    currentItem.PropertiesType = propertiesType;
                    currentItem.Key = property.Key;
                    currentItem.Value = property.Value;

                    // For example, 2 stored rows and 3 entries give 2 updates and 1 insert with a
                    // fresh Guid.
                    if (currentItem.Id == Guid.Empty)
                    {
                        currentItem.Id = Guid.NewGuid();
                        toInsert.Add(currentItem);
                    }
                    else
                    {
                        toUpdate.Add(currentItem);
                    }


                    i++;
                }

                if (toUpdate.Any())
                {
                    conn.UpdateAll(toUpdate);
                }

                if (toInsert.Any())
                {
                    conn.InsertAll(toInsert);
                }

                // Reached only if every step above succeeded; an exception skips it, and Dispose
                // then rolls back all deletes, updates and inserts.
                transaction.Complete();
            }
        }

        /// <summary>
        /// Loads the properties stored with the given propertiesId and propertiesType.
        /// </summary>
        /// <param name="propertiesId"></param>
        /// <param name="propertiesType"></param>
        /// <returns></returns>
        IDictionary<string, string> IStorageDictionaryService.Open(string propertiesId, string propertiesType)
        {
            using (EditMode(true))
            {
                // Returns null, not an empty dictionary, when nothing is stored for this pair.
                Dictionary<string, string> result = null;

                var dbResult = conn.Table<DatabaseItem>().Where(d => d.PropertiesId == propertiesId && d.PropertiesType == propertiesType).ToList();
                if (dbResult.Any())
                {
                    // ToDictionary throws if two rows share a Key, which Save does not produce
                    // from a single dictionary.
                    result = dbResult.ToDictionary(s => s.Key, t => t.Value);
                }

                return result;
            }
        }

        /// <summary>
        /// Loads all propertydictionaries of a specific type
        /// </summary>
        /// <param name="propertiesType"></param>
        /// <returns></returns>
        IDictionary<string, IDictionary<string, string>> IStorageDictionaryService.OpenByType(string propertiesType)
        {
            using (EditMode(true))
            {
                // Unlike Open, an unknown type yields an empty dictionary rather than null.
                IDictionary<string, IDictionary<string, string>> result = new Dictionary<string, IDictionary<string, string>>();

                var dbResult = conn.Table<DatabaseItem>().Where(d => d.PropertiesType == propertiesType).ToList();
                if (dbResult.Any())
                {
                    foreach(DatabaseItem item in dbResult)
                    {
                        // Rows are grouped by PropertiesId, creating the inner dictionary on the
                        // first row of each group; Add throws on a repeated Key within one group.
                        if (!result.ContainsKey(item.PropertiesId))
                        {
                            result.Add(item.PropertiesId, new Dictionary<string, string>());
                        }

                        result[item.PropertiesId].Add(item.Key, item.Value);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Deletes the Properties with the given propertiesid and propertiesType
        /// from the storage device
        /// </summary>
        /// <param name="propertiesId"></param>
        /// <param name="propertiesType"></param>
        void IStorageDictionaryService.Delete(string propertiesId, string propertiesType)
        {
            using (var transaction = EditMode(false))
            {
                // Rows are collected first and then deleted one by one by primary key inside the
                // write transaction; when nothing matches, the empty transaction still commits.
                var items = conn.Table<DatabaseItem>().Where(d => d.PropertiesId == propertiesId && d.PropertiesType == propertiesType).ToList();
                foreach(var item in items)
                {
                    conn.Delete<DatabaseItem>(item.Id);
                }

                transaction.Complete();
            }
        }
        #endregion
    }
}
