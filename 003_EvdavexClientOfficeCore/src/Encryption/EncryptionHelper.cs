namespace Evdavex.Client.Office.Core.Encryption
{
    using Evdavex.Client.Common.Exceptions;
    using Evdavex.Client.Tools.Encryption;
    using Evdavex.Client.Tools.Helpers;
    using Microsoft.Win32;
    using System;
    using System.Linq;
    using System.Security.Principal;
    using System.Security;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Provides functions to encrypt/decrypt a value in standard Office AddIn encryption store.
    /// </summary>
    public static class EncryptionHelper
    {
        /// <summary>
        /// Filled on first use and then cached for the process lifetime, so a registry change takes
        /// effect only after a restart.
        /// </summary>
        private static EncryptionStore? encryptionStore;

        /// <summary>
        /// The singleton instance of the AES encryption service to store strings.
        /// </summary>
        private static IEncryptionServiceSimple encryptionService => lazyEncryptionService.Value;

        // Built on first use by the Custom store only: its scope reads the Windows user's SID,
        // which the other stores do not need (and Mono does not provide).
        private static readonly Lazy<IEncryptionServiceSimple> lazyEncryptionService = new Lazy<IEncryptionServiceSimple>(() =>
            new EncryptionServiceRijndaelManaged(new OfficeEncryptionScopeSimple("<USER_SCOPE_KEY>", "<SYSTEM_SCOPE_KEY>"), PaddingMode.ISO10126));

        /// <summary>
        /// Gets the encryption store.
        /// </summary>
        /// <value>
        /// The encryption store.
        /// </value>
        private static EncryptionStore EncryptionStore
        {
            // The check and the assignment are not locked. Concurrent first calls may each read
            // the registry, but they store the same value.
            get
            {
                if (!encryptionStore.HasValue)
                {
                    encryptionStore = GetEncryptionStore();
                }

                return encryptionStore.Value;
            }
        }

        /// <summary>
        /// Decrypts the string.
        /// </summary>
        /// <param name="stringValue">The string value.</param>
        /// <returns>A decrypted string.</returns>
        public static SecureString DecryptString(string stringValue)
        {
            // Every store other than Custom goes to StringUtil. Only Custom uses the scoped
            // service, and it must match whatever encrypted the value.
            if (EncryptionStore != EncryptionStore.Custom)
            {
                return StringUtil.DecryptStringUtf8(stringValue);
            }
            else
            {
                return Decrypt(stringValue);
            }
        }

        /// <summary>
        /// Encrypts the string.
        /// </summary>
        /// <param name="stringValue">The string value.</param>
        /// <returns>An encrypted string.</returns>
        public static string EncryptString(SecureString stringValue)
        {
            if (EncryptionStore != EncryptionStore.Custom)
            {
                return StringUtil.EncryptStringUtf8(stringValue);
            }
            else
            {
                return Encrypt(stringValue);
            }
        }

        /// <summary>
        /// Determines the encryption store.
        /// </summary>
        /// <returns>
        /// The encryption store from the Office AddIn storage (Registry HKLM).
        /// </returns>
        private static EncryptionStore GetEncryptionStore()
        {
            // A machine-wide policy under HKLM, so all users on the machine get the same store.
            var baseRegistryKey = Registry.LocalMachine;
            var subKey = baseRegistryKey.OpenSubKey(@"SOFTWARE\Evdavex\Office Add-In");

            if (subKey != null)
            {
                // The cast throws if EncryptionScope exists but is not a string value, for example
                // a DWORD.
                var encryptionScopeString = (string)subKey.GetValue("EncryptionScope");
                if (!string.IsNullOrEmpty(encryptionScopeString))
                {
                    // Matching ignores case, so "custom" and "Custom" both select Custom. Names
                    // that don't match fall through to User.
                    if (Enum.TryParse<EncryptionStore>(encryptionScopeString, true, out var encryptionStore))
                    {
                        return encryptionStore;
                    }
                }
            }

            // User is default, if nothing is defined in the registry.
            return EncryptionStore.User;
        }

        /// <summary>
        /// Gets the encrypted password's encryption information.
        /// </summary>
        /// <returns>A concatenated string of the encryption information.</returns>
        public static string GetEncryptionInformation()
        {
            var encInfo = new StringBuilder();
            // This reads the registry fresh and does not use the cache. It can therefore report a
            // different store than the one encryption is currently using.
            EncryptionStore encryptionStore = GetEncryptionStore();
            encInfo.Append(encryptionStore);
            return encInfo.ToString();
        }

        /// <summary>
        /// Sanitizes the password salt.
        /// Password salts must not be stored together with a password in a file.
        /// The salt will be cryptographically sanitized
        /// to destroy the plain salt information.
        /// </summary>
        /// <param name="passwordSalt">The password salt.</param>
        /// <returns>A sanitized string containing the password salt information.</returns>
        public static string SanitizePasswordSalt(string passwordSalt)
        {
            if (string.IsNullOrEmpty(passwordSalt))
            {
                return "#";
            }
            else
            {
                // Looks at characters after the first. A char default of '\0' is used when the
                // salt has no letter or no digit.
                var letter = passwordSalt.ToCharArray().Skip(1).FirstOrDefault(char.IsLetter);
                var number = passwordSalt.ToCharArray().Skip(1).FirstOrDefault(char.IsDigit);

                // Keeps only the first character, one letter, one digit and the last character.
                // For example, "a1b2c" gives "a-b.1-c". A one-character salt repeats that
                // character at both ends.
                return string.Format(
                    "{0}-{1}.{2}-{3}",
                    passwordSalt.First(),
                    letter,
                    number,
                    passwordSalt.Last());
            }
        }

        /// <summary>
        /// Decrypts the specified string using OfficeEncryptionScope.
        /// </summary>
        /// <param name="stringValue">The string value.</param>
        /// <returns>The secure string.</returns>
        public static SecureString Decrypt(string stringValue)
        {
            // Passes null as the second argument both here and in Encrypt, so the two stay
            // symmetric.
            return SecurityUtil.GetSecureString(encryptionService.Decrypt(stringValue, null));
        }

        /// <summary>
        /// Encrypts the specified string using OfficeEncryptionScope.
        /// </summary>
        /// <param name="stringValue">The string value.</param>
        /// <returns>A string presentation of the encrypted string.</returns>
        public static string Encrypt(SecureString stringValue)
        {
            return encryptionService.Encrypt(SecurityUtil.GetStringFromSecure(stringValue), null);
        }
    }
}
