namespace Evdavex.Constants
{
    /// <summary>
    /// Contains constant values that are used for Method Tracing on logging purpose.
    /// </summary>
    public static class Surveillance
    {
        /// <summary>
        /// The prefix method entrance.
        /// </summary>
        public const string PrefixMethodEntrance = "/";

        /// <summary>
        /// The prefix method exit.
        /// </summary>
        public const string PrefixMethodExit = "\\";

        /// <summary>
        /// The duration in milliseconds format string.
        /// </summary>
        public const string DurationInMillisecondsFormatString = "--> {0}ms";

        /// <summary>
        /// The prefix message success.
        /// </summary>
        public const string PrefixMessageSuccess = "O";

        /// <summary>
        /// The prefix message failed.
        /// </summary>
        public const string PrefixMessageFailed = "E";
    }
}
