namespace Evdavex.Web
{
    /// <summary>
    /// Enum for the content types that can be used for sending http messages (requests, responses)
    /// </summary>
    public enum HttpRequestContentType
    {
        /// <summary>
        /// An empty content will be sent
        /// </summary>
        Empty = 0,

        /// <summary>
        /// A string will be sent as content.
        /// </summary>
        String = 1,

        /// <summary>
        /// A form with key and values will be sent as content
        /// </summary>
        Form = 2,

        /// <summary>
        /// An object will be sent as content.
        /// </summary>
        Object = 10,

        /// <summary>
        /// A stream will be sent as content.
        /// </summary>
        Stream = 20
    }
}
