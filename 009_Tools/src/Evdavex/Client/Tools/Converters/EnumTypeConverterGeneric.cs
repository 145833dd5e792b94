using System;
using System.Collections.Generic;
using System.Linq;

namespace Evdavex.Client.Tools.Converters
{
    public abstract class EnumTypeConverterGeneric<T1, T2> : IEnumTypeConverter<T1, T2> where T1 : struct, IConvertible
                                                                                         where T2 : struct, IConvertible
    {
        /// <summary>
        /// The type of conversion to perform when multiple values match
        /// </summary>
        private readonly EnumConvertType convertType;

        /// <summary>
        /// List of convertible pairs for the two types
        /// </summary>
        private readonly List<KeyValuePair<T1, T2>> lookup;

        /// <summary>
        /// Initializes a new instance of the EnumTypeConverterGeneric class.
        /// </summary>
        /// <param name="convertType">The type of conversion to perform when multiple values match </param>
        /// <param name="lookup">The lookup of pairwise matching enum types</param>
        protected EnumTypeConverterGeneric(EnumConvertType convertType, List<KeyValuePair<T1, T2>> lookup)
        {
            if (!typeof(T1).IsEnum)
            {
                throw new ArgumentException("T1 must be an enumerated type");
            }

            if (!typeof(T2).IsEnum)
            {
                throw new ArgumentException("T2 must be an enumerated type");
            }

            if (lookup == null)
            {
                throw new ArgumentNullException("lookup");
            }

            this.convertType = convertType;
            this.lookup = lookup;
        }

        /// <summary>
        /// Gets an enumerable list of the keys in the lookup table
        /// </summary>
        public IEnumerable<T1> Keys
        {
            get
            {
                Type type = typeof(T1);

                return (from pair in this.lookup
                        select pair.Key).OrderBy(key => Enum.GetName(type, key));
            }
        }

        /// <summary>
        /// Gets an enumerable list of the values in the lookup table
        /// </summary>
        public IEnumerable<T2> Values
        {
            get
            {
                Type type = typeof(T2);

                return (from pair in this.lookup
                        select pair.Value).OrderBy(value => Enum.GetName(type, value));
            }
        }
        /// <summary>
        /// Converts an enumerated type to its matching value
        /// </summary>
        /// <param name="source">The source enumerated value</param>
        /// <returns>The corresponding enum value</returns>
        public T2 Convert(T1 source)
        {
            if (this.convertType == EnumConvertType.First)
            {
                return (from pair in this.lookup
                        where object.Equals(pair.Key, source)
                        select pair.Value).First();
            }
            else
            {
                return (from pair in this.lookup
                        where object.Equals(pair.Key, source)
                        select pair.Value).Single();
            }
        }

        /// <summary>
        /// Converts an enumerated type to its matching value
        /// </summary>
        /// <param name="source">The source enumerated type</param>
        /// <returns>The corresponding enumerated value</returns>
        public T1 Convert(T2 source)
        {
            if (this.convertType == EnumConvertType.First)
            {
                return (from pair in this.lookup
                        where object.Equals(pair.Value, source)
                        select pair.Key).First();
            }
            else
            {
                return (from pair in this.lookup
                        where object.Equals(pair.Value, source)
                        select pair.Key).Single();
            }
        }

        /// <summary>
        /// Describes the types of conversions
        /// </summary>
        protected enum EnumConvertType
        {
            /// <summary>
            /// Always uses the first value that matches
            /// </summary>
            First,

            /// <summary>
            /// Always assumes it is a one-to-one mapping.
            /// </summary>
            Single
        }
    }
}
