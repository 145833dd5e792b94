/*
 * Upper-cases the first character of a string and leaves the rest as it is.
 */
using System;
using System.Text;

namespace Evdavex.Common
{
    public static class StringExtensions
    {
        public static string FirstCharToUpper(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;
            StringBuilder sb = new StringBuilder();
            string substring = input;
            for (int i = 0; i < substring.Length; i++) {
                char c = substring[i];
                if (sb.Length == 0) {
                    // Only the first pass sees an empty builder, so "abc" becomes "Abc"; ToUpper
                    // uses the current culture.
                    sb.Append(c.ToString().ToUpper());
                } else {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
