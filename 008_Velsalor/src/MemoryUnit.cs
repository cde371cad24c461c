/*
 * Byte is 0, the decimal-prefix units are 1 to 4 and the binary-prefix units are 5 to 8, so TByte
 * (4) sorts below KiByte (5).
 */
using System;

namespace Velsalor
{
    namespace IO
    {
        /// <summary>
        /// Units of memory sizes
        /// </summary>
        public enum MemoryUnit
        {
            Byte = 0,
            KByte = 1,
            MByte = 2,
            GByte = 3,
            TByte = 4,
            KiByte = 5,
            MiByte = 6,
            GiByte = 7,
            TiByte = 8
        }
    }
}
