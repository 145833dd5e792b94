using System;

namespace Evdavex.DataStorage
{
    /// <summary>
    /// Value converter service interface
    /// </summary>
    public interface IValueConverterService
    {
        /// <summary>
        /// Converts value into string value.
        /// </summary>
        /// <param name="valueType">Type of value</param>
        /// <param name="value">Value</param>
        /// <returns>Converted string value</returns>
        string ConvertToString(Type valueType, object value);

        /// <summary>
        /// Converts string value into value.
        /// </summary>
        /// <param name="valueType">Type of value</param>
        /// <param name="value">Value</param>
        /// <returns>Converted value</returns>
        object ConvertToValue(Type valueType, string value);
    }
}
