using Evdavex.Client.Tools.Encryption;
using Evdavex.Client.Tools.Services;
using Evdavex.Constants;
using Evdavex.Security;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;

namespace Evdavex.Client.Tools.Helpers
{
	/// <summary>
	/// Utility class for encrypting and decrypting plain text and some other little helpers for string handling.
	/// </summary>
	public static class StringUtil
	{
		/// <summary>
		/// The entropy used for the data protection.
		/// </summary>
		private static readonly byte[] m_entropy = new byte[] { 0, 0, 0, 0 };

		/// <summary>
		/// Represents the regex for invalid filename characters.
		/// </summary>
		private static readonly Regex reInvalidFilenameCharacters = new Regex(@"[\\/:\*\?""<>|#+%]", RegexOptions.Compiled | RegexOptions.Singleline);

		private static readonly string[] ReservedFilenames = new string[] { ".", "..", "..." };

		private static readonly Regex ReservedFilenamesRegex = new Regex(@"((\.\.){1}|(^\.)|(\.$)|(\s$))", RegexOptions.Compiled | RegexOptions.Singleline);

		/// <summary>
		/// Represents the regex for all tags and custom expressions on user name.
		/// </summary>
		private const string reCanonicalExpressionOnEmailUserName = @"(\([\w\-\.@]+\)){1}$|(\[[\w\-\.@]+\]){1}$|(<[\w\-\.@]+>){1}$";

		/// <summary>
		/// The canonical email RegEx as string.
		/// </summary>
		private const string canonicalEmailRegEx = @"(([a-zA-Z0-9~]{1}@)|([a-zA-Z0-9!#\$%&`'\*+\-/=\?\^_\{|\}~]{1}[a-zA-Z0-9!#\$%&`'\*+\-/=\?\^_\{|\}~\.]*[a-zA-Z0-9!#\$%&`'\*+\-/=\?\^_\{|\}~]{1}@))([a-zA-Z0-9\-]+\.)+[a-zA-Z0-9\-]{2,}$";

		/// <summary>
		/// The random.
		/// </summary>
		public static readonly Random Random = new Random();

		/// <summary>
		/// Represents the encryption service to use for all    <see cref="String"/>encryptions.
		/// </summary>
		// Built on first use, so the string helpers do not depend on reading the Windows identity.
		private static IEncryptionServiceSimple encryptionServiceSimpleInstance;
		private static IEncryptionServiceSimple encryptionServiceSimple => encryptionServiceSimpleInstance ?? (encryptionServiceSimpleInstance = new EncryptionServiceRijndaelManaged(new SecurityIdentityService(), PaddingMode.ISO10126));

		/// <summary>
		/// Encrypts the string value for current user.
		/// </summary>
		/// <param name="stringValue">The string to encrypt.</param>
		/// <returns>The encrypted string.</returns>
		public static string EncryptStringUserScope(SecureString stringValue)
		{
			return StringUtil.encryptionServiceSimple.Encrypt(SecurityUtil.GetStringFromSecure(stringValue), null);
		}

		/// <summary>
		/// Decrypts the string value for current user.
		/// </summary>
		/// <param name="stringValue">The string to decrypt.</param>
		/// <returns>The decrypted string.</returns>
		public static SecureString DecryptStringUserScope(string stringValue)
		{
			return SecurityUtil.GetSecureString(StringUtil.encryptionServiceSimple.Decrypt(stringValue, null));
		}

		/// <summary>
		/// Encrypts the string value for current user.
		/// </summary>
		/// <param name="stringValue">The string value.</param>
		/// <remarks>This method does not work with characters not representable in ASCII.</remarks>
		/// <returns>The encrypted string.</returns>
		[Obsolete("Do not use this function, it use only ASCII charatcters! Please use EncryptStringUtf8()")]
		public static string EncryptString(string stringValue)
		{
			try
			{
				byte[] encodedBytes = ProtectedData.Protect(
					Encoding.ASCII.GetBytes(stringValue),
					StringUtil.m_entropy,
					DataProtectionScope.CurrentUser);

				return Convert.ToBase64String(encodedBytes);
			}
			catch { }
			return string.Empty;
		}

