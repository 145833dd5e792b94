/*
 * Keeps per-server session files in a hidden Evdavex\Sessions folder under the user's
 * application-data directory and reads them back. GetSessionFilePath builds the folder on demand,
 * deletes stale files and names each file after the server host. Load and Invalidate both go
 * through it, so every lookup also purges old files. Load decrypts with DPAPI for the current
 * user, with Entropy as extra entropy, then deserializes a SessionInfo with BinaryFormatter.
 */
namespace Evdavex.Client.Office.Core.Service
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Security.Cryptography;
    using System.Text;
    using SydaRel;
    using SydaRel.EvdavexServices;
    using SydaRel.Extensions;
    using DesignTimeWrapper;
    using Logging;

    public class SessionRepository : ISessionRepository
    {
        string sessionDirectory;

        public SessionRepository()
        {
            // Defaults to the roaming application-data folder. The setter lets callers point it
            // elsewhere before any path is built.
            SessionDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        /// <summary>
        /// Reads the stored entropy string from settings; when it is null or empty, a new GUID
        /// string is saved first, so later calls return the same bytes. The bytes are the UTF-16
        /// encoding, so a 36-character GUID string gives 72 bytes. If the stored value changes,
        /// earlier files no longer decrypt, and Load returns null.
        /// </summary>
        public byte[] Entropy
        {
            get
            {
                var entropyString = DesignTime.SettingsService.Entropy;
                if(String.IsNullOrEmpty(entropyString))
                {
                    var entropy = Guid.NewGuid();
                    DesignTime.SettingsService.Entropy = entropy.ToString();
                    entropyString = entropy.ToString();
                }
                return Encoding.Unicode.GetBytes(entropyString);
            }
        }

        public string SessionDirectory
        {
            get
            {
                return sessionDirectory;
            }
            set
            {
                sessionDirectory = value;
            }
        }

        /// <summary>
        /// Return the File path for storing session information
        /// </summary>
        /// <param name="serverUrl">The server whose session file is wanted.</param>
        public string GetSessionFilePath(Uri serverUrl)
        {
            var sessionInfoPath = Path.Combine(SessionDirectory, "Evdavex", "Sessions");
            if (!Directory.Exists(sessionInfoPath))
            {
                // The Hidden attribute is set only when the folder is created here, not on a
                // folder that already exists.
                Directory.CreateDirectory(sessionInfoPath).Attributes = FileAttributes.Hidden | FileAttributes.Directory;
            }
            var directoryInfo = new DirectoryInfo(sessionInfoPath);
            var files = directoryInfo.GetFiles();
            foreach (var file in files)
            {
                // Any file last written more than 20 minutes ago is deleted, whatever server it
                // belongs to, on every path lookup.
                if (file.LastWriteTime < DateTime.Now.AddMinutes(-20))
                    file.Delete();
            }
            // Uri.Host has no port, so two ports on one host share one file; colons, as found in
            // IPv6 hosts, become underscores.
            var fileName = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.session", serverUrl.Host.Replace(":", "_"));
            return Path.Combine(sessionInfoPath, fileName);
        }

        public void Save(Uri serverUrl, SessionInfo sessionInfo)
        {
            if (serverUrl == null)
                throw new ArgumentNullException("serverUrl");
            if (sessionInfo == null)
                throw new ArgumentNullException("sessionInfo");
        }

        public void Invalidate(Uri serverUrl)
        {
            if (serverUrl == null)
                throw new ArgumentNullException("serverUrl");
            // GetSessionFilePath runs inside the try, so folder or delete errors are logged rather
            // than thrown. Invalidate throws only for a null URL.
            try
            {
                var sessionInfoPath = GetSessionFilePath(serverUrl);
                if (File.Exists(sessionInfoPath))
                {
                    File.Delete(sessionInfoPath);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("Session.Repository.Invalidate() " + ex.ToString());
            }
        }

        public SessionInfo Load(Uri serverUrl)
        {
            if (serverUrl == null)
                throw new ArgumentNullException("serverUrl");
            var sessionInfoPath = GetSessionFilePath(serverUrl);
            // A missing file, including one just purged as stale, returns null before Entropy is
            // read.
            if (!File.Exists(sessionInfoPath))
            {
                return null;
            }
            SessionInfo sessionInfo = null;
            try
            {
                using (var fs = new FileStream(sessionInfoPath, FileMode.Open, FileAccess.ReadWrite))
                {
                    // An empty file counts as no session and leaves the result null.
                    if (fs.Length > 0)
                    {
                        using (var memStream = new MemoryStream())
                        {
                            fs.CopyTo(memStream);
                            // Unprotect needs the same user and entropy that protected the bytes.
                            // A mismatch, corrupt data or a non-SessionInfo object throws, is
                            // traced below, and Load returns null.
                            using (var store = new MemoryStream(ProtectedData.Unprotect(memStream.ToArray(), Entropy, DataProtectionScope.CurrentUser)))
                            {
                                var formatter = new BinaryFormatter();
                                sessionInfo = (SessionInfo)formatter.Deserialize(store);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
            return sessionInfo;
        }
    }
}
