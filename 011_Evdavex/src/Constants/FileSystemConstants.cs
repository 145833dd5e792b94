namespace Evdavex.Constants
{
    /// <summary>
    /// Constants for file systems
    /// </summary>
    public static class FileSystemConstants
    {
        /// <summary>
        /// Kilobyte value (10^3 bytes)
        /// </summary>
        public const double Kilobyte = 1000;

        /// <summary>
        /// Postfix for kilobyte value
        /// </summary>
        public const string PostfixKilobyte = "kB";

        /// <summary>
        /// Kibibyte value (2^10 bytes)
        /// </summary>
        public const double Kibibyte = 1024;

        /// <summary>
        /// Postfix for kibibyte value
        /// </summary>
        public const string PostfixKibibyte = "KiB";

        /// <summary>
        /// Megabyte value (10^6 bytes)
        /// </summary>
        public const double Megabyte = 1000000;

        /// <summary>
        /// Postfix for megabyte value
        /// </summary>
        public const string PostfixMegabyte = "MB";

        /// <summary>
        /// Mebibyte value (2^20 bytes)
        /// </summary>
        public const double Mebibyte = 1048576;

        /// <summary>
        /// Postfix for mebibyte value
        /// </summary>
        public const string PostfixMebibyte = "MiB";

        /// <summary>
        /// Gigabyte value (10^9 bytes)
        /// </summary>
        public const double Gigabyte = 1000000000;

        /// <summary>
        /// Postfix for gigabyte value
        /// </summary>
        public const string PostfixGigabyte = "GB";

        /// <summary>
        /// Gibibyte value (2^30 bytes)
        /// </summary>
        public const double Gibibyte = 1073741824;

        /// <summary>
        /// Postfix for gibibyte value
        /// </summary>
        public const string PostfixGibibyte = "GiB";

        /// <summary>
        /// Terabyte value (10^12 bytes)
        /// </summary>
        public const double Terabyte = 1000000000000;

        /// <summary>
        /// Postfix for terabyte value
        /// </summary>
        public const string PostfixTerabyte = "TB";

        /// <summary>
        /// Tebibyte value (2^40 bytes)
        /// </summary>
        public const double Tebibyte = 1099511627776;

        /// <summary>
        /// Postfix for tebibyte value
        /// </summary>
        public const string PostfixTebibyte = "TiB";
    }
}
