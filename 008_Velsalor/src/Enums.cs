/*
 * Defines the enums that describe a camera: acquisition and SSD backup modes, series, type and
 * model, sensor, image and colour formats, trigger, sync and gain settings, permanent memory and
 * SSD format. The Interface namespace adds the CoaXPress bit rate and the link type. Several enums
 * give a second name to an existing value. Such aliases share the number, so a switch can list
 * only one of them as a case label, and converting the value to text may yield either name.
 */
using System;

namespace Velsalor
{
    namespace Device
    {
        namespace Camera
        {
            #region Acquisition Mode
            public enum AcquisitionMode
            {
                /// <summary>
                /// -1 marks an unset mode below the first real mode. As a result,
                /// default(AcquisitionMode) is the single-sequence mode and not the undefined one.
                /// </summary>
                ACQ_MODE_UNDEFINED = -1,
                ACQ_MODE_SINGLE_SEQUENCE = 0,
                ACQ_MODE_MULTI_SEQUENCE = 1,
                ACQ_MODE_MULTI_SEGMENT = 2
            }
            #endregion
            #region SSD Backup Mode
            public enum BackupModeSSD
            {
                /// <summary>
                /// Same scheme as AcquisitionMode: -1 is unset, and 0, the default value, is manual
                /// backup.
                /// </summary>
                BAK_MODE_SSD_UNDEFINED  = -1,
                BAK_MODE_SSD_MANUAL     = 0,
                BAK_MODE_SSD_AUTO       = 1,
                BAK_MODE_SSD_AUTO_MULTI = 2
            }
            #endregion
            #region Camera Series
            public enum CameraSeries
            {
                CS_18XX = 0x0000,
                CS_19XX = 0x0001
            }
            #endregion
            #region Camera Type
            public enum CameraType
            {
                CAM_TYPE_RECORDING = 0,
                CAM_TYPE_STREAMING = 1
            }
            #endregion
            #region Camera Model
            public enum CameraModel
            {
                /// <summary>
                /// The non-CXP models run from 3 to 0x000D (13). The CXP models start again at 100
                /// and run without gaps to 112.
                /// </summary>
                MODEL_CR1000X2      = 0x0003,
                MODEL_CR5000X2      = 0x0004,
                MODEL_CR450X2       = 0x0005,
                MODEL_CR600X2       = 0x0006,
                MODEL_CR4000X2      = 0x0007,
                MODEL_CR3000X2      = 0x0008,
                MODEL_CR1000X3      = 0x0009,
                MODEL_CR450X3       = 0x000A,
                MODEL_CRS3500       = 0x000B,
                MODEL_SPRINTER_FHD  = 0x000C,
                MODEL_RUNNER        = 0x000D,

                MODEL_CXP      = 100,
                MODEL_CXP_CL4000 = 101,
                MODEL_CXP_CL25000 = 102,

                MODEL_CXP70_HD  = 103,
                MODEL_CXP70_1   = 104,
                MODEL_CXP70_2   = 105,
                MODEL_CXP70_12  = 106,
                MODEL_CXP70_13  = 107,
                MODEL_CXP70_16  = 108,
                MODEL_CXP80_3   = 109,
                MODEL_CXP80_4   = 110,
                MODEL_CXP90     = 111,
                MODEL_CXP_CYCLONE = 112,

                /// <summary>
                /// Takes 113, the value after the last CXP model, so it is not a low sentinel, and
                /// a default(CameraModel) of 0 names no member.
                /// </summary>
                MODEL_NOT_DEFINIED = 113,
            }
            #endregion
            #region Format Enums
            #region Velsalor.Device.Camera.SensorFormat
            public enum SensorFormat
            {
                /// <summary>
                /// The numbers do not rise with bit depth: 10 bit is 0 and 8 bit is 1. Values 0 to
                /// 3 stand for the same depths as ImageFormat 0 to 3, so a numeric cast between the
                /// two keeps the depth for those values.
                /// </summary>
                SENSOR_10_BIT = 0,  // 10 Bit @ Sensor
                SENSOR_8_BIT = 1,    // 8 Bit @ Sensor
                SENSOR_12_BIT = 2,    // 12 Bit @ Sensor
                SENSOR_16_BIT = 3,    // 16 Bit @ Sensor
                // The names the SSD drive tab uses.
                ePIX_RES_10 = SENSOR_10_BIT,
                ePIX_RES_8 = SENSOR_8_BIT
            };
            #endregion
            #region Velsalor.Device.Camera.ImageFormat
            public enum ImageFormat
            {
                IMAGE_10_BIT = 0,   // Image format 10 Bit
                IMAGE_8_BIT = 1,    // Image format 8 Bit
                // The further formats a frame buffer (Imaging.RawImageData) is sized for.
                IMAGE_12_BIT = 2,
                IMAGE_16_BIT = 3,
                /// <summary>
                /// Values 4 to 6 have no SensorFormat counterpart, so casting them to SensorFormat
                /// gives an unnamed value.
                /// </summary>
                IMAGE_PACKED_10_BIT = 4,
                IMAGE_NONE = 5,
                IMAGE_UNKNOWN = 6
            };
            #endregion
            #region Velsalor.Device.Camera.ColorFormat
            public enum ColorFormat
            {
                SENSOR_MONO = 0,
                SENSOR_COLOR = 1,
                /// <summary>
                /// Three names share 0 and two share 1, so there are only two distinct colour
                /// formats.
                /// </summary>
                COLOR_FORMAT_MONO = SENSOR_MONO,
                // The names the SSD drive tab uses.
                eBLACK_WHITE = SENSOR_MONO,
                eCOLOR = SENSOR_COLOR
            };
            #endregion
            #endregion
            #region Enums Trigger
            /// <summary>
            ///  Trigger modes
            /// </summary>
            public enum TriggerMode
            {
                TRIGGER_KEYBOARD = 0,
                TRIGGER_EXT_TTL = 1,
                TRIGGER_EXT_SWITCH = 2,
                TRIGGER_AUTO = 3
            };
         
