using System;
using System.Globalization;

namespace Evdavex.Client.Common.Converter
{
    /// <summary>
    /// Provide methods to convert strings to DateTime
    /// </summary>
    public static class StringToDateTimeConverter
    {
        /// <summary>
        /// Convertes a string to a DateTime nullable value
        /// </summary>
        /// <param name="p_dateTimeString">The date time string.</param>
        /// <param name="p_formatString">The format string.</param>
        /// <returns>a nullable value of DateTime or null, or DateTime</returns>
        public static DateTime? Convert(string p_dateTimeString, string p_formatString)
        {
            // An empty or null string gives null; any other string that does not match the format
            // throws FormatException.
            if (!string.IsNullOrEmpty(p_dateTimeString))
            {
                return DateTime.ParseExact(p_dateTimeString, p_formatString, CultureInfo.InvariantCulture);
            }

            return null;
        }
    }
}
