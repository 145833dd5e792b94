namespace Evdavex.Constants
{
    /// <summary>
    /// Minute counts as compile-time constants: a day is 24 * 60 = 1440, a work week is 5 * 1440 =
    /// 7200.
    /// </summary>
    public static class Calendar
    {
        /// <summary>
        /// Number of minutes the day has
        /// </summary>
        public const int MinutesOnDay = 24 * 60;

        /// <summary>
        /// Number of minues the working week has
        /// </summary>
        public const int MinutesOnWorkWeek = 5 * Calendar.MinutesOnDay;
    }
}
