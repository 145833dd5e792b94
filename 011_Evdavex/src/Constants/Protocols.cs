namespace Evdavex.Constants
{
    /// <summary>
    /// URL Protocol Constants
    /// </summary>
    public static class Protocols
    {
        /// <summary>
        /// Protocol separator
        /// </summary>
        public const string ProtocolSeparator = "://";

        /// <summary>
        /// Http protocol
        /// </summary>
        public const string Http = "http";

        /// <summary>
        /// Https protocol
        /// </summary>
        public const string Https = "https";

        /// <summary>
        /// Ftp Protocol.
        /// </summary>
        public const string Ftp = "ftp";

        /// <summary>
        /// Http protocol with separator 
        /// </summary>
        public const string HttpWithSeparator = Http + ProtocolSeparator;

        /// <summary>
        /// Https protocol with separator 
        /// </summary>
        public const string HttpsWithSeparator = Https + ProtocolSeparator;

        /// <summary>
        /// Ftp Protocol with separator 
        /// </summary>
        public const string FtpWithSeparator =  Ftp + ProtocolSeparator;
    }
}
