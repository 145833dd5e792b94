using System;

namespace Evdavex.Client.Common.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Returns a name of an enum value as string
        /// </summary>
        public static string EnumGetName<T>(T value)
        {
            return Enum.GetName(typeof(T), value);
        }

        /// <summary>
        /// Returns enum value of generic type using an object of type T as input
        /// </summary>
        public static T EnumFromObject<T>(this object value) where T: struct
        {
            // Null input yields default(T), the enum member with value 0 or just 0 if no such
            // member exists.
            if (value == null)
            {
                return default(T);
            }

            if (typeof(T) == value.GetType())
            {
                return (T)value;
            }

            if (value is string)
            {
                T tempSToEnum;
                // Parsing ignores case, so a string such as "open" matches a member named Open.
                if (Enum.TryParse<T>(Convert.ToString(value), true, out tempSToEnum))
                {
                    return tempSToEnum;
                }
            }

            if (value is int)
            {
                T tempIToEnum;
                // An int becomes its decimal text before parsing; TryParse accepts numbers that
                // match no defined member, so 7 returns (T)7.
                if (Enum.TryParse<T>(Convert.ToString((int) value), true, out tempIToEnum))
                {
                    return tempIToEnum;
                }
            }

            return default(T);
        }
    }
}