            #endregion
            #region Enums Sync
            /// <summary>
            /// Camera Sync Input/Output
            /// </summary>
            public enum SyncMode
            {
                SYNC_INT = 0, // Sync INT
                SYNC_EXT = 1,  // Sync EXT
                /// <summary>
                /// Equals SYNC_INT, so internal sync and master mode are one value, 0.
                /// </summary>
                SYNC_MODE_MASTER = SYNC_INT
            };
            #endregion
            #region Enums Gain
            /// <summary>
            /// Gain selection
            /// </summary>
            public enum Gain
            {
                /// <summary>
                /// Gain amplifier x1
                /// </summary>
                GAIN_X1 = 1,
                /// <summary>
                /// Gain amplifier x1.5
                /// </summary>
                GAIN_X1_5 = 2,
                /// <summary>
                /// Gain amplifier x2
                /// </summary>
                GAIN_X2 = 3,
                /// <summary>
                /// Gain amplifier x3
                /// </summary>
                GAIN_X3 = 4,
                /// <summary>
                /// Gain amplifier x4
                /// </summary>
                GAIN_X4 = 5,
                /// <summary>
                /// Gain amplifier x8
                /// </summary>
                GAIN_X8 = 6,
                /// <summary>
                /// Gain amplifier x16
                /// </summary>
                GAIN_X16 = 7,
                /// <summary>
                /// Gain amplifier user defined
                /// </summary>
                GAIN_USER = 8,
                /// <summary>
                /// These repeat the GAIN_X names with the same values, e.g. GAIN_1_5 is 2 like
                /// GAIN_X1_5. GAIN_USER (8) has no alias, and because the enum starts at 1,
                /// default(Gain) is 0 and names no gain.
                /// </summary>
                GAIN_1 = GAIN_X1,
                GAIN_1_5 = GAIN_X1_5,
                GAIN_2 = GAIN_X2,
                GAIN_3 = GAIN_X3,
                GAIN_4 = GAIN_X4,
                GAIN_8 = GAIN_X8,
                GAIN_16 = GAIN_X16,
            };
            #endregion
            #region Enums PermanentMemory
            /// <summary>
            /// Permanent memory types
            /// </summary>
            public enum PermanentMemoryType
            {
                PM_NONE = 0,
                PM_SSD = 1
            };
            #endregion
            #region Enum StatusSSD
            public enum SSDFormat
            {
                /// <summary>
                /// Unknown follows at 1, and Single is an alias of 0, so only one format is known.
                /// </summary>
                Velsalor_Format_v_1_0 = 0, // Format Version 1.0
                Unknown,
                Single = Velsalor_Format_v_1_0
            }
            #endregion

            #region Enum CXP/CLHS:Bit speed rate

            namespace Interface
            {
                public enum CoaXPressBitrate
                {
                    /// <summary>
                    /// Numbered 0 to 5 by position, not by the number in each name: CXP_5 is 3 and
                    /// CXP_6x4 is 5.
                    /// </summary>
                    CXP_1 = 0,
                    CXP_2,
                    CXP_3,
                    CXP_5,
                    CXP_6,
                    CXP_6x4,
                };

                public enum Type
                {
                    GigabitEthernet = 0,
                    CoaXPress,
                    /// <summary>
                    /// Invalid is 2, after both link types. Ethernet is an alias of
                    /// GigabitEthernet, 0, which is therefore also the default.
                    /// </summary>
                    Invalid,
                    Ethernet = GigabitEthernet,
                };
            }

            #endregion
        }
    }
}
