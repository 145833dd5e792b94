/*
 * Builds the SessionKey SOAP header that carries a session key, and can also produce an encrypted
 * client session blob. A base64 session key is split into a 16-byte Guid and the remaining bytes.
 * The chosen fields are packed with a BinaryWriter and RSA-encrypted under a public key loaded
 * from an embedded resource at construction. When IsOLK is false, header creation falls through to
 * the base factory. When it is true, the header value is the Guid bytes followed by the
 * ciphertext, base64-encoded.
 */
using Evdavex.Client.Common;
using SydaRel.EvdavexServices;
using SydaRel.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Security.Cryptography;

namespace Evdavex.Client.Office.Core.Service
{
    internal class ClientHeaderFactory : SessionHeaderFactory
    {
        /// <summary>
        /// Public RSA Key used for encryption
        /// </summary>
        private readonly String m_publicRsaKey = null;

        /// <summary>
        /// Additional header object
        /// </summary>
        private readonly IApplicationInfo m_appInfo;

        /// <summary>
        /// Selects the header format in CreateHeader; it is false by default, so the base factory's
        /// header is used until a caller sets IsOLK.
        /// </summary>
        private Boolean m_isOLK = false;

        public Boolean IsOLK
        {
            get { return m_isOLK; }
            set { m_isOLK = value; }
        }

