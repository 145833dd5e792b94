/*
 * Collects host environment details for an Office add-in: product name and version from the host
 * assembly's file version resource, a Windows version string fixed at construction, and the Office
 * version and COM add-in collection supplied later through SetOfficeApplicationInfo. UserAgent
 * joins these values into one string. Until SetOfficeApplicationInfo runs, OfficeVersion is null
 * and GetStateComAddIns returns null. The two dictionaries are created empty in the constructor
 * and are shared by reference through their getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common;
using System.Collections;
using Microsoft.Office.Core;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Enums;

namespace Evdavex.Client.Office.Core
{
    public class ApplicationInfo : IApplicationInfo
    {
        /// <summary>
        /// Its Location is read again on every access to Version.
        /// </summary>
        private readonly Assembly _hostAssembly;
        private readonly string _windowsVersion;
        private readonly string _envNewLine;
        /// <summary>
        /// Null until SetOfficeApplicationInfo is called.
        /// </summary>
        private COMAddIns _comAddIns;
        private string _officeVersion;
        private Dictionary<string, IOfficeWrappedObject> _wrappedOfficeObjects;
        private Dictionary<string, IDownloadProperties> _downloadedProperties;
        private OneClientComponentType _oneClient;
        private string _defaultExtension;
        private string[] _allowedExtensions;

        public ApplicationInfo(Assembly assembly, OneClientComponentType addin, string defaultExtension, string[] allowedExtensions)
        {
            // Created empty here so callers can add entries without null checks; the private
            // setters mean the instances are never replaced afterwards.
            WrappedOfficeObjects = new Dictionary<string, IOfficeWrappedObject>();
            DownloadedProperties = new Dictionary<string, IDownloadProperties>();
            _envNewLine = Environment.NewLine;
            _hostAssembly = assembly;
            Application = addin;
            DefaultExtension = defaultExtension;
            AllowedExtensions = allowedExtensions;
            // The x64 or x86 suffix comes from Is64BitOperatingSystem, so it reports the bitness
            // of the OS, not of the running process.
            _windowsVersion = string.Format("{0} {1}", Environment.OSVersion, Environment.Is64BitOperatingSystem ? "x64" : "x86");
        }

        /// <summary>
        /// Call this after construction, before using OfficeVersion, UserAgent or
        /// GetStateComAddIns; calling it again overwrites both values.
        /// </summary>
        public void SetOfficeApplicationInfo(string officeVersion, COMAddIns comAddIns)
        {
            _comAddIns = comAddIns;
            _officeVersion = officeVersion;
        }

        /// <summary>
        /// Get the description and connection state of all installed COM add-ins of the host application
        /// </summary>        
        public IEnumerable<Tuple<string, bool>> GetStateComAddIns()
        {
            // Returns null, not an empty sequence, when SetOfficeApplicationInfo has not supplied
            // the collection.
            if (_comAddIns == null)
                return null;

            // Select is deferred, so the COM collection is enumerated, and Description and Connect
            // are read, each time the caller enumerates the result rather than once here.
            return _comAddIns.Cast<COMAddIn>().Select(e =>
                new Tuple<string, bool>(e.Description, e.Connect)
            );
        }

        private FileVersionInfo Version
        {
            // The version resource is read from disk on every access, so ApplicationVersion reads
            // it four times; exceptions are caught by the properties below.
            get { return FileVersionInfo.GetVersionInfo(_hostAssembly.Location); }
        }

        /// <summary>
        /// Application product name
        /// </summary>
        public string ApplicationName
        {
            get
            {
                try
                {
                    return Version.ProductName;
                }
                catch
                {
                    // Any failure reading the version resource yields an empty name instead of an
                    // exception.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Application version
        /// </summary>
        public string ApplicationVersion 
        {
            get 
            { 
                try
                {
                    return string.Format("{0}.{1}.{2}.{3}", Version.ProductMajorPart, Version.ProductMinorPart, Version.ProductBuildPart, Version.FilePrivatePart);
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Application display version
        /// </summary>
        public string ApplicationDisplayVersion
        {
            get
            {
                // A fixed literal that is not read from the assembly, so it does not track
                // ApplicationVersion.
                return "4.6.4";
            }
        }

        /// <summary>
        /// Office version
        /// </summary>
        public string OfficeVersion
        {
            get { return _officeVersion; }
        }

        /// <summary>
        /// Windows version
        /// </summary>
        public string WindowsVersion
        {
            get { return _windowsVersion; }
        }

        /// <summary>
        /// New line
        /// </summary>
        public string EnvironmentNewLine
        {
            get { return _envNewLine; }
        }

        /// <summary>
        /// Assembly
        /// </summary>
        public Assembly HostAssembly
        {
            get { return _hostAssembly; }
        }

        /// <summary>
        /// Useragent string
        /// </summary>
        public string UserAgent
        {
            get
            {
                return string.Format("{0} ({1}; Office {2}; {3})", ApplicationName, ApplicationVersion, _officeVersion, _windowsVersion);
            }
        }

        public Dictionary<string, IOfficeWrappedObject> WrappedOfficeObjects
        {
            get { return _wrappedOfficeObjects; }
            private set { _wrappedOfficeObjects = value; }
        }

        public Dictionary<string, IDownloadProperties> DownloadedProperties
        {
            get { return _downloadedProperties; }
            private set { _downloadedProperties = value; }
        }

        public OneClientComponentType Application
        {
            get { return _oneClient; }
            private set { _oneClient = value; }
        }

        public string DefaultExtension
        {
            get { return _defaultExtension; }
            private set { _defaultExtension = value; }
        }

        public string[] AllowedExtensions
        {
            get { return _allowedExtensions; }
            private set { _allowedExtensions = value; }
        }
    }
}
