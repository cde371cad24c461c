/*
 * Values match UUID version numbers 3, 4 and 5. Random is an alias of RANDOM, and 0 names no
 * member.
 */
using Velsalor.IO;
using Velsalor.Logging;
using Velsalor.Resource;

namespace Velsalor
{
    namespace UUID
    {        
        #region Velsalor.UUID.Enums
        public enum UUIDVersion
        {
            MD5 = 3,
            RANDOM = 4,
            SHA1 = 5,
            Random = RANDOM
        };

        #endregion Velsalor.UUID.Enums     
    }
}
