using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using System;
using System.Collections.Generic;

namespace Evdavex.Client.Common
{
	public interface IApplicationInfo : IApplicationInfoBase
	{
		/// <summary>
		/// Keyed by string; the host decides what the key is, and this interface does not say.
		/// </summary>
		System.Collections.Generic.Dictionary<string, Evdavex.Client.Common.Office.IOfficeWrappedObject> WrappedOfficeObjects
		{
			get;
		}

		System.Collections.Generic.Dictionary<string, Evdavex.Client.Common.Service.FileTransfer.IDownloadProperties> DownloadedProperties
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common
{
	public interface IApplicationInfoBase
	{
		string ApplicationName
		{
			get;
		}

		string ApplicationVersion
		{
			get;
		}

		string ApplicationDisplayVersion
		{
			get;
		}

		string OfficeVersion
		{
			get;
		}

		string WindowsVersion
		{
			get;
		}

		string EnvironmentNewLine
		{
			get;
		}

		System.Reflection.Assembly HostAssembly
		{
			get;
		}

		string UserAgent
		{
			get;
		}

		OneClientComponentType Application
		{
			get;
		}

		string DefaultExtension
		{
			get;
		}

		string[] AllowedExtensions
		{
			get;
		}

		/// <summary>
		/// Each tuple pairs a COM add-in name with its state flag.
		/// </summary>
		System.Collections.Generic.IEnumerable<System.Tuple<string, bool>> GetStateComAddIns();
	}
}

namespace Evdavex.Client.Common.Accessibility
{
	public interface IScreenReaderControl
	{
		string AccessibleDescription
		{
			get;
			set;
		}

		string AccessibleName
		{
			get;
			set;
		}
	}

	public interface IAccessibilityService
	{
		void SetAccessibleName(Evdavex.Client.Common.Accessibility.ITextBox textbox, string description);

		void SetRequiredAccessibleName(Evdavex.Client.Common.Accessibility.ITextBox textbox, string description);

		void SetAccessibleName(Evdavex.Client.Common.Accessibility.IButton button, string description);

		void SetAccessibleName(Evdavex.Client.Common.Accessibility.IComboBox comboBox, string description);

		void SetAccessibleName(Evdavex.Client.Common.Accessibility.INumericUpDown numericUpDown, string description, string unit);
	}
}

namespace Evdavex.Client.Common.Accessibility
{
	public interface IGroupHeaderText : IScreenReaderControl
	{
		string Text
		{
			get;
			set;
		}
	}

	public interface IComboBox : IScreenReaderControl
	{
		string Text
		{
			get;
			set;
		}

		bool ItemsAreEditable
		{
			get;
		}
	}

	public interface INumericUpDown : IScreenReaderControl
	{
		decimal Value
		{
			get;
			set;
		}

		decimal Minimum
		{
			get;
			set;
		}

		decimal Maximum
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.AutoUpdater
{
	public interface IAutoUpdater
	{
		void Start(System.Reflection.Assembly executingAssembly, bool forceCheck);
	}
}

namespace Evdavex.Client.Common.Caching
{
	public interface ICache
	{
		void Add<T>(string key, T valueToStore);

		void Clear();

		/// <summary>
		/// Try-get pattern: returns false on a miss, and cachedObject is then not to be used.
		/// </summary>
		bool Get<T>(string key, out T cachedObject);
	}
}

namespace Evdavex.Client.Common.Commands
{
	public interface ICommandImage
	{
		Evdavex.Client.Common.Commands.Enums.CommandImageSize CommandImageSize
		{
			get;
		}

		System.Drawing.Image Active
		{
			get;
		}