        /// <summary>
        /// Encrypts the string value for current user.
        /// </summary>
        /// <param name="stringValue">The string value.</param>
        /// <returns>The encrypted string.</returns>
        public static string EncryptStringUtf8(string stringValue)
        {
            try
            {
                // Data to protect. Convert a string to a byte[] using Encoding.UTF8.GetBytes().
                byte[] encodedBytes = ProtectedData.Protect(
                    Encoding.UTF8.GetBytes(stringValue),
                    StringUtil.m_entropy,
                    DataProtectionScope.CurrentUser);

                return Convert.ToBase64String(encodedBytes);
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Encrypts the string value for current user.
        /// </summary>
        /// <param name="stringValue">The string value.</param>
        /// <returns>The encrypted string.</returns>
        public static string EncryptStringUtf8(SecureString stringValue)
        {
            try
            {
                // Data to protect. Convert a string to a byte[] using Encoding.UTF8.GetBytes().
                byte[] encodedBytes = ProtectedData.Protect(
                    Encoding.UTF8.GetBytes(SecurityUtil.GetStringFromSecure(stringValue)),
                    StringUtil.m_entropy,
                    DataProtectionScope.CurrentUser);

                return Convert.ToBase64String(encodedBytes);
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Decrypts the string value for current user.
        /// </summary>
        /// <param name="stringValue">The string value.</param>
        /// <remarks>This method does not work with characters not representable in ASCII.</remarks>
        /// <returns>The decrypted string.</returns>
        [Obsolete("Do not use this function, it use only ASCII charatcters! Please use DecryptStringUtf8()")]
        public static string DecryptString(string stringValue)
        {
            return Encoding.ASCII.GetString(
                ProtectedData.Unprotect(
                Convert.FromBase64String(stringValue),
                StringUtil.m_entropy,
                DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Decrypts the string value for current user.
        /// </summary>
        /// <param name="stringValue">The string value.</param>
        /// <returns>The decrypted string.</returns>
        public static SecureString DecryptStringUtf8(string stringValue)
        {
            // Decrypted data. A byte array is returned. Convert the byte[] to a string using Encoding.UTF8.GetString().
            return SecurityUtil.GetSecureString(Encoding.UTF8.GetString(
                ProtectedData.Unprotect(
                Convert.FromBase64String(stringValue),
                StringUtil.m_entropy,
                DataProtectionScope.CurrentUser)));
        }

		/// <summary>
		/// Decrypt string over the configured secured data storage.
		/// </summary>
		/// <param name="stringValue">The string value.</param>
		/// <param name="funcLog">Logging function which takes a message as parameter. Can be null or empty.</param>
		/// <returns>The decrypted string.</returns>
		public static SecureString DecryptStringWithImpersonate(string stringValue, Action<string> funcLog)
		{
			SecureString result = null;

			try
			{
				result = DecryptStringUtf8(stringValue);
			}
			catch (Exception ex)
			{
				bool impersonateSuccessful = false;
				WindowsImpersonationContext newUser = null;

				try
				{
					newUser = WindowsIdentity.GetCurrent().Impersonate();

					result = DecryptStringUtf8(stringValue);

					impersonateSuccessful = true;
				}
				catch (Exception ex2)
				{
					impersonateSuccessful = false;

					if (funcLog != null)
					{
						funcLog("DecryptString Exception with Impersonate: " + ex2.Message);
					}
				}
				finally
				{
					if (funcLog != null)
					{
						funcLog("DecryptString failed, try to Impersonate [ " + (impersonateSuccessful ? "Successful" : "Failed") + " ]");

						funcLog("DecryptString before Impersonate: " + ex.Message);
					}

					if (null != newUser)
					{
						newUser.Undo();
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the tail of the input text, use to emulate the file tail on Unix systems.
		/// </summary>
		/// <param name="input">The string to return the tail of</param>
		/// <param name="lines">The number of rows to return</param>
		/// <returns>The string with the last rows</returns>
		public static string Tail(string input, int lines)
		{			
			if (string.IsNullOrWhiteSpace(input) || lines < 1)
			{
				return null;
			}

			List<string> list = new List<string>(input.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));

			list.Reverse();

			if (lines > list.Count)
			{
				lines = list.Count;
			}

			StringBuilder result = new StringBuilder();

			for (int i = 0; i < lines; i++)
			{
				result.Insert(0, list[i] + (i == 0 ? string.Empty : Environment.NewLine));
			}

			return result.ToString();
		}

		#region HTML
		/// <summary>
		/// Clean up the dirty and unnecessary HTML of MS Word text.
		/// </summary>
		/// <param name="html">The HTML content to clean up.</param>
		/// <returns>The cleand HTML content.</returns>
		public static string CleanWordHtml(string html)
		{
			StringCollection scRegExs = new StringCollection()
			{
				// Remove HTML comments
				"<!--(\\w|\\W)+?-->", 
				
				//Remove tags beginning with title
				"<title>(\\w|\\W)+?</title>", 

				// Remove all class-attributes
				"\\s?class=\\w+",

				// Remove all inline styles
				"\\s+style='[^']+'",

				// Remove tags
				"<(meta|link|/?o:|/?style|/?div|/?st\\d|/?head|/?html|body|/?body|/?span|!\\[)[^>]*?>",

				// Remove replacable characters and exchange them with proper ones
				"(]+){1}nbsp;(){1}",

				// Remove all Vml-attributes
				"\\s+v:\\w+=\"[^\"]+\"",

				// Remove multiple lines
				"(\\n\\r){2,}",
			};

			html = scRegExs.Cast<string>().Aggregate(html, (av, value) => Regex.Replace(av, value, string.Empty, RegexOptions.IgnoreCase));
			html = InsertProperQuotes(html);

			return html;
		}

		/// <summary>
		/// Formats HTML fragments copied to the Clipboard so the HTML is readable, e. g. when pasted back to the HTML editor.
		/// </summary>
		/// <param name="htmlFragment"></param>
		/// <returns>Formated HTML fragment</returns>
		public static String ConvertToHtmlFragment(String htmlFragment)
		{
			htmlFragment = Encoding.Default.GetString(Encoding.UTF8.GetBytes(htmlFragment));

			const String prefixFormat = "Version:1.0\r\n"
                                        + "StartHTML:{0,8}\r\n"
                                        + "EndHTML:{1,8}\r\n"
                                        + "StartFragment:{2,8}\r\n"
                                        + "EndFragment:{3,8}\r\n"
                                        + "StartSelection:{2,8}\r\n"
                                        + "EndSelection:{3,8}\r\n"
                                        + "{4}";
			int prefixLength = String.Format(prefixFormat, 0, 0, 0, 0, String.Empty).Length;

            String format = String.Format(
				"<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">"
				+ "<HTML><HEAD></HEAD><BODY>"
				+ "<!--StartFragment-->{0}<!--EndFragment--></BODY></HTML>",
				htmlFragment);

            int from = prefixLength + format.IndexOf(htmlFragment, StringComparison.InvariantCulture);
            int to = from + htmlFragment.Length;

			// Build prefix
			return String.Format(
				prefixFormat,
				prefixLength,
				prefixLength + format.Length,
                from,
                to,
				format);
		}
		#endregion

		#region Serialization
		/// <summary>
		/// Deserializes the string to an object.
		/// </summary>
		/// <typeparam name="T">The type of the object.</typeparam>
		/// <param name="stringValue">string value</param>
		/// <returns>object</returns>
		public static T DeSerializeObject<T>(string stringValue)
		{
			return DeSerializeObject<T>(stringValue, null);
		}

		/// <summary>
		/// Deserializes the string to an object.
		/// </summary>
		/// <typeparam name="T">The type of the object.</typeparam>
		/// <param name="stringValue">string value</param>
		/// <param name="serializationBinder">binder</param>
		/// <returns>
		/// object
		/// </returns>
		public static T DeSerializeObject<T>(string stringValue, SerializationBinder serializationBinder)
		{
			MemoryStream ms = new MemoryStream(Convert.FromBase64String(stringValue));
			BinaryFormatter bf = new BinaryFormatter();

			if (serializationBinder != null)
			{
				bf.Binder = serializationBinder;
			}

			return (T)bf.Deserialize(ms);
		}

		/// <summary>
		/// Serializes an object to a string.
		/// </summary>
		/// <typeparam name="T">The object type.</typeparam>
		/// <param name="objectValue">The object which should be serialized.</param>
		/// <returns>The serialized object as string.</returns>
		public static string SerializeObject<T>(T objectValue)
		{
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();
			bf.Serialize(ms, objectValue);
			return Convert.ToBase64String(ms.ToArray());
		}
		#endregion

		#region XML
		/// <summary>
		/// Replaces the encoded xml tags with normal xml tags value.
		/// </summary>
		/// <param name="xml">The xml to decode.</param>
		/// <returns>
		/// xml
		/// </returns>
		public static string DecodeXML(string xml)
		{
			if (string.IsNullOrWhiteSpace(xml))
			{
				return string.Empty;
			}

			xml = xml.Replace("&gt;", ">");
			xml = xml.Replace("&lt;", "<");
			xml = xml.Replace("&quot;", "\"");
			xml = xml.Replace("&amp;", "&");

			return xml;
		}

		/// <summary>
		/// Encodes the string containing XML to make it valid for the Atom feed.
		/// </summary>
		/// <param name="xml">The input string.</param>
		/// <returns>A valid XML string for the Atom feed.</returns>
		public static string EncodeXML(string xml)
		{
			if (string.IsNullOrWhiteSpace(xml))
			{
				return string.Empty;
			}

			xml = xml.Replace("&", "&amp;");
			xml = xml.Replace("\"", "&quot;");
			xml = xml.Replace("<", "&lt;");
			xml = xml.Replace(">", "&gt;");
			xml = xml.Replace("'", "&#8217;");
			xml = xml.Replace("\b", string.Empty);  // Replace Backspace delimiter            
			xml = xml.Replace("\v", string.Empty); // Replace Vertical tab delimiter
			xml = xml.Replace("\r", string.Empty); // Replace carriage return delimiter since \n\r is used all over the place

			for (int i = 0x00; i < 0x20; i++)
			{
				if ((i <= 0x08) || (i >= 0x0E) || (i == 0x0A) || (i == 0x0C))
				{
					if (i == 0x0A)
					{
						xml = xml.Replace(((char)i).ToString(), "&#" + i + ";");
					}
					else
					{
						xml = xml.Replace(((char)i).ToString(), string.Empty);  // Replace non-printable characters with an empty string
					}
				}
			}

			return xml;
		}
		#endregion

		#region Email address handling
		/// <summary>
		/// Returns the 'parameter emailAddress' if it is valid, and the email-address part only, i.e. without additional text parts,
		/// otherwise an empty string.
		/// For example: <br/>
		/// "MyEmailAddress@domain.com" will be parsed to "MyEmailAddress@domain.com".<br/>
		/// "MyEmailAddress@domain.com; something else" will be parsed to "MyEmailAddress@domain.com".<br/>
		/// "mail address: MyEmailAddress@domain.com" will be parsed to "MyEmailAddress@domain.com".<br/>
		/// </summary>
		/// <param name="parsedEmail">valid email address or string.Empty</param>
		/// <param name="emailAddress"></param>
		/// <returns>true if valid email address</returns>
		public static bool GetCanonicalEmail(out string parsedEmail, string emailAddress)
		{
			// the return value
			parsedEmail = String.Empty;

			if ((emailAddress == null) || (emailAddress.Trim().Length == 0))
			{
				return false;
			}

			string testString = emailAddress.Trim();
			Match m = null;

			// check for additional things
			m = Regex.Match(testString, reCanonicalExpressionOnEmailUserName);
			if (m.Value != String.Empty)
			{
				// cut off the expressions (e.g. tags) on the canonical email, because we accept just a canonical email
				testString = m.Value;
				// cut off surround brakets
				testString = testString.Substring(1, testString.Length - 2);
			}

			// call function to proof the canonical email
			return GetStrictCanonicalEmail(out parsedEmail, testString);
		}

		/// <summary>
		/// Gets the filesize string.
		/// </summary>
		/// <param name="filesize">The filesize.</param>
		/// <returns>
		/// returns filesize as string.
		/// </returns>
		public static string GetFilesizeString(long filesize)
		{
			if (filesize > 1099511627776)
			{
				return ((double)filesize / FileSystemConstants.Tebibyte).ToString("0.00") + FileSystemConstants.PostfixTebibyte;
			}
			else
			{
				if (filesize > 1073741824)
				{
					return ((double)filesize / FileSystemConstants.Gibibyte).ToString("0.00") + FileSystemConstants.PostfixGibibyte;
				}
				else
				{
					if (filesize > 1048576)
					{
						return ((double)filesize / FileSystemConstants.Mebibyte).ToString("0.00") + FileSystemConstants.PostfixMebibyte;
					}
					else
					{
						if (filesize > 1024)
						{
							return ((double)filesize / FileSystemConstants.Kibibyte).ToString("0.00") + FileSystemConstants.PostfixKibibyte;
						}
					}
				}
			}

			return filesize + " Bytes";
		}

		/// <summary>
		/// Gets the int array from comma separated string.
		/// </summary>
		/// <param name="values">The values.</param>
		/// <returns>
		/// int array
		/// </returns>
		public static int[] GetIntArrayFromCommaSeparatedString(string values)
		{
			if ((values == null) || (values.Trim() == String.Empty))
			{
				return new int[] { };
			}

			string[] items = values.Trim().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
			List<int> result = new List<int>();

			foreach (string item in items)
			{
				if ((item != null) && item.Trim() != String.Empty && item.Trim() != ",")
				{
					#pragma warning disable 168
					try
					{
						result.Add(Convert.ToInt32(item.Trim()));
					}
					catch { }
					#pragma warning restore 168
				}
			}

			return result.ToArray();
		}

		/// <summary>
		/// Gets the random string.
		/// </summary>
		/// <param name="length">The length.</param>
		/// <returns>
		/// random string
		/// </returns>
		public static string GetRandomString(int length)
		{
			return GetRandomString(length, "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789");
		}

		/// <summary>
		/// Returns a random string of the default length containing characters based in the
		/// passed in chars string. The specified length and charcter set is used to calculate
		/// the char values of the returned string.
		/// </summary>
		/// <param name="length">The length.</param>
		/// <param name="chars">Set of valid characters</param>
		/// <returns>
		/// random string
		/// </returns>
		public static string GetRandomString(int length, string chars)
		{
			var sb = string.Empty;

			using (var rng = new RNGCryptoServiceProvider())
			{
				byte[] buffer = new byte[4];

				for (var i = 0; i < length; i++)
				{
					rng.GetBytes(buffer);
					sb += chars[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)chars.Length)].ToString();
				}
			}

			return sb;
		}

		/// <summary>
		/// Returns the 'parameter emailAddress' if it is valid, and the email-address part only, i.e. without additional text parts,
		/// under the canonical email address definition: name@domain.tld
		/// otherwise an empty string.
		/// </summary>
		/// <param name="parsedEmail">valid email address or string.Empty</param>
		/// <param name="emailAddress"></param>
		/// <returns>true if valid email address</returns>
		public static bool GetStrictCanonicalEmail(out string parsedEmail, string emailAddress)
		{
			// the return value
			parsedEmail = String.Empty;

			Match m = null;

			// make the regular expression work, via first checking for valid email address and extract it via Match
			m = Regex.Match(emailAddress.Trim(), canonicalEmailRegEx);
			if (m.Value != String.Empty)
			{
				parsedEmail = m.Value;

				// check for the specific max length as defined in the email rfc standard.
				string[] emailParts = emailAddress.Split(new char[] { '@' });
				if (emailParts.Length != 2)
				{
					return false;
				}

				// local part = string before '@'
				if (emailParts[0].Length > 64)
				{
					return false;
				}

				// domain part = string after '@'
				if (emailParts[1].Length > 255)
				{
					return false;
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Gets the time span as string.
		/// </summary>
		/// <param name="timeSpan">The timeSpan.</param>
		/// <param name="includeMilliseconds">if set to <c>true</c> [includeMilliseconds].</param>
		/// <returns>_HelpString.</returns>
		public static string GetTimeSpanAsString(TimeSpan timeSpan, bool includeMilliseconds)
		{
			string result = string.Empty;

			// Every TimeSpan should show us the hours.
			bool hoursOutput = false;
			if (timeSpan.Hours > 0)
			{
				// Show everything which is not zero.
				result += timeSpan.Hours.ToString("00:");
				hoursOutput = true;
			}

			if ((timeSpan.Minutes > 0) || hoursOutput)
			{
				// Show everything which is not zero.
				result += timeSpan.Minutes.ToString("00:");
				hoursOutput = true;
			}

			// Maybe we have seconds left.
			if (timeSpan.Seconds > 0)
			{
				if (hoursOutput)
				{
					// For the seconds with always two digits in the text.
					result += timeSpan.Seconds.ToString("00") + (includeMilliseconds ? string.Empty : "s");
				}
				else
				{
					// Show seconds only as one doigt.
					result += timeSpan.Seconds.ToString("0") + (includeMilliseconds ? string.Empty : "s");
					hoursOutput = true;
				}
			}

			// And in the case that you want to output the milliseconds it self...
			if (includeMilliseconds == true)
			{
				// ... we don't take seconds but milliseconds only.
				if (hoursOutput)
				{
					result = result + "." + timeSpan.Milliseconds.ToString("0ms");
				}
				else
				{
					result = result + timeSpan.Milliseconds.ToString("0ms");
				}
			}
			else
			{
				// If we did no output before.
				if (result == string.Empty)
				{
					result = "1s";
				}
			}

			return result;
		}

        /// <summary>
        /// Converts a filename string into a "valid" filename string, i.e. only valid characters are passed.
        /// </summary>
        /// <param name="filename">Filename to be sanitzed.</param>
        /// <param name="maxLength">Maximum length of filename - required for UIs, e.g. to truncate filenames when they should not exceed display space.</param>
        /// <returns>The valid filename string.</returns>
        public static string GetValidFilename(string filename, int maxLength)
        {
            string validFilename = filename;

            // do some manual replaces inside the string
            string[] replaces = new string[] { "\\", "/", ":", "*", "?", "\"", "<", ">", "§", "|", "#", "+", "...", ".." };
            foreach (string replace in replaces)
            {
                validFilename = validFilename.Replace(replace, "_");
            }

            // Remove last dot if there is one
            if (validFilename.EndsWith("."))
            {
                validFilename = validFilename.Remove(validFilename.LastIndexOf("."));
            }

            // Truncate to be shorter then filename.MaxLength
            if (validFilename.Length > maxLength)
            {
                validFilename = validFilename.Substring(0, maxLength);
            }

            if (validFilename.Length == 0)
            {
                validFilename = string.Empty;
            }

            return validFilename;
        }

		/// <summary>
		/// Checks if the given email address is valid. Keep in mind that while most normal email addresses (e.g. joe.doe@domain.com) are
		/// considered valid, many other are also valid which are rarely encountered. For example, <code>oma! oma! oh la la(ignore the spaces)@domain.com</code>
		/// is also valid.
		/// </summary>
		/// <param name="emailAddress">The email address.</param>
		/// <returns>True if the email address is valid, otherwise false.</returns>
		public static bool IsEmailAddressValid(string emailAddress)
		{
			if ((emailAddress == null) || (emailAddress.Trim().Length == 0))
			{
				return false;
			}

			bool emailIsOk = true;

			// run regular expression check
			Match m = Regex.Match(emailAddress.Trim(), canonicalEmailRegEx);
			if (m.Value != String.Empty)
			{
				// check for the specific max length as defined in the email rfc standard. See
				// http://www.sendmail.org/example_sendmail_general_misconfigurations.html#section_110_190
				string[] emailParts = emailAddress.Split(new char[] { '@' });
				if (emailParts.Length != 2)
				{
					emailIsOk = false;
				}

				// local part = string before '@'
				if (emailParts[0].Length > 64)
				{
					emailIsOk = false;
				}

				// domain part = string after '@'
				if (emailParts[1].Length > 255)
				{
					emailIsOk = false;
				}
			}
			else
			{
				emailIsOk = false;
			}

			return emailIsOk;
		}

        /// <summary>
        /// Determines whether the specified filename is valid    <see cref="bool"/>.
        /// </summary>
        /// <param name="filename">Filename to be checked.</param>
        /// <returns>The value indicating whether the specified filename is valid.</returns>
        public static bool IsFilenameValid(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename))
            {
                return false;
            }

            return filename == GetValidFilename(filename, 255);
        }

		/// <summary>
		/// Obfuscate <see cref="string"/>.
		/// </summary>
		/// <param name="value">The value to obfuscate.</param>
		/// <returns>The obfuscated <see cref="string"/>.</returns>
		public static string ObfuscateString(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
			{
				return string.Empty;
			}

			string obfuscatedValue = string.Empty;

			if (value.Length < 3)
			{
				// Short => take as is
				obfuscatedValue = value;
			}
			else if (value.Length >= 7)
			{
				// Long => Take beginning + obfuscation + ending
				obfuscatedValue = value.Substring(0, 2) + GetDots(value.Length - 4) + value.Substring(value.Length - 2, 2);
			}
			else if (value.Length >= 3 && value.Length < 7)
			{
				// Medium => Take only beginning + obfuscation
				obfuscatedValue = value.Substring(0, 2) + GetDots(value.Length - 2);
			}

			return obfuscatedValue;
		}

		/// <summary>
		/// Remove email subject prefix from email subject.
		/// </summary>
		/// <param name="emailSubject">Email subject containing "Re:" and "Fw:" etc.</param>
		/// <returns>Email subject without "Re:" and "Fw:" etc.</returns>
		public static string RemoveEmailSubjectPrefix(string emailSubject)
		{
			if (string.IsNullOrWhiteSpace(emailSubject))
			{
				return string.Empty;
			}

			string result = emailSubject;

			// Remove ": " from subject
			if (emailSubject.IndexOf(":") > -1 && emailSubject.IndexOf(":") < 4)
			{
				result = emailSubject.Substring(emailSubject.IndexOf(":") + 1).Trim();
			}

			return result;
		}

		/// <summary>
		/// Sanitizes the Email.
		/// </summary>
		/// <param name="email">Email which should be sanitized.</param>
		/// <returns>Sanitized email.</returns>
		public static string SanitizeEmail(string email)
		{
			// We do have to distinguish between real emails and user names.
			if (email.Contains("@") == true)
			{
				// Remember the user name.
				string userName = SanitizeString(email.Split('@')[0]);

				// Remember the domain.
				string domain = SanitizeString(email.Split('@')[1]);

				// Now return the modified email out of both parts.
				return userName + "@" + domain;
			}
			else
			{
				return SanitizeString(email);
			}
		}

		/// <summary>
		/// Sanitizes the file path.
		/// </summary>
		/// <param name="filePath">File path which should be sanitized.</param>
		/// <returns>Sanitzed file path.</returns>
		public static string SanitizeFilePath(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				return filePath;
			}

			string directoryName = Path.GetDirectoryName(filePath);
			string fileName = Path.GetFileName(filePath);
			string sanitizedFilePath = string.Empty;

			string[] directories = new string[] { };

			if (null != directoryName)
			{
				directories = directoryName.Split(new char[] { '\\' });
			}

			// Loop over all directories and sanitize them.
			foreach (string directory in directories)
			{
				sanitizedFilePath += SanitizeString(directory, true) + "\\";
			}

			// Sanitize the last part of the directory.
			sanitizedFilePath += SanitizeFilename(fileName);

			// Give back the sanitized path.
			return sanitizedFilePath;
		}

		/// <summary>
		/// Sanitizes the file path.
		/// </summary>
		/// <param name="filePath">File path which should be sanitized.</param>
		/// <returns>Sanitzed file path.</returns>
		public static ToStringAction SanitizeFilePathAction(string filePath)
		{
			return new ToStringAction(() => StringUtil.SanitizeFilePath(filePath));
		}

		/// <summary>
		/// Remove illegal char as defined in <see cref="System.IO.Path.GetInvalidPathChars"/> from the incoming <see cref="System.String"/>.
		/// </summary>
		/// <param name="filename">The filename.</param>
		/// <returns>A sanitized filename.</returns>
		public static string SanitizeFilename(string filename)
		{
			// Remove any not allowed char.
			if (string.IsNullOrEmpty(filename))
			{
				return filename;
			}

			char[] notAllowedCharArray = Path.GetInvalidPathChars();
			string sanitizedFilename = notAllowedCharArray.Aggregate(filename, (current, c) => current.Replace(c, 'x'));

			// Remove the extension
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(sanitizedFilename);
			string fileExtension = Path.GetExtension(sanitizedFilename);

			string returnFilename = string.Empty;

			// Sanitize string
			if (fileNameWithoutExtension != null)
			{
				returnFilename = SanitizeString(fileNameWithoutExtension, true);
			}

			// Concat with sanitized file extension
			return returnFilename + fileExtension;
		}

		/// <summary>
		/// Sanitizes specified string.
		/// </summary>
		/// <param name="value">String which should be sanitized.</param>
		/// <returns>Sanitized string.</returns>
		public static string SanitizeString(string value)
		{
			return SanitizeString(value, false);
		}

		/// <summary>
		/// Sanitizes the specified string.
		/// </summary>
		/// <param name="value">String which should be sanitized.</param>
		/// <param name="includeLastCharacter">Do not sanitize the last character.</param>
		/// <returns>Sanitized string.</returns>
		public static string SanitizeString(string value, bool includeLastCharacter)
		{
			if (string.IsNullOrEmpty(value))
			{
				return value;
			}

			string sanitizedString = string.Empty;
			int counter = 0;

			foreach (char element in value)
			{
				counter++;

				if (counter != 1 && element != '.' && element != '=' && element != '(' && element != ')'
					&& element != '/' && element != '\\' && element != ' ' && element != ':' && element != ';' && element != '+' && element != '_' && element != '-' && element != '*' && (!includeLastCharacter || counter != value.Length))
				{
					sanitizedString += "x";
				}
				else
				{
					sanitizedString += element;
				}
			}

			return sanitizedString;
		}

		/// <summary>
		/// Returns a https url escaped if needed.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string UrlEncode(string value)
		{
			return Uri.EscapeDataString(value);
		}
		#endregion

		#region Hashes
		/// <summary>
		/// Returns the MD5 hash of the passed in string. Please make sure that the content supports ASCII encoding.
		/// </summary>
		/// <param name="value">string</param>
		/// <returns>Hash value of the passed in string.</returns>
		public static string GetMd5Hash(string value)
		{
			MD5 md5 = MD5.Create();
			byte[] inputBytes = Encoding.ASCII.GetBytes(value);
			byte[] hash = md5.ComputeHash(inputBytes);

			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < hash.Length; i++)
			{
				sb.Append(hash[i].ToString("X2"));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Cumptes hash of the passed in string.
		/// </summary>
		/// <param name="value">value of <see cref="String"/> to compute hash of</param>
		/// <param name="count">How many times should the hash be computed for the value.</param>
		/// <returns>Hash value of the passed in string.</returns>
		public static string ComputeHash(string value, int count = 1)
		{
			return ComputeHash(value, SHA256.Create(), count);
		}

		/// <summary>
		/// Cumptes hash of the passed <see cref="String"/>.
		/// </summary>
		/// <param name="value">value of <see cref="String"/> to compute hash of</param>
		/// <param name="hashAlgorithm">The hash algorithm.</param>
		/// <param name="count">How many times should the hash be computed for the value.</param>
		/// <returns>Hash value of the passed in string.</returns>
		public static string ComputeHash(string value, HashAlgorithm hashAlgorithm, int count = 1)
		{
			byte[] hash = Encoding.ASCII.GetBytes(value);

			for (int i = 0; i < count; ++i)
			{
				hash = hashAlgorithm.ComputeHash(hash);
			}

			return BitConverter.ToString(hash).Replace("-", string.Empty);
		}
		#endregion

		/// <summary>
		/// Insert the correct opening/closing paired double quotes (&#8220;/&#8221;) that Word substituted with but which were
		/// replaced with 2 consecutive double quotes.
		/// </summary>
		/// <param name="av"></param>
		/// <returns></returns>
		private static string InsertProperQuotes(string av)
		{
			var replaceValues = new NameValueCollection
			                    {
			                    	{ "\"", "&ldquo;" },
			                    	{ "\"", "&rdquo;" },
			                    	{ "Ã¢â‚¬â€œ", "&mdash;" }
			                    };

			foreach (string key in replaceValues.Keys)
			{
				string[] values = replaceValues.GetValues(key);
				string[] parts = av.Split(new[] { key }, StringSplitOptions.None);
				StringBuilder sb = new StringBuilder(parts[0]);
				for (int i = 1; i < parts.Length; i++)
				{
					sb.Append(values[(i - 1) % values.Length]).Append(parts[i]);
				}
				av = sb.ToString();
			}

			return av;
		}

		/// <summary>
		/// Gets a string with dots.
		/// </summary>
		/// <param name="length">Length of the new string.</param>
		/// <returns>String with the specified length filled with dots.</returns>
		public static string GetDots(int length)
		{
			string strParsed = string.Empty;

			for (int i = 0; i < length; i++)
			{
				strParsed += ".";
			}

			return strParsed;
		}
	}

	/// <summary>
	/// Contains little helper methods.
	/// </summary>
	public static class TimeUtil
	{
		/// <summary>
		/// Gets the Unix timestamp of the current UTC time shifted by the specified number of seconds.
		/// </summary>
		/// <param name="seconds">The seconds to add to the current time.</param>
		/// <returns>The Unix timestamp in seconds.</returns>
		public static long GetUnixTimestamp(int seconds)
		{
			return Convert.ToInt64(Math.Round(((DateTime.UtcNow.AddSeconds(seconds)) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds));
		}
	}
}
