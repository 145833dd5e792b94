/*
 * Keeps the pinning data in one JSON file, loaded on first access and then cached in memory. Each
 * change rewrites the whole file, so a key accepted once is still pinned in later runs. A single
 * lock covers reads, changes and writes. The getters return copies, so callers can enumerate them
 * while another thread changes the store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Keeps the pinning data (trusted entities, compromised keys, valid keys) in a JSON file, so a
    /// server key accepted once stays pinned in later runs.
    /// </summary>
    public class TrustedPublicKeyStorageService : ITrustedPublicKeyStorageService
    {
        /// <summary>
        /// Keys and Add take this lock again while a caller already holds it; C# locks are
        /// reentrant on the same thread, so this does not deadlock.
        /// </summary>
        private readonly object _sync = new object();
        private readonly string _filePath;
        /// <summary>
        /// Null until the first read through Keys. Save serializes this field directly, which works
        /// because every path that saves reads Keys first.
        /// </summary>
        private StoredKeys _keys;

        public TrustedPublicKeyStorageService(string filePath)
        {
            // An empty path is rejected as well as a null one, and both raise
            // ArgumentNullException.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException(nameof(filePath));
            }

            _filePath = filePath;
        }

        public IEnumerable<TrustedEntity> GetTrustedEntities()
        {
            lock (_sync)
            {
                // ToList hands out a snapshot, so later changes do not affect a caller's
                // enumeration.
                return Keys.TrustedEntities.ToList();
            }
        }

        public void SetTrustedEntity(TrustedEntity trustedEntity)
        {
            lock (_sync)
            {
                // One entity per key type: the pinning service looks entities up by type, and a
                // revoke-and-add command hands back the entity of that type with its new key.
                Keys.TrustedEntities.RemoveAll(e => e.PublicKeyType == trustedEntity.PublicKeyType);
                Keys.TrustedEntities.Add(trustedEntity);
                Save();
            }
        }

        public IEnumerable<string> GetCompromisedPublicKeys()
        {
            lock (_sync)
            {
                return Keys.CompromisedPublicKeys.ToList();
            }
        }

        public void SetCompromisedPublicKey(string publicKey)
        {
            Add(Keys.CompromisedPublicKeys, publicKey);
        }

        public IEnumerable<string> GetValidPublicKeys()
        {
            lock (_sync)
            {
                return Keys.ValidPublicKeys.ToList();
            }
        }

        public void SetValidPublicKey(string publicKey)
        {
            Add(Keys.ValidPublicKeys, publicKey);
        }

        private StoredKeys Keys
        {
            get
            {
                lock (_sync)
                {
                    // A missing file starts an empty store, and nothing is written to disk until
                    // the first change.
                    return _keys ?? (_keys = File.Exists(_filePath)
                        ? JsonConvert.DeserializeObject<StoredKeys>(File.ReadAllText(_filePath))
                        : new StoredKeys());
                }
            }
        }

        private void Add(List<string> keys, string publicKey)
        {
            lock (_sync)
            {
                // Adding a key that is already present does nothing and skips the write; strings
                // are compared with ordinal equality.
                if (!keys.Contains(publicKey))
                {
                    keys.Add(publicKey);
                    Save();
                }
            }
        }

        private void Save()
        {
            // GetFullPath turns a bare file name into a full path under the working directory, so
            // GetDirectoryName has a folder to create.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_filePath)));
            File.WriteAllText(_filePath, JsonConvert.SerializeObject(_keys, Formatting.Indented));
        }

        private class StoredKeys
        {
            public List<TrustedEntity> TrustedEntities { get; set; } = new List<TrustedEntity>();

            public List<string> CompromisedPublicKeys { get; set; } = new List<string>();

            public List<string> ValidPublicKeys { get; set; } = new List<string>();
        }
    }
}
