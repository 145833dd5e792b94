namespace Evdavex.Client.Office.Core.OneTimePassword
{
    using System;
    using System.Collections.Generic;

    using Client.Tools.Helpers;

    /// <summary>
    /// Provides Methods to create a time based one-time-password link for different entities within evdavex platform
    /// </summary>
    public class TotpHelper : ITotpHelper
    {
        /// <summary>
        /// Relative to the server URL, which BuildLink ensures ends with a slash.
        /// </summary>
        private const string FIXED_RELATIVE_COMMANDCENTER_LINK = "newlogin/totp.aspx";

        /// <summary>
        /// Gets the dataroom link using the TOTP validation.
        /// </summary>
        /// <param name="serverUrl">The server URL.</param>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="dataroomId">The dataroom identifier.</param>
        /// <returns></returns>
        public string GetDataroomLink(string serverUrl, string sessionKey, int userId, int dataroomId)
        {
            return this.BuildLink(serverUrl, sessionKey, userId) + "&drid=" + dataroomId;
        }

        /// <summary>
        /// Gets the item link using the TOTP validation.
        /// </summary>
        /// <param name="serverUrl">The server URL.</param>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="itemId">The item identifier.</param>
        /// <returns></returns>
        public string GetItemLink(string serverUrl, string sessionKey, int userId, int itemId)
        {
            return this.BuildLink(serverUrl, sessionKey, userId) + "&itemid=" + itemId;
        }

        /// <summary>
        /// The session key must be valid Base64 decoding to at least 16 bytes; only the first 16
        /// form the Guid, and shorter input makes CopyTo throw.
        /// </summary>
        private Guid ConvertSessionKeyToGuid(string sessionKey)
        {
            // The sessionKey is added to a List
            var bytes = new List<byte>();
            bytes.AddRange(Convert.FromBase64String(sessionKey));
            // Convert the sessionKey to Guid
            var tBytes = new byte[16];
            bytes.CopyTo(0, tBytes, 0, tBytes.Length);
            return new Guid(tBytes);
        }

        /// <summary>
        /// The server gets s, ts and otp and can rebuild the same key from them, so the session key
        /// text, timestamp and user id must be concatenated in exactly this order here.
        /// </summary>
        private string BuildLink(string serverUrl, string sessionKey, int userId)
        {
            // Calculate the timestamp in seconds
            var timeStamp = TimeUtil.GetUnixTimestamp(0);

            // The sessionKey is converted into a valid GUID format
            var tNewSessionKey = this.ConvertSessionKeyToGuid(sessionKey).ToString();

            if (!serverUrl.EndsWith("/"))
            {
                serverUrl += "/";
            }

            // The key itself is composed of the sessionKey, the timestamp in seconds and the user id
            var totpAuthenticator = new TotpAuthenticator(tNewSessionKey + timeStamp + userId);
            // The code is computed from the current clock, so the link is only accepted while the
            // server's time window still covers it.
            return serverUrl + FIXED_RELATIVE_COMMANDCENTER_LINK + "?s=" + tNewSessionKey + "&ts=" + timeStamp + "&otp=" + totpAuthenticator.OneTimePassword;
        }
    }
}
