using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Velsalor.IO;
using Velsalor.Logging;
using Velsalor.Imaging;
using Velsalor.Resource;
using Velsalor.DeviceList;
using Velsalor.Project;
using System.Net.NetworkInformation;
using Velsalor.Properties;
using Velsalor.Devices;
using Velsalor.Device.Camera.Interface;
using Velsalor.Video;
using CameraDescription;


namespace Velsalor
{
    public enum RecordingState
    {
        /// <summary>
        /// Acquisition states take 0 to 4, and the SSD save states take 5 to 7.
        /// </summary>
        STATE_REC_START = 0,                // Recording for the first time - create events (starting at this state) 
        STATE_REC_WAIT_FOR_TRIGGER = 1,     // waiting for trigger, empty buffer (starting at this state)
        STATE_REC_RECORDING = 2,            // Recording for the first time - recording - TrigPos event has to be created (starting at this state) 
        STATE_REC_ABORTED = 3,              // Manual aborting - stop recording ans set stop flag (starting at this state) 
        STATE_REC_FINISHED = 4,             // Recording finished - do not enter recording state after this value!!!
        STATE_REC_SAVE_SSD_START = 5,       // Manual saving to SSD (starting at this state)
        STATE_REC_SAVE_SSD_WAIT_FOR_FINISH = 6, // During process of saving to SSD using wait for finish
        STATE_REC_SAVE_SSD_RESTART_RECORDING = 7, // Automatic saving to SSD and restart recording
    };

    namespace Device
    {
        namespace Camera
        {
            [Serializable]
            public enum BayerFormat : int
            {
                /// <summary>
                /// The order differs from Imaging.BayerFormat, where BGGR is 0, so convert by name,
                /// never by cast.
                /// </summary>
                BAYER_GRBG = 0,
                BAYER_GBRG = 1,
                BAYER_RGGB = 2,
                BAYER_BGGR = 3,
                BAYER_NO = 4,        // No bayer interpolation, SENSOR_MONO or bayer interpolation done by API.
            }

            [Serializable]
            public enum MultiSlopeMode
            {
                NONE    = 0,
                DUAL    = 1,
                TRIPEL  = 2
            }

            /// <summary>
            /// None is the implicit 0 and so the default.
            /// </summary>
            public enum CommandMode
            {
                None,       // None selected
                Text,       // String commans
                Register    // Register command
            }

            public enum RegisterDataType
            {
                Decimal,
                Hexadecimal,
                ASCII
            }

            public enum ConnectionType
            {
                /// <summary>
                /// IP is the implicit 0, so a zero-initialised field reads as IP, not NONE.
                /// </summary>
                IP,
                NONE,
                ETHERNET = IP
            }

            // SSD Save types
            public enum StatusSaveSequenceSSD : int
            {
                /// <summary>
                /// Error is 0, so a zero-initialised status reads as Error rather than Unknown.
                /// </summary>
                Error = 0,
                Finished = 1,
                Running = 2,
                Unknown = 3,
                Failed = Error
            }

            // Camera Modes
            public enum CameraMode
            {
                /// <summary>
                /// Stop is 0 and therefore the default mode.
                /// </summary>
                Stop = 0,
                Live = 1,
                Preview = 2,
                Record = 3,
                PlayMemory = 4,
                PlaySSD = 5
            }

            // Started SSD saving
            public enum SSDFormatStatus
            {
                /// <summary>
                /// Error is 0, so a zero-initialised status reads as Error rather than Unknown.
                /// </summary>
                Error = 0,
                Finished = 1,
                Running = 2,
                Unknown = 3,
                Failed = Error
            }

        }
    }
}
