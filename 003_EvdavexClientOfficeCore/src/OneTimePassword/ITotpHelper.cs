namespace Evdavex.Client.Office.Core.OneTimePassword
{
    /// <summary>
    /// wrapper for TotpHelper class to allow testing
    /// </summary>
    public interface ITotpHelper
    {
        /// <summary>
        /// gets the url and OTP (One time password) for login via mail link - to login into a dataroom
        /// </summary>
        /// <param name="serverUrl">the url of the server</param>
        /// <param name="sessionKey">the session key from the server</param>
        /// <param name="userId">the user id from the server</param>
        /// <param name="dataroomId">the dataroom id</param>
        /// <returns>the url and OTP (One time password) for login via mail link - to login into a dataroom</returns>
        string GetDataroomLink(string serverUrl, string sessionKey, int userId, int dataroomId);

        /// <summary>
        /// gets the url and OTP (One time password) for login via mail link - to open an item
        /// </summary>
        /// <param name="serverUrl">the url of the server</param>
        /// <param name="sessionKey">the session key from the server</param>
        /// <param name="userId">the user id from the server</param>
        /// <param name="itemId">the item id</param>
        /// <returns>the url and OTP (One time password) for login via mail link - to open an item</returns>
        string GetItemLink(string serverUrl, string sessionKey, int userId, int itemId);
    }
}