		System.Drawing.Image Inactive
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common.Commands
{
	public interface IOfficeAddInCommand : System.ComponentModel.INotifyPropertyChanged
	{
		void Execute();

		bool CanExecute();

		System.Collections.Generic.IEnumerable<ICommandImage> Images
		{
			get;
			set;
		}

		string ToolTipKey
		{
			get;
			set;
		}

		string AccessibleName
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.Commands.Enums
{
	/// <summary>
	/// Member values equal the pixel edge length, so a value can be cast straight to an int size.
	/// </summary>
	public enum CommandImageSize
	{
		Pixel16 = 16,
		Pixel32 = 32,
		Pixel48 = 48
	}
}

namespace Evdavex.Client.Common.Constants
{
	public static class EvdavexProtocol
	{
		public const string ProtocolPrefix = "evdavex:";

		/// <summary>
		/// Registry paths under the policy hive for two office releases; the trailing protocol name
		/// must match ProtocolPrefix exactly or the host will not treat links with this prefix as
		/// trusted.
		/// </summary>
		public const string RegKeyTrustedProtocolsOffice2007 = "Software\\Policies\\Microsoft\\Office\\12.0\\Common\\Security\\Trusted Protocols\\All Applications\\evdavex:";

		public const string RegKeyTrustedProtocolsOffice2010 = "Software\\Policies\\Microsoft\\Office\\14.0\\Common\\Security\\Trusted Protocols\\All Applications\\evdavex:";
	}
}

namespace Evdavex.Client.Common.Constants
{
	public static class Calender
	{
		/// <summary>
		/// 24 hours times 60 minutes gives 1440.
		/// </summary>
		public const int MinutesOnDay = 1440;

		/// <summary>
		/// Five working days of 24 hours each: 5 × 1440 = 7200, not a seven-day week.
		/// </summary>
		public const int MinutesOnWorkWeek = 7200;
	}
}

namespace Evdavex.Client.Common.Constants
{
	/// <summary>
	/// Tokens replaced in mail body templates; a template must contain the exact braced text, as
	/// matching is literal.
	/// </summary>
	public static class EmailBodyPlaceholder
	{
		public const string DataroomLogo = "{DATAROOM_LOGO_URL}";

		public const string DataroomName = "{DATAROOM_NAME}";

		public const string LinkExpiry = "{LINK_EXPIRY}";

		public const string ItemName = "{ITEM_NAME}";

		public const string MailName = "{MAIL_NAME}";

		public const string MailUrl = "{MAIL_URL}";

		public const string ServerUrl = "{SERVER_URL}";

		public const string ToRecipients = "{TO_RECIPIENTS}";

		public const string CcRecipients = "{CC_RECIPIENTS}";

		public const string EscapedMailName = "{ESCAPED_MAIL_NAME}";

		public const string ItemUrl = "{ITEM_URL}";

		public const string Sender = "{SENDER}";

		public const string User = "{USER}";
	}
}

namespace Evdavex.Client.Common.Constants
{
	/// <summary>
	/// Names of custom document and item properties written into office files and mail items; they
	/// persist inside saved files, so changing a string hides existing marks.
	/// </summary>
	public static class Office
	{
		public const string AlreadyDoneAttachmentWarning = "EvdavexAlreadyDoneAttachmentWarning";

		public const string EvdavexCheckedOut = "EvdavexCheckedOut";

		public const string EvdavexDataroomID = "EvdavexDataroomID";

		public const string EvdavexDataroomLogoURL = "EvdavexDataroomLogoURL";

		public const string EvdavexDataroomName = "EvdavexDataroomName";

		public const string EvdavexDelete = "EvdavexDelete";

		public const string EvdavexDownloaded = "EvdavexDownloaded";

		public const string EvdavexExternalLink = "EvdavexExternalLink";

		public const string EvdavexFolderId = "EvdavexFolderId";

		public const string EvdavexID = "EvdavexID";

		public const string EvdavexUserID = "EvdavexUserID";

		public const string EvdavexPermissionRequest = "EvdavexPermissionRequest";

		public const string EvdavexPermissions = "EvdavexPermissions";

		public const string EvdavexPermissionGranted = "EvdavexPermissionGranted";

		public const string EvdavexMailParameters = "EvdavexMailParameters";

		public const string EvdavexMailRecipients = "EvdavexMailRecipients";

		public const string EvdavexObjectIDs = "EvdavexObjectIDs";

		public const string EvdavexReferencedItems = "EvdavexReferencedItems";

		public const string EvdavexRef = "EvdavexRef";

		public const string EvdavexServer = "EvdavexServer";

		public const string EvdavexTag = "EvdavexTag";

		public const string EvdavexVersion = "EvdavexVersion";

		public const string EvdavexPermissionsRequested = "EvdavexPermissionsRequested";
	}
}

namespace Evdavex.Client.Common.Constants
{
	/// <summary>
	/// Name of the built-in document property as the office object model exposes it; this is the
	/// host's own name, not one chosen here.
	/// </summary>
	public static class OfficeBuiltin
	{
		public const string LastSaveTime = "Last save time";
	}
}

namespace Evdavex.Client.Common.Constants
{
	public static class Permissions
	{
		/// <summary>
		/// Raw bit masks over PermissionBits; ModifyPermissions (0x1100060) includes the read bit
		/// 0x100000, so any holder of modify rights also passes a read check done with a bitwise
		/// AND.
		/// </summary>
		public const SydaRel.EvdavexServices.PermissionBits ReadPermissions = (SydaRel.EvdavexServices.PermissionBits)0x100000;

		public const SydaRel.EvdavexServices.PermissionBits ModifyPermissions = (SydaRel.EvdavexServices.PermissionBits)0x1100060;
	}
}

namespace Evdavex.Client.Common.Constants
{
	/// <summary>
	/// Tokens substituted into the HelpUrlPattern setting to build the help link.
	/// </summary>
	public static class Placeholder
	{
		public const string HelpUrlPlaceholderProductname = "{ProductName}";

		public const string HelpUrlPlaceholderProductversion = "{ProductVersion}";

		public const string HelpUrlPlaceholderLanguageKey2Letter = "{LanguageKey2Letter}";
	}
}

namespace Evdavex.Client.Common.Constants
{
	public static class RegistryKeys
	{
		public const string RegKeySoftwareProduct = "SOFTWARE\\Evdavex\\Office Add-In";

		public const string RegStringPathTypeDatabase = "PathTypeDatabase";

		public const string RegStringEncryptionScope = "EncryptionScope";
	}
}

namespace Evdavex.Client.Common.Constants
{
	/// <summary>
	/// XML namespaces for local service contracts and stored data; serialized data is bound to
	/// these exact strings, so a change makes old data unreadable.
	/// </summary>
	public static class ServiceNamespace
	{
		internal const string LocalServices = "http://evdavex.com/client/2013/localservices";

		internal const string LocalData = "http://evdavex.com/client/2013/localdata";
	}
}

namespace Evdavex.Client.Common.Constants
{
	public static class SettingsKey
	{
		/// <summary>
		/// The persisted key text differs from the constant name; renaming the string would lose
		/// settings already stored, so change only the C# name if needed.
		/// </summary>
		public const string CurrentLanguage = "DefaultLanguage";

		public const string HelpUrlPattern = "HelpUrlPattern";

		/// <summary>
		/// Stored key text is "UseProxy"; existing settings files depend on it.
		/// </summary>
		public const string UseWebProxy = "UseProxy";

		public const string UseDefaultWebProxy = "UseDefaultProxy";

		public const string WebProxyMode = "WebProxyMode";

		public const string WebProxyAddress = "WebProxyAddress";

		public const string WebProxyPort = "WebProxyPort";

		public const string WebProxyWithAuthentication = "UseWebProxyCredentials";

		public const string WebProxyUsername = "WebProxyUsername";

		public const string WebProxyUserpassword = "WebProxyUserpassword";

		public const string DefaultServer = "DefaultServer";

		public const string DefaultServerMode = "DefaultServerMode";

		public const string KnownServers = "KnownServers";

		public const string AuthenticationWithSamlEnabled = "SAMLAuthenticationEnabled";

		public const string AuthenticationWithCertificateEnabled = "CertificateAuthenticationEnabled";

		public const string Debug = "Debug";

		public const string DebugEmail = "DebugEmail";

		public const string LoggingLevel = "LoggingLevel";

		public const string AlwaysShowInsertLinkPane = "AlwaysShowInsertLinkPane";

		public const string LastUpdateCheck = "LastUpdateCheck";

		public const string APITimeout = "APITimeout";

		public const string CheckCRC = "CheckCRC";

		public const string AutomaticLinkType = "AutomaticLinkType";

		public const string ImproveSimpleMAPI = "ImproveSimpleMAPI";

		public const string CheckDataroomMailEncryptionSetting = "CheckDataroomMailEncryptionSetting";

		public const string AskForServerCredentials = "AskForServerCredentials";

		public const string EmbeddedPropertiesEnabled = "EmbeddedPropertiesEnabled";

		public const string ExternalLinkValidDays = "ExternalLinkValidDays";

		public const string MaxRecentItems = "MaxRecentItems";

		public const string MaximumRunningTransfers = "MaximumRunningTransfers";

		public const string PersistentCacheDuration = "PersistentCacheDuration";

		public const string ReminderDateDays = "ReminderDateDays";

		public const string Md5HashFromDefaultSettingsFile = "Md5HashFromDefaultSettingsFile";

		public const string TasksEnabled = "TasksEnabled";

		public const string UpdateURL = "UpdateURL";

		public const string CacheDuration = "CacheDuration";

		public const string CacheEnabled = "CacheEnabled";

		public const string SetReminder = "SetReminder";

		public const string ShowRecipients = "ShowRecipients";

		public const string AttachmentStripperDefaultStoreInDataroom = "AttachmentStripperDefaultStoreInDataroom";

		public const string StartExplorerPaneOpen = "StartExplorerPaneOpen";

		public const string StartInspectorPaneOpen = "StartInspectorPaneOpen";

		public const string HasShownInspectorPane = "HasShownInspectorPane";

		public const string HasDoneProtocolCheck = "HasDoneProtocolCheck";

		public const string StorePaneLocation = "StorePaneLocation";

		/// <summary>
		/// The misspelled key text is what has been persisted; correcting it would drop saved pane
		/// sizes.
		/// </summary>
		public const string OulookTaskPaneWidth = "OulookTaskPaneWidth";

		public const string OulookStorePaneWidth = "OulookStorePaneWidth";

		public const string OulookStorePaneHeight = "OulookStorePaneHeight";

		/// <summary>
		/// The stored key name is "guid" and differs from the constant's name; changing the string
		/// orphans values already written under it.
		/// </summary>
		public const string Entropy = "guid";

		public const string ProtectMessageServerUrl = "ProtectMessageServerUrl";

		public const string ProtectMessageDataroomId = "ProtectMessageDataroomId";

		public const string ProtectMessageDataroomName = "ProtectMessageDataroomName";

		public const string SaveToLocation = "SaveToLocation";

		public const string SaveToLocationSetting = "SaveToLocationSetting";

		public const string CollabSyncWindowSize = "CollabSyncWindowSize";

		public const string CollabSyncPeriod = "CollabSyncPeriod";

		public const string CollabGetEvents = "CollabGetEvents";

		public const string CollabGetOnlyMyEvents = "CollabGetOnlyMyEvents";

		public const string CollabGetTasks = "CollabGetTasks";

		public const string CollabGetOnlyMyTasks = "CollabGetOnlyMyTasks";

		public const string SyncCollabOnlyVisitedDataroom = "SyncCollabOnlyVisitedDataroom";

		public const string StripOnSend = "StripOnSend";

		public const string StripOnAdd = "StripOnAdd";

		/// <summary>
		/// The stored key is the short form "StripOnSendFromWEP", not the constant name.
		/// </summary>
		public const string StripOnSendFromExcelWordOrPowerpoint = "StripOnSendFromWEP";

		public const string AutoUploadEnabled = "AutoUploadEnabled";

		public const string EnableAutoUpdate = "EnableAutoUpdate";

		public const string AutoUpdateDays = "AutoUpdateDays";

		/// <summary>
		/// Holds the same key text as AttachmentStripperDefaultStoreInDataroom, so both constants
		/// read and write one stored value.
		/// </summary>
		public const string AttachmentStripperDefaultStoreInDataroomSetting = "AttachmentStripperDefaultStoreInDataroom";

		public const string CustomTaskPaneDefaultWidth = "CustomTaskPaneDefaultWidth";

		public const string CustomTaskPaneDefaultHeight = "CustomTaskPaneDefaultHeight";
	}
}

namespace Evdavex.Client.Common.Constants
{
	public static class Web
	{
		/// <summary>
		/// Relative path with an open query value; the caller appends it to a server base address
		/// and then appends the numeric dataroom id, e.g. base +
		/// "newdr/drcontent.aspx?intDataroomID=" + 42.
		/// </summary>
		public const string DataroomURL = "newdr/drcontent.aspx?intDataroomID=";

		/// <summary>
		/// Same pattern as DataroomURL, but the numeric object id is appended instead.
		/// </summary>
		public const string ObjectURL = "newdr/drcontent.aspx?intObjectID=";
	}
}

namespace Evdavex.Client.Common.Controls
{
	public interface IActionPaneControl
	{
		void RefreshBrowser(Evdavex.Client.Common.DataContainer.IRecent lastLocation);
	}
}

namespace Evdavex.Client.Common.Controls
{
	public interface ISupportLocalization
	{
		void LocalizeAndSetAccessible();
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IContentDataServer
	{
		System.DateTime Created
		{
			get;
			set;
		}

		/// <summary>
		/// Null means no stored credential is linked to this server.
		/// </summary>
		System.Nullable<System.Guid> CredentialId
		{
			get;
			set;
		}

		int ServerId
		{
			get;
			set;
		}

		string DoxServerAddress
		{
			get;
			set;
		}

		string EvdavexDataroomServerAddress
		{
			get;
			set;
		}

		string PushServerAddress
		{
			get;
			set;
		}

		string ServerName
		{
			get;
			set;
		}

		bool AssociationsInitialized
		{
			get;
			set;
		}

		/// <summary>
		/// Read-only, combining the separate address properties above into one value.
		/// </summary>
		string ServerUrls
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IDataroom
	{
		int ID
		{
			get;
		}

		System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> Properties
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IDataroomAssociation
	{
		int DataroomId
		{
			get;
		}

		string DataroomName
		{
			get;
		}

		string ServerName
		{
			get;
		}

		bool SyncEnabled
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IDownloadTag
	{
		bool CanDownload
		{
			get;
		}

		bool DownloadBrainmark
		{
			get;
		}

		bool DownloadOriginal
		{
			get;
		}

		int ExpireDays
		{
			get;
		}

		SydaRel.EvdavexServices.SendLinkType MinimumLinkSecurity
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IItemTag
	{
		SydaRel.EvdavexServices.Dataroom Dataroom
		{
			get;
			set;
		}

		IDownloadTag DownloadTag
		{
			get;
			set;
		}

		SydaRel.EvdavexServices.SecurityGroup Group
		{
			get;
			set;
		}

		string[] GroupEmailAddresses
		{
			get;
			set;
		}

		bool IsDataroom
		{
			get;
		}

		bool IsError
		{
			get;
		}

		bool IsGroup
		{
			get;
		}

		bool IsLoading
		{
			get;
		}

		bool IsRecent
		{
			get;
		}

		bool IsServer
		{
			get;
			set;
		}

		bool IsServerListing
		{
			get;
		}

		bool IsUser
		{
			get;
		}

		SydaRel.EvdavexServices.ItemType ItemType
		{
			get;
			set;
		}

		string Name
		{
			get;
		}

		int ObjectID
		{
			get;
		}

		IItemTag ParentTag
		{
			get;
			set;
		}

		string Path
		{
			get;
		}

		IRecent WrappedObject
		{
			get;
		}

		Evdavex.Client.Common.Service.IServer Server
		{
			get;
		}

		SydaRel.EvdavexServices.TreeItem TreeItem
		{
			get;
			set;
		}

		SydaRel.EvdavexServices.User User
		{
			get;
			set;
		}

		bool IsTreeSync
		{
			get;
			set;
		}

		bool Loaded
		{
			get;
			set;
		}

		IRecent GetRecentFolderRepresentation(IApplicationInfo applicationInfo);
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IKnownServer
	{
		string UrlWithProtocol
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IProtectMessageDataroom
	{
		string ServerUrl
		{
			get;
			set;
		}

		int DataroomId
		{
			get;
			set;
		}

		string DataroomName
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IRecent : IServerWrappedObject
	{
		OneClientComponentType AddIn
		{
			get;
			set;
		}

		RecentObjectType Type
		{
			get;
			set;
		}

		System.Nullable<System.DateTime> LastRecentTime
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface ISaveOptions
	{
		string Name
		{
			get;
		}

		SaveAs SaveAs
		{
			get;
		}

		bool SaveToStoredLocation
		{
			get;
		}

		bool SendAfterSave
		{
			get;
		}

		bool ForceSaveDialog
		{
			get;
		}

		IItemTag Tag
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface ISentItem
	{
		int ItemId
		{
			get;
		}

		string Path
		{
			get;
		}

		System.DateTime Sent
		{
			get;
			set;
		}

		string ServerUrl
		{
			get;
		}

		int VersionId
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IServerConfig
	{
		string URL
		{
			get;
		}

		string UrlWithoutProtocol
		{
			get;
		}

		bool ConnectionFailed
		{
			get;
			set;
		}

		LoginMethods Mode
		{
			get;
		}

		bool EnableCertificatePinning
		{
			get;
		}

		// UsernamePassword
		string Username
		{
			get;
		}

		/// <summary>
		/// Kept as SecureString so the password is not held as a plain managed string.
		/// </summary>
		System.Security.SecureString Password
		{
			get;
		}

		bool RememberPassword
		{
			get;
		}

		// Certificate
		System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate
		{
			get;
		}

		string CertificateIssuer
		{
			get;
			set;
		}

		string CertificateSubject
		{
			get;
			set;
		}

		string CertificateSerialNumber
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IServerWrappedObject
	{
		int DataroomID
		{
			get;
		}

		int ObjectID
		{
			get;
		}

		string ServerUrl
		{
			get;
		}

		string DataroomCenterName
		{
			get;
		}

		string DataroomName
		{
			get;
		}

		string RootFolderName
		{
			get;
		}

		string Folders
		{
			get;
		}

		string Name
		{
			get;
			set;
		}

		string FullPath
		{
			get;
		}

		string Directory
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface ISettingKeyValuePair
	{
		string Key
		{
			get;
			set;
		}

		string Value
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.DataContainer
{
	public interface IVisitedDataroom
	{
		int DataroomID
		{
			get;
		}

		string ServerURL
		{
			get;
		}

		bool TaskFeatureNotSupported
		{
			get;
			set;
		}

		bool CalenderEventsFeatureNotSupported
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.DataStorage
{
	public interface IStorageService : System.IDisposable
	{
		/// <summary>
		/// A null encryption scope selects the default scope of the implementation; reads must use
		/// the same scope as the write that stored the data.
		/// </summary>
		void Save<TModel>(TModel model, Evdavex.Client.Tools.Encryption.IEncryptionScopeSimple encryptionScope = null) where TModel : class, Evdavex.DataStorage.IStorageObject, new();

		System.Collections.Generic.IEnumerable<TModel> Open<TModel>(Evdavex.Client.Tools.Encryption.IEncryptionScopeSimple encryptionScope = null) where TModel : class, Evdavex.DataStorage.IStorageObject, new();

		/// <summary>
		/// Looks up a single stored object by its string id, under the same scope rules as Save.
		/// </summary>
		TModel Open<TModel>(string id, Evdavex.Client.Tools.Encryption.IEncryptionScopeSimple encryptionScope = null) where TModel : class, Evdavex.DataStorage.IStorageObject, new();

		void Delete<TModel>(TModel model, Evdavex.Client.Tools.Encryption.IEncryptionScopeSimple encryptionScope = null) where TModel : class, Evdavex.DataStorage.IStorageObject, new();
	}
}

namespace Evdavex.Client.Common.DataStorage.ValueConverter
{
	public interface IXElementConverterGeneric<T>
	{
		System.Xml.Linq.XElement ToXElement(T obj);

		/// <summary>
		/// Returns false when the element cannot be turned into T; obj is then not usable and
		/// callers must check the result first.
		/// </summary>
		bool FromXElement(System.Xml.Linq.XElement xml, string ns, out T obj);
	}
}

namespace Evdavex.Client.Common.DataStorage.ValueConverter
{
	/// <summary>
	/// One converter covers every stored-data shape; adding a new stored type means adding another
	/// generic interface here and its implementation.
	/// </summary>
	public interface IXElementConverter : IXElementConverterGeneric<ISettingKeyValuePair>, IXElementConverterGeneric<IDataroomAssociation>, IXElementConverterGeneric<IKnownServer>, IXElementConverterGeneric<IRecent>, IXElementConverterGeneric<IProtectMessageDataroom>, IXElementConverterGeneric<ISentItem>, IXElementConverterGeneric<IServerConfig>, IXElementConverterGeneric<IVisitedDataroom>
	{
		System.Xml.Linq.XElement ToXElementGeneric<T>(T obj) where T : class, Evdavex.DataStorage.IStorageObject;

		/// <summary>
		/// The id is passed separately because it is supplied alongside the element rather than
		/// read from it.
		/// </summary>
		T FromXElementGeneric<T>(System.Xml.Linq.XElement xml, string ns, string id) where T : class, Evdavex.DataStorage.IStorageObject;
	}
}

namespace Evdavex.Client.Common.Delegates
{
	public static class Delegates
	{
		public delegate void InvalidateControlDelegate(string controlID);

		public delegate void ShowOptionsDialogDelegate(bool showServersByDefault);
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum AddInPaneType
	{
		None,
		Properties,
		Open,
		Save,
		CreateTask,
		ProgressStatus,
		Outlook,
		NoTaskPane = None,
		Openfrom = Open,
		Saveto = Save,
		Create = CreateTask,
		Tasks = CreateTask,
		Status = ProgressStatus,
		Progress = ProgressStatus
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum AttachDecision
	{
		Attach,
		StoreInDataroom,
		Cancel,
		No = Attach,
		SendEmailOnly = Cancel,
		Yes = StoreInDataroom,
		Other = StoreInDataroom,
		Abort = Cancel
	}
}

// Twin of ServerOperations.Enums.AuthenticationPrompt, the one the callers use; left out of the build.
#if AUTHENTICATIONPROMPT_TWIN
namespace Evdavex.Client.Common.Enums
{
	public enum AuthenticationPrompt
	{
		All,
		None
	}
}
#endif

namespace Evdavex.Client.Common.Enums
{
	public enum DataroomBrowserViewMode
	{
		Full,
		DataroomDocumentFolders,
		DataroomDocuments,
		Normal = Full,
		Open = Full,
		ReadOnly = Full,
		WithServer = Full,
		DocumentCollections = DataroomDocumentFolders,
		Documents = DataroomDocuments
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum DataroomTreeViewMode
	{
		Full,
		DataroomFolders,
		DataroomDocuments,
		Archive = DataroomFolders,
		FileBrowser = DataroomDocuments,
		ItemsOnly = DataroomDocuments
	}
}

namespace Evdavex.Client.Common.Enums
{
	/// <summary>
	/// Numbering starts at 1, so a default(DownloadSaveToLocation) of 0 matches no named member and
	/// can be told apart from a real choice.
	/// </summary>
	public enum DownloadSaveToLocation
	{
		AskForLocation = 1,
		Temp,
		Setting,
		EvdavexFolder
	}
}

namespace Evdavex.Client.Common.Enums
{
	/// <summary>
	/// Numbering starts at 1, so zero stays free as "no mode" when the value is parsed or passed
	/// from outside.
	/// </summary>
	public enum HelperMode
	{
		Download = 1,
		Upload,
		TotpLogin,
		PermissionRequest,
		PermissionsRequest = PermissionRequest,
		Otp = TotpLogin
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum ItemTagType
	{
		Object,
		Dataroom,
		Server,
		Error,
		Recent,
		Loading,
		Group,
		User,
		ServerListing,
		NoServersConfigured,
		Item = Object,
		NotAccessible = Error,
		NavigateUp = ServerListing,
		FolderListing = ServerListing,
		NoServers = NoServersConfigured
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum LinkFormat
	{
		None,
		Brainmark,
		Original,
		Edit
	}
}

namespace Evdavex.Client.Common.Enums
{
	/// <summary>
	/// Values at or below zero belong to shared or back-end subsystems, while the positive values
	/// line up with the office hosts in the same order as OneClientComponentType (Outlook 1 through
	/// Powerpoint 4); keep both enums in step when adding a host.
	/// </summary>
	public enum LoggingSubsystem
	{
		Trace = -100,
		Prometheus = -23,
		Dox = -22,
		BDRS = -21,
		CodeArchitecture = -2,
		Common = -1,
		None = 0,
		Outlook = 1,
		Excel = 2,
		Word = 3,
		Powerpoint = 4
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum LoginMethods
	{
		None,
		UsernamePassword,
		Certificate,
		Saml
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum MetadataType
	{
		Server,
		DataRoom,
		Folder,
		Document
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum NotificationType
	{
		None,
		Complete
	}
}

namespace Evdavex.Client.Common.Enums
{
	/// <summary>
	/// Any is 0, so a default value means "no specific host"; ProtocolHandler stands for the link
	/// handler, not an office program.
	/// </summary>
	public enum OneClientComponentType
	{
		Any,
		Outlook,
		Excel,
		Word,
		Powerpoint,
		ProtocolHandler
	}
}

namespace Evdavex.Client.Common.Enums
{
	/// <summary>
	/// NotDefined is 0 so an unset setting is distinct from an explicit choice of no proxy.
	/// </summary>
	public enum ProxyMode
	{
		NotDefined,
		None,
		System,
		Manual
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum RecentObjectType
	{
		Any,
		Folder,
		Document
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum RecentTextType
	{
		Name,
		ToolTip,
		Displayname = Name,
		Tooltip = ToolTip
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum SaveAs
	{
		AsIs,
		PDF,
		LocalDrive
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum ScheduledTaskType
	{
		Once,
		Recurring
	}
}

namespace Evdavex.Client.Common.Enums
{
	/// <summary>
	/// Link types use even numbers with gaps, so these values are compared or stored as numbers;
	/// new types should take unused values and never renumber existing ones.
	/// </summary>
	public enum SendOptionsLinkType
	{
		Unknown,
		ExternalsAnonymous = 2,
		Externals = 4,
		OneTimeSDV = 6,
		ExternalsWithPIN = 8,
		DRMembers = 10
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum ServerUpdateType
	{
		Add,
		Edit,
		Remove,
		Added = Add,
		Edited = Edit,
		Removed = Remove
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum ServiceDialogResult
	{
		OK,
		Cancel
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum SettingsMigratorState
	{
		NoMigrationNeeded,
		MigrationSuccessful,
		MigrationFailed,
		NoMigrationPossible,
		NOP = NoMigrationNeeded,
		Success = MigrationSuccessful,
		Failure = MigrationFailed,
		NotApplicable = NoMigrationPossible
	}
}

namespace Evdavex.Client.Common.Enums
{
	/// <summary>
	/// Numeric gaps leave room for levels in between; a setting shown at a level is presumably
	/// visible when the current level is at least that value, so Full (9999) sits above every other
	/// level.
	/// </summary>
	public enum SettingsVisibilityLevel
	{
		Normal = 0,
		Advanced = 500,
		Full = 9999,
		User = Normal
	}
}

namespace Evdavex.Client.Common.Enums
{
	/// <summary>
	/// Members match ItemTagType one for one; keep both lists in the same order if the values are
	/// cast between them.
	/// </summary>
	public enum TagType
	{
		Object,
		Dataroom,
		Server,
		Error,
		Recent,
		Loading,
		Group,
		User,
		ServerListing,
		NoServersConfigured
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum TransferStatus
	{
		Pending,
		Running,
		Failed,
		Complete,
		Wait = Pending,
		Queued = Pending,
		Started = Running,
		InProgress = Running,
		Error = Failed,
		Completed = Complete,
		Finished = Complete,
		Succeed = Complete,
		Success = Complete,
		Active = Complete
	}
}

namespace Evdavex.Client.Common.Enums
{
	public enum TransferUploadMode
	{
		New,
		Existing,
		Discover,
		FileUpload = New,
		Extended = New,
		FileUploadNewVersion = Existing,
		Overwrite = Existing
	}
}

namespace Evdavex.Client.Common.Forms
{
	public interface IAddDataroomMemberDialog : System.IDisposable
	{
		bool ShowDialog(Evdavex.Client.Common.Service.IServer server, SydaRel.EvdavexServices.Dataroom dataroom);
	}
}

namespace Evdavex.Client.Common.Forms.ReturnValues
{
	public enum NewVersionOptionsReturnValue
	{
		GetLatestFromServer,
		SaveLocalToServer,
		Nothing,
		GetLatest = GetLatestFromServer,
		OpenServerVersion = GetLatestFromServer,
		SaveLocal = SaveLocalToServer,
		DoNothing = Nothing,
		OpenServerVersionDontAskMeAgain = Nothing
	}
}

namespace Evdavex.Client.Common.Forms
{
	public interface INewVersionOptionsDialog : System.IDisposable
	{
		Evdavex.Client.Common.Forms.ReturnValues.NewVersionOptionsReturnValue ShowDialog(System.Windows.Forms.IWin32Window parentWindow);
	}
}

namespace Evdavex.Client.Common.Forms
{
	public interface IValidatePinUI : Evdavex.Client.Common.UI.IUIService, System.IDisposable
	{
		string Receiver
		{
			get;
			set;
		}

		Evdavex.Client.Common.Service.IServer Server
		{
			get;
			set;
		}

		int DataroomId
		{
			get;
			set;
		}

		/// <summary>
		/// Read-only; the value comes from user input in the dialog.
		/// </summary>
		string PIN
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common.Forms
{
	public interface IWinForms : System.IDisposable
	{
		System.Windows.Forms.DialogResult ShowDialog();
	}
}

namespace Evdavex.Client.Common.Forms
{
	public interface IDocumentLockedDialog : System.IDisposable
	{
		bool ShowDialog(System.Windows.Forms.IWin32Window parentWindow, string lockedUser);
	}
}

namespace Evdavex.Client.Common.Forms
{
	public interface IGetCredentialsDialog : IWinForms, System.IDisposable
	{
		string Description
		{
			set;
		}

		string Username
		{
			get;
		}

		System.Security.SecureString Password
		{
			get;
		}

		string Title
		{
			set;
		}
	}
}

namespace Evdavex.Client.Common.Forms
{
	public interface ICheckInDialog : System.IDisposable
	{
		Evdavex.Client.Common.Forms.ReturnValues.CheckInDialogReturnValue ShowDialog(System.Windows.Forms.IWin32Window parentWindow);
	}
}

namespace Evdavex.Client.Common.Forms
{
	public interface IOptionsForm : IWinForms, System.IDisposable
	{
		event System.Action CollabSyncStart;

		bool ShowServersByDefault
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.Forms
{
	public interface IRenameItemDialog : System.IDisposable
	{
		Evdavex.Client.Common.Forms.ReturnValues.RenameItemDialogReturnValue ShowDialog(System.Windows.Forms.IWin32Window parentWindow, string name, SydaRel.EvdavexServices.ItemType itemType);
	}
}

namespace Evdavex.Client.Common.Forms
{
	public interface IServerUI : Evdavex.Client.Common.UI.IUIService, System.IDisposable
	{
		bool AttemptConnection
		{
			get;
			set;
		}

		bool ShowConnectionWarning
		{
			get;
			set;
		}

		Evdavex.Client.Common.DataContainer.IServerConfig Config
		{
			get;
			set;
		}

		SydaRel.ServiceConnection Connection
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common.LocalServices
{
	public static class Delegates
	{
		public delegate string Translate(string key);
	}
}

namespace Evdavex.Client.Common.LocalServices
{
	public interface IDataroomFile
	{
		System.Guid Id
		{
			get;
			set;
		}

		int ItemId
		{
			get;
			set;
		}

		System.Uri EvdavexDataroomServerAddress
		{
			get;
			set;
		}

		System.Uri DoxServerAddress
		{
			get;
			set;
		}

		int DataroomId
		{
			get;
			set;
		}

		bool IsNotLocalAvailable
		{
			get;
			set;
		}

		bool IsSynced
		{
			get;
			set;
		}

		bool IsConflict
		{
			get;
			set;
		}
	}
}

namespace Evdavex.Client.Common.LocalServices
{
	public interface IDataroomItemSendOptions
	{
		System.Guid Id
		{
			get;
		}

		System.DateTime RequestTime
		{
			get;
		}

		int ItemId
		{
			get;
		}

		Evdavex.Client.Common.Enums.MetadataType ItemType
		{
			get;
		}

		string Name
		{
			get;
		}

		bool DownloadBrainmark
		{
			get;
		}

		bool DownloadOriginal
		{
			get;
		}

		bool AllowEdit
		{
			get;
		}

		int ExpireDays
		{
			get;
		}

		Evdavex.Client.Common.Enums.SendOptionsLinkType MinimumLinkSecurity
		{
			get;
		}

		bool DataroomExpectAnEncryptOutgoingEmail
		{
			get;
		}

		int DataRoomId
		{
			get;
		}

		string DataRoomName
		{
			get;
		}

		string DoxServerAddress
		{
			get;
		}

		string EvdavexDataroomServerAddress
		{
			get;
		}
	}
}

namespace Evdavex.Client.Common.LocalServices
{
	public interface IDownloadItemResponse
	{
		System.IO.Stream ContentStream
		{
			get;
			set;
		}

		/// <summary>
		/// Size in bytes, kept apart from the stream because a stream may not report its own
		/// length.
		/// </summary>
		long Size
		{
			get;
			set;
		}
	}
}