        public ClientHeaderFactory(IApplicationInfo info)
        {
            m_appInfo = info;

            // If the resource is missing or reading fails, m_publicRsaKey stays null and
            // construction still succeeds.
            try
            {
                using (Stream KeyStream = Assembly.GetAssembly(typeof(ClientHeaderFactory)).GetManifestResourceStream("Evdavex.Client.Office.Core.Resources.RsaKeys.api_public_evdavex_office_add-in.xml"))
                {
                    if (KeyStream != null)
                    {
                        using (StreamReader Reader = new StreamReader(KeyStream))
                        {
                            this.m_publicRsaKey = Reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The exception is ignored; without a key the factory continues without it.
            }
        }

        /// <summary>
        /// Encrypts information using a public RSA key.
        /// Information is hold in a custom data structure.
        /// </summary>
        /// <param name="sessionKey">current session key</param>
        /// <param name="clientID">ID of the client application</param>
        /// <param name="clientMagicNumber">Magic number of the client application</param>
        /// <param name="isvID">ID of the vendor</param>
        /// <param name="isvMagicNumber">Magic number of the vendor</param>
        /// <param name="timeOut">Time out value</param>
        /// <returns>Encrypted data</returns>
        public Byte[] EncryptClientSessionHeader(String sessionKey, String clientID, String clientMagicNumber, String isvID, String isvMagicNumber, Int64 timeOut)
        {
            if (String.IsNullOrWhiteSpace(sessionKey))
                throw new ArgumentNullException("sessionKey");

            // Client-specific session information data structure
            Guid ID;
            byte[] sessionKeyByteValue;
            ParseSessionKey(sessionKey, out ID, out sessionKeyByteValue);

            byte[] encrypted;
            using (MemoryStream msEncrypt = new MemoryStream())
            using (BinaryWriter bwEncrypt = new BinaryWriter(msEncrypt, Encoding.UTF8))
            {
                // Layout: 16 Guid bytes, then four strings, each written as a 7-bit-encoded length
                // prefix and UTF-8 bytes, then timeOut as 8 little-endian bytes; a null string
                // argument makes Write throw.
                bwEncrypt.Write(ID.ToByteArray());                 
                bwEncrypt.Write(clientID);
                bwEncrypt.Write(clientMagicNumber);
                bwEncrypt.Write(isvID);
                bwEncrypt.Write(isvMagicNumber);
                bwEncrypt.Write(timeOut);
                
                // GetBuffer returns the stream's whole internal array, which can be longer than
                // the data written, so the written length is passed on and EncryptData copies just
                // that many bytes.
                int Length = (int) msEncrypt.Length;
                encrypted = this.EncryptData(msEncrypt.GetBuffer(), Length);
            }
            return encrypted;
        }

        /// <summary>
        /// Creates a message header according to specified session id
        /// </summary>
        /// <param name="sessionKey">current session key</param>
        /// <returns>Message Header</returns>
        public override MessageHeader CreateHeader(String sessionKey)
        {
            // Callers that have not set IsOLK get the base class header unchanged.
            if (!IsOLK)
            {
                return base.CreateHeader(sessionKey);
            }

            // Client-specific session information data structure
            Guid ID;
            byte[] sessionKeyByteValue;
            ParseSessionKey(sessionKey, out ID, out sessionKeyByteValue);

            byte[] encrypted;
            using (MemoryStream msEncrypt = new MemoryStream())
            using (BinaryWriter bwEncrypt = new BinaryWriter(msEncrypt))
            {
                // The plaintext is an 8-byte DateTime.ToBinary timestamp followed by the raw
                // session-key bytes after the Guid, with no length prefix; for a 48-byte decoded
                // key that is 8 + 32 = 40 bytes.
                bwEncrypt.Write(DateTime.Now.ToBinary());
                bwEncrypt.Write(sessionKeyByteValue);
                int Length = (int)msEncrypt.Length;
                encrypted = this.EncryptData(msEncrypt.GetBuffer(), Length);
            }

            // The Guid travels in the clear ahead of the ciphertext.
            String result = CreateCoreSessionHeader(ID, encrypted);

            SessionKey sessionKeyValue = new SessionKey();
            sessionKeyValue.Value = result;
            MessageHeader<SessionKey> header = new MessageHeader<SessionKey>(sessionKeyValue);
            // The header is named SessionKey in namespace ns and carries the base64 string as
            // SessionKey.Value.
            return header.GetUntypedHeader("SessionKey", "ns");
        }

        /// <summary>
        /// Encrypts the first length bytes of data with the public key in a single RSA operation,
        /// so the whole payload must fit in one block for the key size.
        /// </summary>
        private Byte[] EncryptData(Byte[] data, int length)
        {
            // Init Cryptography Service Provider as Machine
            using (RSACryptoServiceProvider csp = new RSACryptoServiceProvider(new CspParameters() 
                { 
                    Flags = CspProviderFlags.UseMachineKeyStore, 
                    KeyContainerName = string.Format("{0}-v{1}", m_appInfo.ApplicationName, m_appInfo.ApplicationVersion)
                }))
            {
                // The container sits in the machine key store under a name built from the
                // application name and version; turning persistence off keeps the imported key
                // from staying in that container after disposal.
                csp.PersistKeyInCsp = false;

                // Init with public key
                csp.FromXmlString(m_publicRsaKey);

                // Encrypt the required data
                byte[] ExactSizer = new byte[length];
                Array.Copy(data, ExactSizer, length);
                // The output length equals the key's modulus size in bytes, whatever the input
                // length.
                return csp.Encrypt(ExactSizer, false/*PKCS#1 v1.5 padding*/);
            }
        }

        /// <summary>
        /// Convert.FromBase64String throws FormatException if the string is not valid base64.
        /// </summary>
        private static void ParseSessionKey(String sessionKey, out Guid ID, out byte[] sessionKeyByteValue)
        {
            if (String.IsNullOrWhiteSpace(sessionKey))
                throw new ArgumentNullException("sessionKey");

            List<byte> sessionKeyBytes = new List<byte>();
            sessionKeyBytes.AddRange(Convert.FromBase64String(sessionKey));
            // At least 48 decoded bytes are required: 16 for the Guid and at least 32 for the key
            // value. For example, 48 bytes give a Guid from bytes 0-15 and a 32-byte value from
            // bytes 16-47.
            if (sessionKeyBytes.Count < 48)
                throw new ArgumentException("Session Key is not complete", "sessionKey");

            // SessionID
            byte[] SessionID = new byte[16];
            sessionKeyBytes.CopyTo(0, SessionID, 0, SessionID.Length);
            // Guid(byte[]) reads the same byte order that ToByteArray writes, so ID.ToByteArray()
            // later reproduces bytes 0-15 exactly.
            ID = new Guid(SessionID);

            sessionKeyByteValue = new byte[sessionKeyBytes.Count - SessionID.Length];
            sessionKeyBytes.CopyTo(16, sessionKeyByteValue, 0, sessionKeyByteValue.Length);
        }

        private static String CreateCoreSessionHeader(Guid sessionID, byte[] encryptedData)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8))
            {
                bw.Write(sessionID.ToByteArray());                 
                // Write(byte[]) emits the array raw with no length prefix, so a reader must take
                // the ciphertext length as the total minus 16.
                bw.Write(encryptedData);
                
                int Length = (int) ms.Length;
                return Convert.ToBase64String(ms.GetBuffer(), 0, Length);
            }            
        }
    }
}
