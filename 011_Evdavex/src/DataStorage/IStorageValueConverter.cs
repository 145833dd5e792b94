using System;

namespace Evdavex.DataStorage
{
    /// <summary>
    /// Storage value converter
    /// </summary>
    public interface IStorageValueConverter
    {
        /// <summary>
        /// Gets a value indicating the converter order
        /// </summary>
        /// <remarks>
        /// If several converters could resolve converting for given value type, converter having smalles order is used
        /// </remarks>
        int Order { get; }

        /// <summary>
        /// Determines whether it's possible to convert value of specific type
        /// </summary>
        /// <param name="valueType">The type of value to convert</param>
        /// <returns>
        ///   <c>True</c> if this instance can convert value type; otherwise, <c>false</c>.
        /// </returns>
        bool CanConvertType(Type valueType);

        /// <summary>
        /// Converts string value of specific type
        /// </summary>
        /// <param name="valueType">Type of value to convert</param>
        /// <param name="value">Value to convert</param>
        /// <param name="converterResolveAction">Action to resolve additional converter when needed during conversion</param>
        /// <returns>Converted value</returns>
        string ConvertToString(Type valueType, object value, Func<Type, IStorageValueConverter> converterResolveAction);

        /// <summary>
        /// Converts string into value of specific type
        /// </summary>
        /// <param name="valueType">Type of value</param>
        /// <param name="value">Value to convert</param>
        /// <param name="converterResolveAction">Action to resolve additional converter when needed during conversion</param>
        /// <returns>Converted value</returns>
        object ConvertToValue(Type valueType, string value, Func<Type, IStorageValueConverter> converterResolveAction);
    }
}
