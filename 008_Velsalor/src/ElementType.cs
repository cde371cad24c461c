/*
 * Names the kinds of device list items, numbered 0 to 20 without gaps. Each camera family's
 * disconnected kind is one above its connected kind, e.g. CAMERA_CR is 1 and 2, and CAMERA_CXP is
 * 18 and 19.
 */
using Velsalor.Resource;
using Velsalor.Logging;
using Velsalor.IO;

namespace Velsalor
{
    namespace DeviceList
    {
        #region Velsalor.DeviceList.ElementType
        /// <summary>
        /// Enmu: 
        /// Description of types of DeviceList items
        /// </summary>
        public enum ElementType
        {
            CAMERA = 0,
            CAMERA_CR = 1,
            CAMERA_CR_DISCONNECTED = 2,
            CAMERA_RUNNER = 3,
            CAMERA_RUNNER_DISCONNECTED = 4,
            CAMERA_SPRINTER = 5,
            CAMERA_SPRINTER_DISCONNECTED = 6,
            CAMERA_PROPERTY = 7,
            SYNC_GROUP = 8,
            SYNC_GROUP_NODE = 9,
            SSD = 10,
            SSD_PROPERTY = 11,
            SSD_GROUP = 12,
            SSD_SEQUENCE_GRP = 13,
            SSD_SEQUENCE = 14,
            SSD_SEQUENCE_PROPERTY = 15,
            /// <summary>
            /// The master and slave nodes sit at 16 and 17, apart from SYNC_GROUP_NODE at 9.
            /// </summary>
            SYNC_GROUP_NODE_MASTER = 16,
            SYNC_GROUP_NODE_SLAVES = 17,
            CAMERA_CXP = 18,
            CAMERA_CXP_DISCONNECTED = 19,
            ROOT = 20
        };
        #endregion Velsalor.DeviceList.ElementType
    }
}
