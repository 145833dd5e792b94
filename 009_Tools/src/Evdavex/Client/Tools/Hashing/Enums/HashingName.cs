namespace Evdavex.Client.Tools.Hashing.Enums
{
    /// <summary>
    /// The Hashing algorithm.
    /// </summary>
    public enum HashingName
    {
        /// <summary>
        /// The CRC32 reflected hashing algorithm.
        /// </summary>
        CRC32Reflected = 0,

        /// <summary>
        /// The CRC32 unreflected hashing algorithm.
        /// </summary>
        CRC32Unreflected = 1,

        /// <summary>
        /// The Md5 hashing algorithm.
        /// </summary>
        Md5 = 2,

        /// <summary>
        /// The SHA256 hashing algorithm.
        /// </summary>
        SHA256 = 3
    }
}
