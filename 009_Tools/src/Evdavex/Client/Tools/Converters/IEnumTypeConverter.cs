using System;
using System.Collections.Generic;
namespace Evdavex.Client.Tools.Converters
{
    /// <summary>
    /// Two-way mapping between two value types, with Keys on the T1 side and Values on the T2 side.
    /// If T1 and T2 are the same type, the two Convert overloads share one signature, so a call to
    /// Convert cannot pick between them.
    /// </summary>
    public interface IEnumTypeConverter<T1, T2>
    where T1 : struct, IConvertible
    where T2 : struct, IConvertible
    {
        /// <summary>
        /// Defined keys for the first type
        /// </summary>
        IEnumerable<T1> Keys { get; }

        /// <summary>
        /// Defined values for the second type
        /// </summary>
        IEnumerable<T2> Values { get; }

        /// <summary>
        /// Converts target source from SourceType to TargetType.
        /// </summary>
        /// <param name="source">Value of Type SourceType.</param>
        /// <returns>Value of Type TargetType.</returns>
        T2 Convert(T1 source);

        /// <summary>
        /// Converts target source from TargetType to SourceType.
        /// </summary>
        /// <param name="source">Value of Type TargetType.</param>
        /// <returns>Value of Type SourceType.</returns>
        T1 Convert(T2 source);
    }
}
