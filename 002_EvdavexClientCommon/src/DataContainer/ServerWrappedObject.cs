namespace Evdavex.Client.Common.DataContainer
{
    using System.Collections.Generic;

    /// <summary>
    /// This class wraps an object on the server -- basically a document or folder which is used for the file object.
    /// </summary>
    public class ServerWrappedObject : IServerWrappedObject
    {
        #region Fields (Constants)
        /// <summary>
        /// Separator for the joined paths; backslashes in folders are turned into this.
        /// </summary>
        private const string FORWARD_SLASH = "/";
        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerWrappedObject" /> class.
        /// </summary>
        /// <param name="obj">The object whose values are copied.</param>
        protected internal ServerWrappedObject(IServerWrappedObject obj)
            : this(obj.ServerUrl, obj.DataroomCenterName, obj.DataroomName, obj.RootFolderName, obj.Folders, obj.Name, obj.ObjectID, obj.DataroomID)
        {
        }

        /// <summary>
        /// Server URL and folders are normalised on entry, so every path built later uses the
        /// cleaned forms.
        /// </summary>
        public ServerWrappedObject(string serverURL, string dataroomCenterName, string dataroomName, string rootFolderName, string folders, string name, int objectID, int dataroomID)
        {
            this.ServerUrl = CleanServerUrl(serverURL);
            this.DataroomCenterName = dataroomCenterName;
            this.DataroomName = dataroomName;
            this.RootFolderName = rootFolderName;
            this.Folders = CleanPath(folders);
            this.Name = name;
            this.DataroomID = dataroomID;
            this.ObjectID = objectID;
        }
        #endregion

        #region IServerWrappedObject Properties
        /// <summary>
        /// Gets or sets the dataroom id.
        /// </summary>
        /// <value>The dataroom id.</value>
        public int DataroomID { get; private set; }

        /// <summary>
        /// Gets the object id.
        /// </summary>
        /// <value>The object id.</value>
        public int ObjectID { get; private set; }

        /// <summary>
        /// Gets the name of the server.
        /// </summary>
        /// <value>The name of the server.</value>
        public string ServerUrl { get; private set; }

        /// <summary>
        /// Gets the name of the dataroom center name.
        /// </summary>
        /// <value>The name of the dataroom center name.</value>
        public string DataroomCenterName { get; private set; }

        /// <summary>
        /// Gets the name of the dataroom.
        /// </summary>
        /// <value>The name of the dataroom.</value>
        public string DataroomName { get; private set; }

        /// <summary>
        /// Gets the name of the root folder.
        /// </summary>
        /// <value>The name of the root folder.</value>
        public string RootFolderName { get; private set; }

        /// <summary>
        /// Gets the folders.
        /// </summary>
        /// <value>The folders.</value>
        public string Folders { get; private set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets the full path.
        /// </summary>
        /// <value>The full path.</value>
        public string FullPath
        {
            get
            {
                // Without a dataroom center there is no path, and only the server URL is returned.
                if (string.IsNullOrEmpty(DataroomCenterName))
                {
                    return ServerUrl;
                }

                var pathList = new List<string> { ServerUrl, DataroomCenterName };
                // DataroomName is added only along with a root folder.
                if (!string.IsNullOrEmpty(RootFolderName))
                {
                    pathList.Add(DataroomName);
                    pathList.Add(RootFolderName);
                }

                if (!string.IsNullOrEmpty(Folders))
                {
                    pathList.Add(Folders);
                }

                // Name is always appended even if empty, which can leave a trailing slash.
                pathList.Add(Name);

                return string.Join(FORWARD_SLASH, pathList);
            }
        }

        /// <summary>
        /// Gets the directory.
        /// </summary>
        /// <value>The directory.</value>
        public string Directory
        {
            get
            {
                if (string.IsNullOrEmpty(DataroomCenterName))
                {
                    return ServerUrl;
                }

                var pathList = new List<string> { ServerUrl, DataroomCenterName };
                if (!string.IsNullOrEmpty(RootFolderName))
                {
                    pathList.Add(DataroomName);
                    pathList.Add(RootFolderName);
                }

                if (!string.IsNullOrEmpty(Folders))
                {
                    pathList.Add(Folders);
                }

                string path = string.Join(FORWARD_SLASH, pathList);
                // Joining empty parts can leave "//"; collapsing repeats until none are left also
                // handles longer runs.
                while (path.Contains(FORWARD_SLASH + FORWARD_SLASH))
                {
                    path = path.Replace(FORWARD_SLASH + FORWARD_SLASH, FORWARD_SLASH);
                }

                // Removes at most one trailing slash, which is enough once runs have been
                // collapsed.
                if (path.EndsWith(FORWARD_SLASH))
                {
                    path = path.Substring(0, path.Length - 1);
                }

                return path;
            }
        }
        #endregion

        #region Private Methods
        internal static string CleanServerUrl(string serverUrl)
        {
            string tmp = null;

            if (!string.IsNullOrEmpty(serverUrl))
            {
                tmp = serverUrl.Replace("https://", string.Empty)
                    .Replace("http://", string.Empty)
                    .Replace(" / ", "/")
                    .Replace("/ ", "/")
                    .Replace(" /", "/")
                    .Trim(new char[] { '\\', '/' })
                    .Trim();

            }


            return tmp;
        }

        internal static string CleanPath(string path)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(path))
            {
                // Example: "\a\b/" becomes "a/b". Null or empty input returns an empty string,
                // never null.
                result = path.Trim(new char[] { '\\', '/' }).Replace(@"\", FORWARD_SLASH);
            }

            return result;
        }

        #endregion
    }
}
