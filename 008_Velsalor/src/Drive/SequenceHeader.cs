/*
 * Plain mutable record describing one sequence. SSDBase.GetSequenceHeader receives it as an
 * argument, and because it is a class, an implementation can fill its fields in place for the
 * caller to read afterwards.
 */
using System;

namespace Velsalor.Drive
{
    public class SequenceHeader
    {
        public UInt64 frames;
        public Int32 resolution_x;
        public Int32 resolution_y;
        public UInt64 fps;
        public UInt64 exposure_time;
        public Int64 trigger_position;
        public Int32 mode;
        public UInt64 real_fps_hex;
        public Boolean bitdepth8;
        public String serial_number_camera;
        public Int32 offset_x;
        public Int32 offset_y;
        public Int32 color_mode;
        public Int32 bayer_format;
        public UInt64 timemarker_reference;
        public String user_information;
        public UInt32 whitebalance_coef_1;
        public UInt32 whitebalance_coef_2;
        public UInt32 whitebalance_coef_3;
        public UInt32 whitebalance_coef_4;
        public Boolean whitebalance_coef_available;

        /// <summary>
        /// Zeroes every number and clears both flags, while serial_number_camera and
        /// user_information stay null, so readers must allow for null strings until a header has
        /// been filled.
        /// </summary>
        public SequenceHeader()
        {
            frames = 0;
            resolution_x = 0;
            resolution_y = 0;
            fps = 0;
            exposure_time = 0;
            trigger_position = 0;
            mode = 0;
            real_fps_hex = 0;
            bitdepth8 = false;
            offset_x = 0;
            offset_y = 0;
            color_mode = 0;
            bayer_format = 0;
            timemarker_reference = 0;
            whitebalance_coef_1 = 0; whitebalance_coef_2 =  0; whitebalance_coef_3 = 0; whitebalance_coef_4 = 0; whitebalance_coef_available = false;
        }
    }
}
