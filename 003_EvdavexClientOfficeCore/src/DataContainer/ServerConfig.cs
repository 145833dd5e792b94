/*
 * Holds one server connection setup: URL, login mode (username/password, certificate or SAML),
 * credentials and a connection-failed flag, and converts it to and from a Server XML node. The URL
 * is normalised to start with a scheme and end with a slash; ToXML saves it without protocol and
 * the XML constructor restores the scheme. The storage id is a fresh GUID unless the storage layer
 * assigns one through IStorageObject.Id. Certificates are looked up in the current user's personal
 * store, and a missing one during XML load sets ConnectionFailed.
 */
using System;
using System.Text;
using System.Xml;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Office.Core.Encryption;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using Evdavex.Client.Common.Service;
using Evdavex.DataStorage;
using Evdavex.DataStorage.Attributes;

namespace Evdavex.Client.Office.Core.DataContainer
{
    public class ServerConfig: IServerConfig, IStorageObject
    {
        public const string PromptForPassword = "BL#INPUT_PASSWORD#BL";

        /// <summary>
        /// Storage id, exposed only through the explicit IStorageObject.Id.
        /// </summary>
        private string id;

        #region CTOR

        public ServerConfig()
        {
            // Every constructor chains here, so each instance starts with a new GUID as its
            // storage id.
            id = Guid.NewGuid().ToString();
        }

        public ServerConfig(string url, bool enableCertificatePinning)
            : this()
        {
            URL = url;

            if (!URL.ToLower().StartsWith("http"))
                URL = "https://" + URL;

            if (!URL.EndsWith("/"))
                URL += "/";

            this.EnableCertificatePinning = enableCertificatePinning;

            // Replaces the GUID set by the chained constructor with another new one; the storage
            // id is still just a fresh GUID.
            id = Guid.NewGuid().ToString();
        }

        public ServerConfig(string url, bool enableCertificatePinning, string username, SecureString password, bool rememberPassword)
            : this(url, enableCertificatePinning)
        {
            Username = username;
            Password = password;

            RememberPassword = rememberPassword;

            // This overload fixes the mode to username/password and starts with ConnectionFailed
            // false.
            Mode = LoginMethods.UsernamePassword;
            ConnectionFailed = false;
        }

        public ServerConfig(string url, bool enableCertificatePinning, string subject, string issuer, string serialNumber)
            : this(url, enableCertificatePinning)
        {
            CertificateSubject = subject;
            CertificateIssuer = issuer;
            CertificateSerialNumber = serialNumber;

            // With both issuer and subject present, the lookup uses them together with the serial
            // number; otherwise only the serial number is searched.
            if (!String.IsNullOrEmpty(issuer) && !String.IsNullOrEmpty(subject))
            {
                Certificate = CertificateUtil.FindCertificate(issuer, subject, serialNumber, false);
            }
            else
            {
                Certificate = CertificateUtil.FindCertificateBySerialNumber(serialNumber, false);
            }

            Mode = LoginMethods.Certificate;
            ConnectionFailed = false;
        }

        public ServerConfig(string url, bool enableCertificatePinning, string username)
            : this(url, enableCertificatePinning)
        {
            Username = username;

            // A SAML setup keeps just the username; no password or certificate is stored.
            Mode = LoginMethods.Saml;
            ConnectionFailed = false;
        }

        #endregion

        /// <summary>
        /// Reads a node written by ToXML. Absent elements leave their property at its default,
        /// except Mode, which falls back to UsernamePassword, and RememberPassword, which falls
        /// back to true.
        /// </summary>
        public ServerConfig(XmlNode serverNode)
            : this()
        {
            // URL
            XmlNode urlNode = serverNode.SelectSingleNode("URL");
            if (urlNode != null)
            {
                URL = StringUtil.DecodeXML(urlNode.InnerText);
            }
            else //try old name (small letter)
            {
                // Older nodes used a lower-case "url" element, so it is tried when "URL" is
                // absent.
                urlNode = serverNode.SelectSingleNode("url");
                if (urlNode != null)
                {
                    URL = StringUtil.DecodeXML(urlNode.InnerText);
                }
            }

            if (!URL.ToLower().StartsWith("http"))
                URL = "https://" + URL;

            if (!URL.EndsWith("/"))
                URL += "/";

            // LoginMode
            XmlNode connectionModeNode = serverNode.SelectSingleNode("Mode");
            if (connectionModeNode != null)
            {
                // Mode is stored as the enum's integer value; Convert.ToInt32 throws
                // FormatException on non-numeric text.
                this.Mode = (LoginMethods)Convert.ToInt32(connectionModeNode.InnerText);
            }
            else
            {
                this.Mode = LoginMethods.UsernamePassword;
            }

            // Username
            XmlNode usernameNode = serverNode.SelectSingleNode("Username");
            if (usernameNode != null)
            {
                this.Username = StringUtil.DecodeXML(usernameNode.InnerText);
            }

            // Password
            XmlNode passwordNode = serverNode.SelectSingleNode("Password");
            if (passwordNode != null)
            {
                // A password that cannot be decrypted is swallowed: Password stays null and the
                // rest of the node still loads.
                try
                {
                    this.Password = EncryptionHelper.DecryptString(passwordNode.InnerText);
                }
                catch { }
            }

            // ConnectionFailed
            XmlNode connectionFailedNode = serverNode.SelectSingleNode("ConnectionFailed");
            if (connectionFailedNode != null)
            {
                // Convert.ToBoolean accepts the "True"/"False" text ToXML writes, in any letter
                // case.
                this.ConnectionFailed = Convert.ToBoolean(connectionFailedNode.InnerText);
            }

            // RememberPassword
            XmlNode rememberNode = serverNode.SelectSingleNode("RememberPassword");
            if (rememberNode != null)
            {
                this.RememberPassword = Convert.ToBoolean(rememberNode.InnerText);
            }
            else
            {
                // Nodes without this element are treated as having the password remembered.
                RememberPassword = true;
            }

            // CertificateIssuer
            XmlNode issuerNode = serverNode.SelectSingleNode("CertificateIssuer");
            if (issuerNode != null)
            {
                CertificateIssuer = issuerNode.InnerText;
            }

            // CertificateSubject
            XmlNode subjectNode = serverNode.SelectSingleNode("CertificateSubject");
            if (subjectNode != null)
            {
                CertificateSubject = subjectNode.InnerText;
            }

            // CertificateSerialNumber
            XmlNode serialNumberNode = serverNode.SelectSingleNode("CertificateSerialNumber");
            if (serialNumberNode != null)
            {
                CertificateSerialNumber = serialNumberNode.InnerText;

                // Here only the serial number is used to find the certificate, unlike the
                // certificate constructor, which also uses issuer and subject when both are set.
                X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
                // With OpenExistingOnly the store is not created when absent; opening fails
                // instead.
                store.Open(OpenFlags.OpenExistingOnly | OpenFlags.ReadWrite);

                // Find all certificates with serialnumber "certificateSerialNumber".
                X509Certificate2Collection collection = store.Certificates.Find(X509FindType.FindBySerialNumber, CertificateSerialNumber, false);
                if (collection.Count > 0)
                {
                    // When several certificates match, the first one is taken.
                    Certificate = collection[0];
                }
                else
                {
                    // No matching certificate marks the configuration as failed, overriding the
                    // ConnectionFailed value read earlier from the node.
                    ConnectionFailed = true;
                }
            }
        }

