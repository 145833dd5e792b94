namespace Evdavex.Client.Tools.Enums
{
    /// <summary>
    /// Http request mode. 
    /// </summary>
    public enum HttpRequestMode
    {
        /// <summary>
        /// Get request.
        /// </summary>
        Get,

        /// <summary>
        /// Post request.
        /// </summary>
        Post
    }
}
