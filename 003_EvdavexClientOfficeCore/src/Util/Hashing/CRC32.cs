namespace Evdavex.Client.Office.Core.Util.Hashing
{
    using System.Collections;

    /// <summary>
    /// Calculates a 32bit Cyclic Redundancy Checksum (CRC).
    /// </summary>
    public sealed class CRC32 : CRC32Base
    {
        /// <summary>
        /// The cache of lookup tables is keyed by polynomial and shared across all instances.
        /// Synchronized makes writes thread-safe.
        /// </summary>
        private static readonly Hashtable mTable =
            Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// Initializes a new instance of the <see cref="CRC32"/> class.
        /// </summary>
        public CRC32()
            : this(DefaultPolynomial)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CRC32"/> class.
        /// </summary>
        /// <param name="polynomial">The polynomial.</param>
        public CRC32(uint polynomial)
            : this(polynomial, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CRC32"/> class.
        /// </summary>
        /// <param name="polynomial">The polynomial.</param>
        /// <param name="cacheTable">Whether the created table is cached.</param>
        public CRC32(uint polynomial, bool cacheTable)
        {
            // A cache miss builds a new table. With cacheTable false, the table is used only by
            // this instance.
            this.CRC32Table = (uint[])mTable[polynomial];
            if (this.CRC32Table == null)
            {
                this.CRC32Table = CreateCRC32Table(polynomial);
                if (cacheTable)
                {
                    mTable[polynomial] = this.CRC32Table;
                }
            }

            this.Initialize();
        }

        /// <summary>
        /// Creates the CRC32 table.
        /// </summary>
        /// <param name="cc">The cc.</param>
        /// <returns>
        /// The lookup table.
        /// </returns>
        private static uint[] CreateCRC32Table(uint cc)
        {
            uint dwPolynomial = cc;
            uint[] table = new uint[256];
            uint dwCrc;
            for (uint i = 0; (i < 256); i++)
            {
                dwCrc = i;
                for (int j = 8; (j > 0); j--)
                {
                    if ((dwCrc & 1) == 1)
                    {
                        dwCrc = (dwCrc >> 1) ^ dwPolynomial;
                    }
                    else
                    {
                        dwCrc >>= 1;
                    }
                }

                table[i] = dwCrc;
            }

            return table;
        }
    }
}