        string IStorageObject.Id
        {
            get { return id; }
            set { id = value; }
        }

        #region IServerInfo Members

        /// <summary>
        /// Not persisted by the storage layer; the constructors look it up from the serial number
        /// and, where given, issuer and subject.
        /// </summary>
        [PropertyStorageAttribute(NotSaved=true)]
        public X509Certificate2 Certificate
        {
            get;
            private set;
        }

        public string CertificateIssuer
        {
            get;
            set;
        }

        public string CertificateSubject
        {
            get;
            set;
        }

        public bool ConnectionFailed
        {
            get;
            set;
        }

        public LoginMethods Mode
        {
            get;
            set;
        }

        public bool EnableCertificatePinning
        {
            // Set from the constructor argument.
            get;
            set;
        }

        /// <summary>
        /// Only the username/password constructor and the XML constructor set this.
        /// </summary>
        public SecureString Password
        {
            get;
            private set;
        }

        public bool RememberPassword
        {
            get;
            set;
        }

        public string URL
        {
            get;
            private set;
        }
        public string UrlWithoutProtocol
        {
            get
            {
                return URL.ToLower().Replace("http://", String.Empty).Replace("https://", String.Empty).TrimEnd('/');
            }
        }
        public string Username
        {
            get;
            private set;
        }

        public string CertificateSerialNumber
        {
        	get;
            set;
        }

        #endregion

        #region MISC Members

        /// <summary>
        /// Builds the node as text and then parses it, so each value that can contain markup goes
        /// through EncodeXML first. Only the fields belonging to the current Mode are written,
        /// while URL, Mode and ConnectionFailed are written for every mode.
        /// </summary>
        public XmlNode ToXML()
        {
            string xml = "<Server>\n";

            // URL
            xml += "\t<URL>" + StringUtil.EncodeXML(UrlWithoutProtocol) + "</URL>\n";

            // Mode
            xml += "\t<Mode>" + (int)Mode + "</Mode>\n";

            switch (Mode)
            {
                case LoginMethods.UsernamePassword:
                    // Username
                    xml += "\t<Username>" + StringUtil.EncodeXML(Username) + "</Username>\n";
                    // RememberPassword
                    xml += "\t<RememberPassword>" + RememberPassword.ToString() + "</RememberPassword>\n";
                    // The password is written only when it is to be remembered, encrypted by
                    // EncryptionHelper; the XML constructor reverses this with DecryptString.
                    if (RememberPassword)
                    {
                        // Password - encrypted
                        string encryptedPW = EncryptionHelper.EncryptString(this.Password);
                        xml += "\t<Password Encoding=\"UTF-8\" >" + StringUtil.EncodeXML(encryptedPW) + "</Password>\n";
                    }
                    break;

                // Only the certificate identifiers are saved, not the certificate; loading
                // searches the store by serial number.
                case LoginMethods.Certificate:
                    // CertificateIssuer
                    xml += "\t<CertificateIssuer>" + StringUtil.EncodeXML(CertificateIssuer) + "</CertificateIssuer>\n";
                    // CertificateSubject
                    xml += "\t<CertificateSubject>" + StringUtil.EncodeXML(CertificateSubject) + "</CertificateSubject>\n";
                    // CertificateSerialNumber
                    xml += "\t<CertificateSerialNumber>" + StringUtil.EncodeXML(CertificateSerialNumber) + "</CertificateSerialNumber>\n";
                    break;

                case LoginMethods.Saml:
                    // Username
                    xml += "\t<Username>" + StringUtil.EncodeXML(Username) + "</Username>\n";
                    break;
            }

            // ConnectionFailed
            xml += "\t<ConnectionFailed>" + ConnectionFailed.ToString() + "</ConnectionFailed>\n";

            xml += "</Server>\n";

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            // The element belongs to a temporary XmlDocument, so a caller adding it to another
            // document has to import it there first.
            return xmlDoc.DocumentElement;
        }

        #endregion
    }
}
