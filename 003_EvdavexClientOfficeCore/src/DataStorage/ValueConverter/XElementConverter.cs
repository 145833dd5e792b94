/*
 * Converts the client's stored objects to and from LINQ to XML elements. For each supported
 * interface there is one overload that writes it and one that reads it back. ToXElementGeneric and
 * FromXElementGeneric pick the matching overload by type, and the generic reader also stamps the
 * storage id on the result. Writers put each property into an attribute of one named element.
 * Readers fetch those attributes by name in a caller-given namespace and parse numbers with the
 * invariant culture. Timestamps are stored as UTC text in a fixed pattern and read back as local
 * time. Server passwords are encrypted on write and decrypted on read, and the optional logger is
 * used only while decrypting.
 */
namespace Evdavex.Client.Office.Core.DataStorage.ValueConverter
{
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.DataStorage.ValueConverter;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Office.Core.BL;
using Evdavex.Client.Office.Core.DataContainer;
using Evdavex.Client.Office.Core.Encryption;
using Evdavex.DataStorage;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Xml.Linq;

    /// <summary>
    /// XML element represenation.
    /// </summary>
    public class XElementConverter : IXElementConverter,
        IXElementConverterGeneric<ISettingKeyValuePair>,
        IXElementConverterGeneric<IDataroomAssociation>,
        IXElementConverterGeneric<IKnownServer>,
        IXElementConverterGeneric<IRecent>,
        IXElementConverterGeneric<IProtectMessageDataroom>,
        IXElementConverterGeneric<ISentItem>,
        IXElementConverterGeneric<IServerConfig>,
        IXElementConverterGeneric<IVisitedDataroom>
    {
        /// <summary>
        /// Optional sink for diagnostic messages; it may be null, so every use is guarded by a null
        /// check.
        /// </summary>
        private readonly Action<string> logger;

        /// <summary>
        /// Initializes a new instance of the XElementConverter class.
        /// </summary>
        /// <param name="funcLogger">function to log</param>
        public XElementConverter(Action<string> funcLogger)
        {
            logger = funcLogger;
        }

        #region XML Names
        /// <summary>
        /// Attribute and element names that make up the stored XML layout; renaming any of them
        /// makes previously written data unreadable by the matching reader.
        /// </summary>
        private const string XMLAttrLastUsed = "UsedUTC";
        private const string XMLAttrServerUrl = "ServerUrl";
        private const string XMLAttrDataroomId = "DataroomID";
        private const string XMLAttrDataroomName = "DataroomName";
        private const string XMLAttrDataroomCenterName = "DataroomCenterName";
        private const string XMLAttrRootFolderName = "RootFolderName";
        private const string XMLAttrFolders = "Folders";

        private const string XMLAttrEnabled = "SyncEnabled";
        private const string XMLElementSent = "Sent";
        private const string XMLAttrPath = "Path";
        private const string XMLAttrItemId = "ItemId";
        private const string XMLAttrName = "Name";
        private const string XMLAttrAddIn = "Application";
        private const string XMLAttrType = "Type";
        private const string XMLAttrVersionId = "VersionId";
        private const string XMLAttrKey = "Key";
        private const string XMLAttrValue = "Value";
        private const string XMLAttrLoginMethod = "LoginMode";
        private const string XMLAttrUseCertificatePinning = "UseCertificatePinning";
        private const string XMLAttrConnectionFailed = "ConnectionFailed";
        private const string XMLAttrRememberPassword = "RememberPassword";
        /// <summary>
        /// The password element carries this attribute, and the value below selects which
        /// decryption routine the reader uses.
        /// </summary>
        private const string XMLAttrEncoding = "Encoding";
        private const string XMLAttrOpenSSLEncodingValue = "UTF-8";
        private const string XMLAttrTaskFeatureNotSupported = "TaskFeatureNotSupported";
        private const string XMLAttrCalenderEventsFeatureNotSupported = "CalenderEventsFeatureNotSupported";

        private const string XMLElementConfig = "Config";
        private const string XMLElementDataroom = "Dataroom";
        private const string XMLElementProtectMessageDataroomConfig = "ProtectMessageDataroom";
        private const string XMLElementKnownServer = "KnownServer";
        private const string XMLElementRecent = "Recent";
        private const string XMLElementSentItems = "SentItem";
        private const string XMLElementServer = "Server";
        private const string XMLElementLoginModeParameters = "LoginModeParameters";
        private const string XMLElementUsername = "Username";
        private const string XMLElementPassword = "Password";
        private const string XMLElementCertificateIssuer = "CertificateIssuer";
        private const string XMLElementCertificateSubject = "CertificateSubject";
        private const string XMLElementCertificateSerialNumber = "CertificateSerialNumber";
        private const string XMLElementVisitedDataroom = "VisitedDataroom";
        #endregion
        #region Date/Time helper
        /// <summary>
        /// Invariant culture, so numbers and setting values are formatted and parsed the same way
        /// regardless of the user's regional settings.
        /// </summary>
        private readonly CultureInfo cultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// Pattern for stored timestamps: year, month, day, a dash, then hours, minutes and seconds
        /// on a 24-hour clock; fractional seconds are not kept.
        /// </summary>
        private const string TimeFormatYYYYmmdd_HHMMSS = "yyyyMMdd-HHmmss";
        /// <summary>
        /// Separator used to split a Recent entry's legacy Path attribute and to join its folder
        /// segments back together.
        /// </summary>
        private const char PathSeperator = '/';
        /// <summary>
        /// Returns the attribute's text, or defaultValue (empty unless given) when the attribute is
        /// absent; the attribute name is qualified with ns.
        /// </summary>
        private static string GetAttributeAsString(XElement element, string name, string ns, string defaultValue = "")
        {
            XAttribute attr = element.Attribute(XName.Get(name, ns));
            return attr == null ? defaultValue : attr.Value;
        }

        /// <summary>
        /// Same lookup as GetAttributeAsString, but for the text content of a direct child element.
        /// </summary>
        private static string GetElementValueAsString(XContainer xContainer, string name, string ns, string defaultValue = "")
        {
            XElement xElement = xContainer.Element(XName.Get(name, ns));
            return xElement == null ? defaultValue : xElement.Value;
        }

        /// <summary>
        /// Parses an enum member name exactly as Enum.Parse does, so an empty or unknown name
        /// throws instead of yielding a default.
        /// </summary>
        private static T ParseEnum<T>(string obj)
        {
            return (T)Enum.Parse(typeof(T), obj);
        }

        /// <summary>
        /// Return the requested attribute as a DateTime object.
        /// </summary>
        /// <param name="element">The element to retrieve the attribute from.</param>
        /// <param name="name">The attribute name.</param>
        /// <param name="ns">The namespace.</param>
        /// <param name="format">The format to convert the dateTime into.</param>
        /// <returns>The DateTime object for the attribute.</returns>
        private static DateTime? GetAttributeAsDate(XElement element, string name, string ns, string format)
        {
            // Starts empty, so a missing element or attribute hands an empty string to the
            // converter below.
            string timeString = string.Empty;

            // Get the attribute.
            XAttribute attr = null;
            if (element != null)
            {
                attr = element.Attribute(XName.Get(name, ns));
            }

            // If it exists then use it.
            if (attr != null)
            {
                timeString = attr.Value;
            }

            // Convert and return the time.
            DateTime? date = Evdavex.Client.Common.Converter.StringToDateTimeConverter.Convert(timeString, format);
            // A successfully parsed value is converted with ToLocalTime, mirroring the writers,
            // which call ToUniversalTime before formatting; when parsing fails the result is null.
            return date.HasValue ? date.Value.ToLocalTime() : (DateTime?)null;
        }

        #endregion Date/Time helper

        #region Generic methods

        #region ISettingKeyValuePair
        /// <summary>
        /// Convert obj to XML.
        /// </summary>
        public XElement ToXElement(ISettingKeyValuePair obj)
        {
            // A null setting value is stored as an empty string; other values are turned into text
            // with the invariant culture.
            return new XElement(
                XMLElementConfig,
                new XAttribute(XMLAttrKey, obj.Key),
                new XAttribute(XMLAttrValue, obj.Value == null ? string.Empty : Convert.ToString(obj.Value, cultureInfo)));
        }

        /// <summary>
        /// Convert XML to ISettingKeyValuePair.
        /// </summary>
        public bool FromXElement(XElement xml, string ns, out ISettingKeyValuePair obj)
        {
            // The value is read back as plain text, so any non-string value written above returns
            // as its string form.
            string key = GetAttributeAsString(xml, "Key", ns);
            string value = GetAttributeAsString(xml, "Value", ns);

            obj = new SettingKeyValuePair() { Key = key, Value = value };

            // Setting reads never fail: missing attributes become empty strings.
            return true;
        }
        #endregion

        #region IDataroom
        /// <summary>
        /// Convert obj to XML.
        /// </summary>
        public XElement ToXElement(IDataroomAssociation obj)
        {
            // Emits the server URL, numeric dataroom id, dataroom name and the sync flag as
            // attributes of a Dataroom element.
            return new XElement(
                XMLElementDataroom,
                new XAttribute(XMLAttrServerUrl, obj.ServerName),
                new XAttribute(XMLAttrDataroomId, obj.DataroomId),
                new XAttribute(XMLAttrDataroomName, obj.DataroomName),
                new XAttribute(XMLAttrEnabled, obj.SyncEnabled));
        }
        /// <summary>
        /// Convert XML to IDataroom.
        /// </summary>
        public bool FromXElement(XElement xml, string ns, out IDataroomAssociation obj)
        {
            string serverUrl = GetAttributeAsString(xml, XMLAttrServerUrl, ns);
            string dataroomId = GetAttributeAsString(xml, XMLAttrDataroomId, ns);
            string dataroomName = GetAttributeAsString(xml, XMLAttrDataroomName, ns);
            string enabled = GetAttributeAsString(xml, XMLAttrEnabled, ns);

            // There is no try/catch here, so a missing or non-numeric id, or a sync flag that is
            // not true/false, makes int.Parse or bool.Parse throw to the caller.
            obj = new DataroomAssociation(serverUrl, int.Parse(dataroomId, cultureInfo), dataroomName, bool.Parse(enabled));

            return true;
        }
        #endregion

        #region IKnownServer
        /// <summary>
        /// Convert obj to XML.
        /// </summary>
        public XElement ToXElement(IKnownServer obj)
        {
            // A known server is stored as nothing more than its URL, including the protocol, in
            // the Value attribute.
            return new XElement(XMLElementKnownServer, new XAttribute(XMLAttrValue, obj.UrlWithProtocol));
        }

        /// <summary>
        /// Convert XML to IKnownServer.
        /// </summary>
        public bool FromXElement(XElement xml, string ns, out IKnownServer obj)
        {
            string url = GetAttributeAsString(xml, XMLAttrValue, ns);
            obj = new KnownServer() { UrlWithProtocol = url };
            return true;
        }
        #endregion

        #region IProtect
        /// <summary>
        /// Convert obj to XML.
        /// </summary>
        public XElement ToXElement(IProtectMessageDataroom obj)
        {
            // Same attributes as a dataroom association, without the sync flag.
            return new XElement(
                XMLElementProtectMessageDataroomConfig,
                new XAttribute(XMLAttrServerUrl, obj.ServerUrl),
                new XAttribute(XMLAttrDataroomId, obj.DataroomId),
                new XAttribute(XMLAttrDataroomName, obj.DataroomName));
        }

        /// <summary>
        /// Convert XML to IProtect.
        /// </summary>
        public bool FromXElement(XElement xml, string ns, out IProtectMessageDataroom obj)
        {
            // Unlike the dataroom association reader, parse errors here are caught and reported as
            // false with a null object.
            try
            {
                string serverUrl = GetAttributeAsString(xml, XMLAttrServerUrl, ns);
                string dataroomId = GetAttributeAsString(xml, XMLAttrDataroomId, ns);
                string dataroomName = GetAttributeAsString(xml, XMLAttrDataroomName, ns);

                obj = new ProtectMessageDataroom(serverUrl, int.Parse(dataroomId, cultureInfo), dataroomName);

                return true;
            }
            catch
            {
                obj = null;
                return false;
            }
        }
        #endregion

        #region IRecent
        /// <summary>
        /// Convert obj to XML.
        /// </summary>
        public XElement ToXElement(IRecent obj)
        {
            // One attribute per property. A missing LastRecentTime is written as an empty string;
            // otherwise it is converted to UTC and formatted with the timestamp pattern.
            return new XElement(
                XMLElementRecent,
                new XAttribute(XMLAttrServerUrl, obj.ServerUrl),
                new XAttribute(XMLAttrDataroomId, obj.DataroomID),
                new XAttribute(XMLAttrItemId, obj.ObjectID),
                new XAttribute(XMLAttrAddIn, obj.AddIn),
                new XAttribute(XMLAttrType, obj.Type),
                new XAttribute(XMLAttrDataroomCenterName, obj.DataroomCenterName),
                new XAttribute(XMLAttrDataroomName, obj.DataroomName),
                new XAttribute(XMLAttrRootFolderName, obj.RootFolderName),
                new XAttribute(XMLAttrFolders, obj.Folders),
                new XAttribute(XMLAttrName, obj.Name),
                new XAttribute(XMLAttrLastUsed, obj.LastRecentTime.HasValue == false ? string.Empty : obj.LastRecentTime.Value.ToUniversalTime().ToString(TimeFormatYYYYmmdd_HHMMSS)));
        }

        /// <summary>
        /// Convert XML to IRecent.
        /// </summary>
        public bool FromXElement(XElement xml, string ns, out IRecent obj)
        {
            // These locals are declared outside the try because the Path branch below may
            // overwrite values that were read from the separate attributes.
            DateTime? date = null;
            OneClientComponentType addin;
            RecentObjectType type;
            string dataroomCenterName;
            string dataroomName;
            string folders;
            string name;
            try
            {
                string dataroomID = GetAttributeAsString(xml, XMLAttrDataroomId, ns);
                string objectId = GetAttributeAsString(xml, XMLAttrItemId, ns);
                string url = GetAttributeAsString(xml, XMLAttrServerUrl, ns);
                dataroomCenterName = GetAttributeAsString(xml, XMLAttrDataroomCenterName, ns);
                dataroomName = GetAttributeAsString(xml, XMLAttrDataroomName, ns);
                string rootFolderName = GetAttributeAsString(xml, XMLAttrRootFolderName, ns);
                folders = GetAttributeAsString(xml, XMLAttrFolders, ns);
                name = GetAttributeAsString(xml, XMLAttrName, ns);

                // A missing or unparsable UsedUTC attribute leaves LastRecentTime null; it does
                // not make the read fail.
                date = GetAttributeAsDate(xml, XMLAttrLastUsed, ns, TimeFormatYYYYmmdd_HHMMSS);

                // Unknown or missing add-in names fall back to OneClientComponentType.Any instead
                // of failing the read.
                OneClientComponentType tempAddin;
                addin = Enum.TryParse(
                        GetAttributeAsString(xml, XMLAttrAddIn, ns),
                        out tempAddin)
                    ? tempAddin : OneClientComponentType.Any;

                // The object type falls back to RecentObjectType.Any in the same way.
                RecentObjectType tempType;
                type = Enum.TryParse(
                        GetAttributeAsString(xml, XMLAttrType, ns),
                        out tempType)
                    ? tempType : RecentObjectType.Any;

                // Path is an alternative location format, read but never written by
                // ToXElement(IRecent). When it is present it replaces the centre, dataroom, root
                // folder and folder values taken from the separate attributes.
                string path = GetAttributeAsString(xml, XMLAttrPath, ns);
                if (!string.IsNullOrEmpty(path))
                {
                    if (type == RecentObjectType.Document)
                    {
                        // For documents, the path must end with the item name; any other path
                        // rejects the entry.
                        if (!path.EndsWith(name))
                        {
                            obj = null;
                            return false;
                        }
                    }

                    // Segments are positional: 0 is the dataroom centre, 1 the dataroom, 2 the
                    // root folder, and later segments are folders, with a trailing document name
                    // when the type is Document.
                    var segments = path.Split(PathSeperator);
                    dataroomCenterName = segments.FirstOrDefault();
                    dataroomName = segments.Skip(1).FirstOrDefault();
                    rootFolderName = segments.Skip(2).FirstOrDefault();
                    // Fewer than three non-empty leading segments cannot describe a location, so
                    // the entry is rejected with false.
                    if (string.IsNullOrEmpty(dataroomCenterName) || string.IsNullOrEmpty(dataroomName) || string.IsNullOrEmpty(rootFolderName))
                    {
                        obj = null;
                        return false;
                    }

                    // Excludes the trailing file name for documents. Example:
                    // "C/R/Root/A/B/doc.docx" as a Document has 6 segments, so the loop takes
                    // indexes 3 and 4 and folders becomes "A/B". As a folder, "C/R/Root/A/B" has 5
                    // segments, and indexes 3 and 4 again give "A/B".
                    int offset = type == RecentObjectType.Document ? 1 : 0;
                    var folderList = new List<string>();
                    for (int i = 3; i < segments.Length - offset; i++)
                    {
                        folderList.Add(segments[i]);
                    }

                    folders = string.Join(PathSeperator.ToString(), folderList);
                }

                // Both numeric ids are parsed here, so a missing or non-numeric ItemId or
                // DataroomID is caught below and yields false.
                var sw = new ServerWrappedObject(
                    url, dataroomCenterName, dataroomName, rootFolderName, folders, name, int.Parse(objectId, cultureInfo), int.Parse(dataroomID, cultureInfo));

                obj = new Recent(sw, addin, type)
                          {
                              LastRecentTime = date,
                          };

                return true;
            }
            catch 
            {
                // Every exception in this reader ends here, so callers only see false and a null
                // object.
                obj = null;
                return false;
            }
        }
        #endregion

        #region ISentItem
        /// <summary>
        /// Convert obj to XML.
        /// </summary>
        public XElement ToXElement(ISentItem obj)
        {
            // The send time goes into an attribute named by XMLElementSent, in UTC using the
            // timestamp pattern; the reader looks up the same name.
            return new XElement(
                XMLElementSentItems,
                new XAttribute(XMLElementSent, obj.Sent.ToUniversalTime().ToString(TimeFormatYYYYmmdd_HHMMSS)),
                new XAttribute(XMLAttrPath, obj.Path),
                new XAttribute(XMLAttrItemId, obj.ItemId),
                new XAttribute(XMLAttrVersionId, obj.VersionId),
                new XAttribute(XMLAttrServerUrl, obj.ServerUrl));
        }

        /// <summary>
        /// Convert XML to ISentItem.
        /// </summary>
        public bool FromXElement(XElement xml, string ns, out ISentItem obj)
        {
            // Nothing is caught in this reader: non-numeric item or version ids throw from
            // int.Parse.
            DateTime? date = GetAttributeAsDate(xml, XMLElementSent, ns, TimeFormatYYYYmmdd_HHMMSS);
            string path = GetAttributeAsString(xml, XMLAttrPath, ns);
            string itemId = GetAttributeAsString(xml, XMLAttrItemId, ns);
            string versionId = GetAttributeAsString(xml, XMLAttrVersionId, ns);
            string url = GetAttributeAsString(xml, XMLAttrServerUrl, ns);
            var si = new SentItem(path, int.Parse(itemId, cultureInfo), url, int.Parse(versionId, cultureInfo));
            // Sent is assigned only when the timestamp parsed, so an unreadable time leaves
            // whatever value SentItem's constructor set.
            if (date.HasValue)
            {
                si.Sent = date.Value;
            }

            obj = si;

            return true;
        }
        #endregion

        #region IServerConfig
        /// <summary>
        /// Convert obj to XML.
        /// </summary>
        public XElement ToXElement(IServerConfig obj)
        {
            // Common server attributes come first. The login mode is written as its enum member
            // name, which ParseEnum in the reader turns back into the value.
            XElement element = new XElement(
                XMLElementServer,
                new XAttribute(XMLAttrServerUrl, obj.URL),
                new XAttribute(XMLAttrLoginMethod, obj.Mode),
                new XAttribute(XMLAttrUseCertificatePinning, obj.EnableCertificatePinning),
                new XAttribute(XMLAttrConnectionFailed, obj.ConnectionFailed));

            // Each login mode adds its own LoginModeParameters child; for any other mode no child
            // is written, and the reader then returns a blank config.
            switch (obj.Mode)
            {
                // The password is encrypted with EncryptionHelper and tagged with the UTF-8
                // encoding marker; that marker routes the reader to
                // EncryptionHelper.DecryptString.
                case Evdavex.Client.Common.Enums.LoginMethods.UsernamePassword:
                    element.Add(
                        new XElement(
                            XMLElementLoginModeParameters,
                            new XAttribute(XMLAttrRememberPassword, obj.RememberPassword),
                            new XElement(XMLElementUsername, obj.Username),
                            new XElement(XMLElementPassword, EncryptionHelper.EncryptString(obj.Password), new XAttribute(XMLAttrEncoding, XMLAttrOpenSSLEncodingValue))));
                    break;
                // Certificate login stores only identifying certificate fields, with no secret.
                case Evdavex.Client.Common.Enums.LoginMethods.Certificate:
                    element.Add(new XElement(
                        XMLElementLoginModeParameters,
                        new XElement(XMLElementCertificateIssuer, obj.CertificateIssuer),
                        new XElement(XMLElementCertificateSubject, obj.CertificateSubject),
                        new XElement(XMLElementCertificateSerialNumber, obj.CertificateSerialNumber)));
                    break;
                // SAML stores only the user name.
                case Evdavex.Client.Common.Enums.LoginMethods.Saml:
                    element.Add(new XElement(XMLElementLoginModeParameters, new XElement(XMLElementUsername, obj.Username)));
                    break;
                default:
                    break;
            }

            return element;
        }

        /// <summary>
        /// Convert XML to IServerConfig.
        /// </summary>
        public bool FromXElement(XElement xml, string ns, out IServerConfig obj)
        {
            // Only the server URL is read at this point; the ConnectionFailed attribute that the
            // writer emits is not read by this method.
            string serverUrl = GetAttributeAsString(xml, XMLAttrServerUrl, ns);
            // A missing or unknown LoginMode attribute makes Enum.Parse throw out of this method,
            // because this call sits outside any try.
            Evdavex.Client.Common.Enums.LoginMethods mode = ParseEnum<Evdavex.Client.Common.Enums.LoginMethods>(GetAttributeAsString(xml, XMLAttrLoginMethod, ns));
            // Certificate pinning defaults to false when the attribute is absent, but a present
            // value that is not true/false still throws.
            bool useCertificatePinning = bool.Parse(GetAttributeAsString(xml, XMLAttrUseCertificatePinning, ns, "false"));
            XElement modeParameters = xml.Element(XName.Get(XMLElementLoginModeParameters, ns));

            // Without a LoginModeParameters child, every mode falls through to the blank config
            // and false.
            if (modeParameters != null)
            {
                switch (mode)
                {
                    case Evdavex.Client.Common.Enums.LoginMethods.UsernamePassword:
                        // RememberPassword must be present and boolean here, or bool.Parse throws
                        // to the caller.
                        bool rememberPassword = bool.Parse(GetAttributeAsString(modeParameters, XMLAttrRememberPassword, ns));
                        string username = GetElementValueAsString(modeParameters, XMLElementUsername, ns);
                        // An empty user name skips the password entirely, and the case ends with
                        // the blank config and false.
                        if (!string.IsNullOrEmpty(username))
                        {
                            // The encoding marker decides the decryption routine: "UTF-8",
                            // compared ignoring case, selects EncryptionHelper; any other value,
                            // including none, selects StringUtil.DecryptString.
                            string encoding = GetAttributeAsString(modeParameters.Element(XName.Get(XMLElementPassword, ns)), XMLAttrEncoding, ns);
                            try
                            {
                                // An empty stored password also falls through to the blank config,
                                // so a username/password entry is accepted only when both fields
                                // have text.
                                string encryptedString = GetElementValueAsString(modeParameters, XMLElementPassword, ns);
                                if (!string.IsNullOrEmpty(encryptedString))
                                {
                                    SecureString secureString;
                                    try
                                    {
                                        // Both routines produce a SecureString, either directly or
                                        // by wrapping the decrypted text with
                                        // SecurityUtil.GetSecureString.
                                        secureString = string.Equals(encoding, XMLAttrOpenSSLEncodingValue, StringComparison.InvariantCultureIgnoreCase) ? EncryptionHelper.DecryptString(encryptedString) : Evdavex.Client.Tools.Helpers.SecurityUtil.GetSecureString(Evdavex.Client.Tools.Helpers.StringUtil.DecryptString(encryptedString));
                                    }
                                    catch (Exception)
                                    {
                                        // Any decryption failure is logged when a logger exists,
                                        // and the read still succeeds.
                                        if (logger != null)
                                        {
                                            logger("FromXElement - Decrypt password error, set password to default-dummy");
                                        }

                                        // A fixed placeholder string replaces the undecryptable
                                        // password, so the config loads and the entry is kept
                                        // rather than dropped.
                                        secureString = Evdavex.Client.Tools.Helpers.SecurityUtil.GetSecureString("BL#INPUT_PASSWORD#BL");
                                    }

                                    // Success for username/password requires a user name and a
                                    // stored password; the password may be the placeholder set
                                    // above.
                                    obj = new ServerConfig(serverUrl, useCertificatePinning, username, secureString, rememberPassword);
                                    return true;
                                }
                            }
                            catch (SecurityException securityException)
                            {
                                // A SecurityException thrown outside the inner try is logged, and
                                // the case then ends with the blank config and false.
                                if (logger != null)
                                {
                                    logger("FromXElement - DecryptString error: " + securityException);
                                }
                            }

                        }

                        break;
                    case Evdavex.Client.Common.Enums.LoginMethods.Certificate:
                        string issuer = GetElementValueAsString(modeParameters, XMLElementCertificateIssuer, ns);
                        string subject = GetElementValueAsString(modeParameters, XMLElementCertificateSubject, ns);
                        string serialNumber = GetElementValueAsString(modeParameters, XMLElementCertificateSerialNumber, ns);
                        // Missing certificate child elements become empty strings rather than
                        // causing a failure.
                        obj = new ServerConfig(serverUrl, useCertificatePinning, subject, issuer, serialNumber);
                        return true;
                    case Evdavex.Client.Common.Enums.LoginMethods.Saml:
                        // A SAML entry is accepted even when the user name element is missing; the
                        // name is then empty.
                        string usernameBoss = GetElementValueAsString(modeParameters, XMLElementUsername, ns);
                        obj = new ServerConfig(serverUrl, useCertificatePinning, usernameBoss);
                        return true;
                    default:
                        break;
                }
            }

            // Something went wrong so create a blank config item and return false.
            obj = new ServerConfig();
            // Callers that ignore the bool, as FromXElementGeneric does, still receive this
            // non-null blank ServerConfig.
            return false;
        }
        #endregion

        #region IVisitedDataroom
        /// <summary>
        /// Convert obj to XML.
        /// </summary>
        public XElement ToXElement(IVisitedDataroom obj)
        {
            // The two feature flags are written as XML booleans, which bool.Parse in the reader
            // accepts.
            return new XElement(XMLElementVisitedDataroom,
                new XAttribute(XMLAttrServerUrl, obj.ServerURL),
                new XAttribute(XMLAttrDataroomId, obj.DataroomID),
                new XAttribute(XMLAttrTaskFeatureNotSupported, obj.TaskFeatureNotSupported),
                new XAttribute(XMLAttrCalenderEventsFeatureNotSupported, obj.CalenderEventsFeatureNotSupported));
        }
        /// <summary>
        /// Convert XML to IVisitedDataroom.
        /// </summary>
        public bool FromXElement(XElement xml, string ns, out IVisitedDataroom obj)
        {
            string serverUrl = GetAttributeAsString(xml, XMLAttrServerUrl, ns);
            string dataroomId = GetAttributeAsString(xml, XMLAttrDataroomId, ns);
            string taskNotSupported = GetAttributeAsString(xml, XMLAttrTaskFeatureNotSupported, ns);
            string calenderEventsNotSupported = GetAttributeAsString(xml, XMLAttrCalenderEventsFeatureNotSupported, ns);

            // Nothing is caught here: a missing id or flag attribute throws from int.Parse or
            // bool.Parse.
            obj = new VisitedDataroom(serverUrl, int.Parse(dataroomId, cultureInfo), bool.Parse(taskNotSupported), bool.Parse(calenderEventsNotSupported));

            return true;
        }
        #endregion
        #endregion

        #region IXmlElementConverter

        /// <summary>
        /// Convert an IStorageObject to a representation for reads and writes to a data store.
        /// </summary>
        /// <typeparam name="T">The object whichs needs to be converted.</typeparam>
        public XElement ToXElementGeneric<T>(T obj) where T : class, IStorageObject
        {
            // A null object produces a null element rather than an exception.
            if (obj == null)
            {
                return null;
            }

            // Dispatch uses the runtime type, and the checks run in a fixed order, so an object
            // implementing several of these interfaces is written by the first matching overload.
            Type t = obj.GetType();
            if (typeof(ISettingKeyValuePair).IsAssignableFrom(t))
            {
                return ToXElement((ISettingKeyValuePair)(object)obj);
            }
            if (typeof(IDataroomAssociation).IsAssignableFrom(t))
            {
                return ToXElement((IDataroomAssociation)(object)obj);
            }
            if (typeof(IKnownServer).IsAssignableFrom(t))
            {
                return ToXElement((IKnownServer)(object)obj);
            }
            if (typeof(IProtectMessageDataroom).IsAssignableFrom(t))
            {
                return ToXElement((IProtectMessageDataroom)(object)obj);
            }
            if (typeof(IRecent).IsAssignableFrom(t))
            {
                return ToXElement((IRecent)(object)obj);
            }
            if (typeof(ISentItem).IsAssignableFrom(t))
            {
                return ToXElement((ISentItem)(object)obj);
            }
            if (typeof(IServerConfig).IsAssignableFrom(t))
            {
                return ToXElement((IServerConfig)(object)obj);
            }
            if (typeof(IVisitedDataroom).IsAssignableFrom(t))
            {
                return ToXElement((IVisitedDataroom)(object)obj);
            }

            // Any IStorageObject outside the eight supported interfaces is rejected.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert a representation of an object in the data store to an IStorageObject.
        /// </summary>
        /// <typeparam name="T">The representation of the object in the data store.</typeparam>
        /// <param name="xml">The object within the data store.</param>
        /// <param name="ns">The namespace used.</param>
        /// <param name="id">The id of the object.</param>
        public T FromXElementGeneric<T>(XElement xml, string ns, string id) where T : class, IStorageObject
        {
            // Reading dispatches on the requested type T, because no object exists yet to inspect;
            // the checks use the same order as ToXElementGeneric.
            Type t = typeof(T);
            T retVal = null;
            // The bool results of the overloads are ignored. A failed Recent or
            // ProtectMessageDataroom read leaves retVal null, while a failed server read still
            // yields the blank ServerConfig.
            if (typeof(ISettingKeyValuePair).IsAssignableFrom(t))
            {
                FromXElement(xml, ns, out ISettingKeyValuePair obj);
                retVal = (T)(object)obj;
            }
            else if (typeof(IDataroomAssociation).IsAssignableFrom(t))
            {
                FromXElement(xml, ns, out IDataroomAssociation obj);
                retVal = (T)(object)obj;
            }
            else if (typeof(IKnownServer).IsAssignableFrom(t))
            {
                FromXElement(xml, ns, out IKnownServer obj);
                retVal = (T)(object)obj;
            }
            else if (typeof(IProtectMessageDataroom).IsAssignableFrom(t))
            {
                FromXElement(xml, ns, out IProtectMessageDataroom obj);
                retVal = (T)(object)obj;
            }
            else if (typeof(IRecent).IsAssignableFrom(t))
            {
                FromXElement(xml, ns, out IRecent obj);
                retVal = (T)(object)obj;
            }
            else if (typeof(ISentItem).IsAssignableFrom(t))
            {
                FromXElement(xml, ns, out ISentItem obj);
                retVal = (T)(object)obj;
            }
            else if (typeof(IServerConfig).IsAssignableFrom(t))
            {
                FromXElement(xml, ns, out IServerConfig obj);
                retVal = (T)(object)obj;
            }
            else if (typeof(IVisitedDataroom).IsAssignableFrom(t))
            {
                FromXElement(xml, ns, out IVisitedDataroom obj);
                retVal = (T)(object)obj;
            }

            // The id is applied only to a non-null result. Null is returned both when T is
            // unsupported and when an overload produced null.
            if (retVal != null)
            {
                retVal.Id = id;
            }

            return retVal;
        }

        #endregion
    }
}
