namespace SydaRel
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using EvdavexServices;

    /// <summary>
    /// Defines a factory class to read from and write to disk the session tokens.
    /// </summary>
    public class SessionTokenRepository
    {
        #region Constants and Variables

        /// <summary>
        /// Gets or sets the default directory used for saving tokens to file storage.
        /// </summary>
        public static string TokenDirectory
        {
            get
            {
                // A null or empty override falls back to the user's ApplicationData folder. That
                // folder path is looked up once and then cached.
                return !string.IsNullOrEmpty(tokenDirectory) ? tokenDirectory : defaultTokenDirectory.Value;
            }
            set
            {
                tokenDirectory = value;
            }
        }

        /// <summary>
        /// Gets the full path to the cached token file.
        /// </summary>
        /// <returns>The full path to the cached token file.</returns>
        public static string GetTokenFilePath(SessionInfo sessionInfo)
        {
            if (sessionInfo == null)
            {
                throw new ArgumentNullException("sessionInfo");
            }

            if (string.IsNullOrEmpty(TokenDirectory))
            {
                throw new InvalidOperationException("Current Application Path is not set.");
            }

            var directory = Path.Combine(TokenDirectory, "CachedTokens");
            // cache directory creation just in case this does not exist
            if (!Directory.Exists(directory))
            {
                // CreateDirectory also creates any missing parent folders, so a custom
                // TokenDirectory that does not exist yet still works.
                Directory.CreateDirectory(directory);
            }

            // Each user gets one file, for example "tokens_42.xml" for UserID 42. InvariantCulture
            // keeps the number formatting the same on every machine, so the same path is built
            // each time.
            return Path.Combine(directory, string.Format(CultureInfo.InvariantCulture, "tokens_{0}.xml", sessionInfo.UserID));
        }

        /// <summary>
        /// currently saved token collection.
        /// </summary>
        private SessionTokenCollection tokenCollection;

        /// <summary>
        /// This value stays null until it is set, and the TokenDirectory getter then falls back to
        /// the default folder. It is shared by all repository instances.
        /// </summary>
        private static string tokenDirectory;

        /// <summary>
        /// The default directory for user tokens
        /// </summary>
        private static readonly Lazy<string> defaultTokenDirectory = new Lazy<string>(() => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));

        #endregion Constants and Variables

        #region Public Properties

        /// <summary>
        /// Gets or sets the token collection to update from and save onto disk.
        /// </summary>
        public SessionTokenCollection TokenCollection
        {
            get
            {
                return tokenCollection;
            }
            set
            {
                tokenCollection = value;
            }
        }

        #endregion Public Properties

        #region Public Methods and Operators

        /// <summary>
        /// Serializes the specified SessionTokenCollection to the local storage.
        /// Operation call needs to be wrapped inside a try catch statement.
        /// </summary>
        /// <param name="tokenCollection">Defines a collection of current user tokens.</param>
        public virtual void Save(SessionTokenCollection tokenCollection)
        {
            if (tokenCollection == null)
            {
                throw new ArgumentNullException("tokenCollection");
            }

            // FileMode.Create truncates any existing file, so each save fully replaces the user's
            // earlier token list instead of merging with it.
            using (Stream stream = new FileStream(GetTokenFilePath(tokenCollection.SessionInfo), FileMode.Create, FileAccess.Write))
            {
                var serializer = new DataContractSerializer(typeof(List<SessionToken>));
                // The collection is written out as a plain List<SessionToken>, which must match
                // the type that Load deserializes. The SessionInfo is not stored in the file.
                serializer.WriteObject(stream, tokenCollection.ToList());
            }
        }

        /// <summary>
        /// Loads a token collection from disk.
        /// </summary>
        /// <param name="sessionInfo">The session info for the token collection to load.</param>
        /// <returns>The SessionTokenCollection object deserialized from disk.</returns>
        public virtual SessionTokenCollection Load(SessionInfo sessionInfo)
        {
            if (sessionInfo == null)
            {
                throw new ArgumentNullException("sessionInfo");
            }

            var path = GetTokenFilePath(sessionInfo);
            // token file does not exist
            if (!File.Exists(path))
            {
                // When no file exists, an empty collection is returned instead of null, so callers
                // can always add to the result.
                return new SessionTokenCollection(sessionInfo);
            }

            SessionTokenCollection tokens = null;
            // The file has to exist here, otherwise it is not found. Errors from opening or
            // deserializing the file are passed on to the caller.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                var serializer = new DataContractSerializer(typeof(List<SessionToken>));
                var cachedCollection = (List<SessionToken>)serializer.ReadObject(stream);
                tokens = new SessionTokenCollection(sessionInfo);
                // add any non-expired tokens to collection
                var expirationDate = DateTime.Now;
                // A file that deserializes to null produces an empty collection rather than an
                // error.
                if (cachedCollection != null)
                {
                    // Only tokens whose ExpireDate is strictly later than the current local time
                    // are kept. For example, a token that expires at 10:00 is dropped on a load at
                    // exactly 10:00. Dropped tokens stay in the file until the next Save
                    // overwrites it.
                    tokens.AddRange(
                        cachedCollection.Where(token => expirationDate < token.ExpireDate)
                    );
                }
            }

            return tokens;
        }

        #endregion Public Methods and Operators
    }
}
