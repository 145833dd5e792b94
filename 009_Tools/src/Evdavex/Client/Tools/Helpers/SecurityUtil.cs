using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace Evdavex.Client.Tools.Helpers
{
    /// <summary>
    /// Utilities for dealing with secure or encoded information.
    /// </summary>
    public static class SecurityUtil
    {
        /// <summary>
        /// Converts a normal .NET string to a SecureString.
        /// </summary>
        /// <param name="inputString">The string to convert to a Secure String.</param>
        /// <returns>A SecureString populated with the same values as inputString.</returns>
        /// <exception cref="System.ArgumentNullException">InputString is either null, empty, or nothing but white spaces.</exception>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Disposed by caller")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "alex sample")]
        public static SecureString GetSecureString(string inputString)
        {
            // Empty and whitespace-only input is rejected with ArgumentNullException, not
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(inputString))
            {
                throw new ArgumentNullException("inputString");
            }

            // The caller owns the returned SecureString and must dispose it.
            SecureString secureString = new SecureString();
            foreach (char secureChar in inputString)
            {
                secureString.AppendChar(secureChar);
            }

            return secureString;
        }

        /// <summary>
        /// Converts a SecureString to a regular .NET string value.
        /// </summary>
        /// <param name="secureString">The secure string.</param>
        /// <returns>final result.</returns>
        public static string GetStringFromSecure(SecureString secureString)
        {
            IntPtr securePtr = IntPtr.Zero;
            try
            {
                // The secret is copied into unmanaged memory so it can be turned into a managed
                // string.
                securePtr = Marshal.SecureStringToGlobalAllocUnicode(secureString);
                return Marshal.PtrToStringUni(securePtr);
            }
            finally
            {
                // The unmanaged copy is zeroed and freed even when the conversion throws. The
                // managed string that is returned still holds the secret in plain text.
                Marshal.ZeroFreeGlobalAllocUnicode(securePtr);
            }
        }

        /// <summary>
        /// Determines whether there is a current Windows Identity and if so whether it has permission to impersonate.
        /// </summary>
        /// <returns>True if a call to WindowsIdentity.Impersonate() will succeed assuming there is a current user (impersonated or not).</returns>
        public static bool IsCurrentWindowsIdentityImpersonatable()
        {
            // Get the current windows identity
            WindowsIdentity currentIdentity = WindowsIdentity.GetCurrent();

            // if this is null, there isn't a current identity so bypass the rest of the checks
            if (currentIdentity == null)
            {
                // Returning false here means no impersonation was attempted.
                return false;
            }

            bool canImpersonate;
            WindowsImpersonationContext userContext = null;

            try
            {
                // The only way to find out whether impersonation is allowed is to actually try it.
                userContext = currentIdentity.Impersonate();
                canImpersonate = true;
            }
            catch (Exception)
            {
                // Any failure is treated as meaning impersonation is not allowed.
                canImpersonate = false;
            }
            finally
            {
                if (userContext != null)
                {
                    // Undo restores the thread's previous identity, so the probe leaves the thread
                    // as it found it.
                    userContext.Undo();
                }
            }

            return canImpersonate;
        }

        /// <summary>
        /// Creates a new in-memory stream of a Unicode string.
        /// </summary>
        /// <param name="unicode">The string from which a buffer will be created.</param>
        /// <returns>An in-memory stream buffer representation of the Unicode string.</returns>
        public static Stream GetStreamFromUnicodeString(string unicode)
        {
            // UTF-16 little-endian bytes are used with no byte-order mark, so each character
            // becomes two bytes; "ab" becomes 4 bytes.
            return new MemoryStream(Encoding.Unicode.GetBytes(unicode));
        }

        /// <summary>
        /// Encodes a stream (Byte Array with Metadata) to Base64 and returns the result as a string.
        /// </summary>
        /// <param name="streamToEncode">Base64 encodable data.</param>
        /// <returns>A string representation of the data in Base64.</returns>
        /// <exception cref="ArgumentNullException">When the stream is null.</exception>
        public static string GetBase64StringFromStream(Stream streamToEncode)
        {
            if (streamToEncode == null)
            {
                throw new ArgumentNullException("streamToEncode");
            }

            // This reads Length bytes starting from the current position, so the stream must be
            // seekable and positioned at its start. A single Read call may return fewer bytes than
            // requested.
            var buffer = new byte[streamToEncode.Length];
            streamToEncode.Read(buffer, 0, buffer.Length);

            return Convert.ToBase64String(buffer);
        }

        /// <summary>
        /// Converts a Base64 string into a stream buffer.
        /// </summary>
        /// <param name="base64">An ASCII base64 string.</param>
        /// <returns>A memory stream representation of the Base64 string.</returns>
        /// <exception cref="ArgumentNullException">When the base64 parameter is null.</exception>
        /// <exception cref="FormatException">When the base64 parameter is not valid Base64.</exception>
        /// <remarks>
        /// http://en.wikipedia.org/wiki/Base64
        /// http://stackoverflow.com/questions/703382/net-encode-string-to-base64
        /// </remarks>
        public static Stream GetStreamForBase64String(string base64)
        {
            // Whitespace-only input is rejected up front instead of decoding to an empty stream.
            if (string.IsNullOrWhiteSpace(base64))
            {
                throw new ArgumentNullException("base64");
            }

            return new MemoryStream(Convert.FromBase64String(base64));
        }

        /// <summary>
        /// Converts a stream to a string according to Unicode standards.
        /// </summary>
        /// <param name="stream">The stream to convert to a string.</param>
        /// <returns>The unicode string.</returns>
        public static string GetUnicodeStringFromStreamThenDisposeStream(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // The caller's stream is always disposed here, even when reading or decoding throws.
            using (Stream streamToDispose = stream)
            {
                var buffer = new byte[stream.Length];
                // The bytes are decoded as UTF-16 to match GetStreamFromUnicodeString. The stream
                // must be seekable so Length can be read.
                stream.Read(buffer, 0, buffer.Length);
                return Encoding.Unicode.GetString(buffer);
            }
        }
    }
}
