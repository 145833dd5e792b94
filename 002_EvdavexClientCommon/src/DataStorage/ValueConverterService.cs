/*
 * Picks one storage value converter per type and delegates string conversion in both directions to
 * it.
 */
using System;
using System.Linq;
using Evdavex.DataStorage;
using System.Collections.Generic;

namespace Evdavex.Client.Common.DataStorage
{
    public class ValueConverterService : IValueConverterService
    {
        private readonly IEnumerable<IStorageValueConverter> _storageValueConverters;

        public ValueConverterService(IEnumerable<IStorageValueConverter> storageValueConverters)
        {
            _storageValueConverters = storageValueConverters;
        }

        public string ConvertToString(Type valueType, object value)
        {
            return GetConverter(valueType).ConvertToString(valueType, value, GetConverter);
        }

        public object ConvertToValue(Type valueType, string value)
        {
            return GetConverter(valueType).ConvertToValue(valueType, value, GetConverter);
        }

        /// <summary>
        /// Among converters that accept the type, the one with the lowest Order wins; First throws
        /// InvalidOperationException when none accepts it. This method is also handed to the chosen
        /// converter, letting it request converters for other types through the same lookup.
        /// </summary>
        private IStorageValueConverter GetConverter(Type u)
        {
            return _storageValueConverters.Where(
                    v => v.CanConvertType(u))
                    .OrderBy(w => w.Order)
                    .First();
        }

        
    }
}
