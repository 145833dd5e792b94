using System;

namespace Evdavex.DataStorage
{
    /// <summary>
    /// Describes read and write mode of storage objects
    /// </summary>
    [Flags]
    public enum ReadWriteMode
    {
        /// <summary>
        /// Read mode
        /// </summary>
        Read = 1,

        /// <summary>
        /// Write mode
        /// </summary>
        Write = 2,

        /// <summary>
        /// Read write mode
        /// </summary>
        ReadWrite = Read | Write
    }
}
