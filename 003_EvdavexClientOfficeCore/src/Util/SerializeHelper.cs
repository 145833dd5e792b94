/*
 * Wraps StringUtil serialization. Deserialization first tries the default binder and, when that
 * throws a SerializationException, retries with a type-bound SerializationBinderGeneric, reporting
 * which path succeeded.
 */
using Evdavex.Client.Office.Core.BL.SerializationBinders;
using Evdavex.Client.Tools.Helpers;
using System;
using System.Runtime.Serialization;

namespace Evdavex.Client.Office.Core.Util
{
    /// <summary>
    /// SerializeHelper
    /// </summary>
    public static class SerializeHelper
    {
        public static string SerializeObject<T>(T obj)
        {
            return StringUtil.SerializeObject<T>(obj);
        }

        /// <summary>
        /// SerializeHelperState
        /// </summary>
        public enum SerializeHelperState
        {
            /// <summary>
            /// Values start at 1, so a default SerializeHelperState of 0 matches neither path.
            /// </summary>
            UseDefaultSerializationBinder = 1,
            UseTypedSerializationBinder = 2
        }

        /// <summary>
        /// DeSerializeObject with <see cref="SerializationBinder"/>
        /// </summary>
        /// <typeparam name="T">Type of serialize object</typeparam>
        /// <param name="source">Source string</param>
        /// <param name="value">value in out parameter</param>
        /// <returns>SerializeHelperState</returns>
        public static SerializeHelperState DeSerializeObject<T>(string source, out T value)
        {
            // Only a SerializationException triggers the retry; other exceptions from the first
            // attempt, and any exception from the retry itself, reach the caller and no state is
            // returned.
            try
            {
                value = StringUtil.DeSerializeObject<T>(source);
                return SerializeHelperState.UseDefaultSerializationBinder;
            }
            catch (SerializationException)
            {
                value = StringUtil.DeSerializeObject<T>(source, new SerializationBinderGeneric<T>());
                return SerializeHelperState.UseTypedSerializationBinder;
            }
        }
    }
}
