namespace Velsalor.Device.Camera 
{ 
    using Velsalor.Resource;
    using System;
      
    /// <summary>
    /// static helper class for converting camera parameter values into [multilanguage] strings
    /// </summary>
    internal class Convert
    { 
		/// <summary>
        /// Converts acquisition mode into string
        /// </summary>
        /// <param name="mode">acquisition mode, see AcquisitionMode</param>
        /// <returns>acquisition mode as string.</returns>
        public static string AcquisitionModeToString(int mode)
        {
            // Casting an int to an enum never fails in C#. Undefined numbers land in the default
            // branch of the matching ToString and give "Not Defined".
            return ToString((AcquisitionMode)mode);
        }

        /// <summary>
        /// Converts SSD backup mode into string
        /// </summary>
        /// <param name="mode">backup mode, see BackupModeSSD</param>
        /// <returns>backup mode as string.</returns>
        public static string BackupModeSSDToString(int mode)
        {
            return ToString((BackupModeSSD)mode);
        }

        /// <summary>
        /// Converts Bayer format into string
        /// </summary>
        /// <param name="format">Bayer format, see BayerFormat</param>
        /// <returns>Bayer format as string.</returns>
        public static string BayerFormatToString(int format)
        {
            return ToString((BayerFormat)format);
        }

        /// <summary>
        /// Converts camera type into string
        /// </summary>
        /// <param name="type">camera type, see CameraType</param>
        /// <returns>camera type as string.</returns>
        public static string CameraTypeToString(int type)
        {
            return ToString((CameraType)type);
        }

        /// <summary>
        /// Converts color format into string
        /// </summary>
        /// <param name="format">color format, see ColorFormat</param>
        /// <returns>color format as string.</returns>
        public static string ColorFormatToString(int format)
        {
            return ToString((ColorFormat)format);
        }

        /// <summary>
        /// Converts image format into string
        /// </summary>
        /// <param name="format">Image format, see ImageFormat</param>
        /// <returns>Image format as string.</returns>
        public static string ImageFormatToString(int format)
        {
            return ToString((ImageFormat)format);
        }

        /// <summary>
        /// Converts multislope mode into string
        /// </summary>
        /// <param name="mode">mode, see MultiSlopeMode</param>
        /// <returns>mode as string.</returns>
        public static string MultiSlopeModeToString(int mode)
        {
            return ToString((MultiSlopeMode)mode);
        }

        /// <summary>
        /// Converts the gain value into string
        /// </summary>
        /// <param name="sensitvity">gain as int</param>
        /// <returns>gain as string.</returns>
        public static string SensitivityToString(int sensitvity)
        {
            // Gain settings appear as sensitivity here. The int is cast to Gain, and undefined
            // values display "Not Defined".
            return ToString((Gain)sensitvity);
        }

        /// <summary>
        /// Converts sensor format into string
        /// </summary>
        /// <param name="format">sensor format, see SensorFormat</param>
        /// <returns>sensor format as string.</returns>
        public static string SensorFormatToString(int format)
        {
            return ToString((SensorFormat)format);
        }

        /// <summary>
        /// Converts SSD format status into string
        /// </summary>
        /// <param name="status">status, see SSDFormatStatus</param>
        /// <returns>status as string.</returns>
        public static string SSDFormatStatusToString(int status)
        {
            return ToString((SSDFormatStatus)status);
        }

        /// <summary>
        /// Converts SSD save2file state into string
        /// </summary>
        /// <param name="status">status, see StatusSaveSequenceSSD</param>
        /// <returns>status as string.</returns>
        public static string StatusSaveSequenceSSDToString(int status)
        {
            return ToString((StatusSaveSequenceSSD)status);
        }

        /// <summary>
        /// Converts sync mode into string
        /// </summary>
        /// <param name="mode">sync mode, see SyncMode</param>
        /// <returns>sync mode as string.</returns>
        public static string SyncModeToString(int mode)
        {
            return ToString((SyncMode)mode);
        }

        /// <summary>
        /// Converts trigger mode into string
        /// </summary>
        /// <param name="mode">trigger mode, see TriggerMode</param>
        /// <returns>trigger mode as string.</returns>
        public static string TriggerModeToString(int mode)
        {
            return ToString((TriggerMode)mode);
        }
        
		/// <summary>
        /// Converts CoaXPress Bitrate into [multilanguage] string
        /// </summary>
        /// <param name="bitrate">CoaXPress Bitrate, see CoaXPressBitrate</param>
        /// <returns>CoaXPress Bitrate as string.</returns>
        public static string ToString(Interface.CoaXPressBitrate bitrate)
        {
            // Bitrate labels are fixed numbers and are not localized. Only the undefined case goes
            // through Localization.
            string value_string;

            switch (bitrate) {
                // Putting default first does not change matching, because C# tests every case
                // label before falling back to default.
                default:
                    value_string = Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case Interface.CoaXPressBitrate.CXP_1:
                    value_string = "1.25 Gbit/s";
                    break;
                case Interface.CoaXPressBitrate.CXP_2:
                    value_string = "2.5 Gbit/s";
                    break;
                case Interface.CoaXPressBitrate.CXP_3:
                    value_string = "3.125 Gbit/s";
                    break;
                case Interface.CoaXPressBitrate.CXP_5:
                    value_string = "5 Gbit/s";
                    break;
                case Interface.CoaXPressBitrate.CXP_6:
                    value_string = "6.25 Gbit/s";
                    break;
                case Interface.CoaXPressBitrate.CXP_6x4:
                    // CXP_6x4 shows the combined rate of four 6.25 Gbit/s links: 4 × 6.25 = 25
                    // Gbit/s.
                    value_string = "25 Gbit/s";
                    break;
            }
            return value_string;
        }

        /// <summary>
        /// Converts RegisterDataType into [multilanguage] string
        /// </summary>
        /// <param name="type">register data type, see RegisterDataType</param>
        /// <returns>register data type as string.</returns>
        public static string ToString(RegisterDataType type)
        {
            string type_string;
    
            switch (type) {
                default:
                    type_string = 
                        Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case RegisterDataType.Decimal:
                    type_string = 
                        Localization.GetString("RSTR_REGISTER_DATA_TYPE_DEC","Decimal");
                    break;
                case RegisterDataType.Hexadecimal:
                    type_string = 
                        Localization.GetString("RSTR_REGISTER_DATA_TYPE_HEX","Hexadecimal");
                    break;
                case RegisterDataType.ASCII:
                    type_string = 
                        Localization.GetString("RSTR_REGISTER_DATA_TYPE_ASCII","ASCII");
                    break;
            }
            return type_string;
        }

        /// <summary>
        /// Converts TriggerMode into [multilanguage] string
        /// </summary>
        /// <param name="mode">trigger mode, see TriggerMode</param>
        /// <returns>trigger mode as string.</returns>
        public static string ToString(TriggerMode mode)
        {
            string mode_string;
            
            switch (mode) {
                default:
                    mode_string = Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case TriggerMode.TRIGGER_KEYBOARD:
                    mode_string = Localization.GetString("RSTR_SOFTWARE","Software");
                    break;
                case TriggerMode.TRIGGER_EXT_TTL:
                    mode_string = Localization.GetString("RSTR_EXTERNAL_TTL_RISING_EDGE","External TTL Rising Edge");
                    break;
                case TriggerMode.TRIGGER_EXT_SWITCH:
                    // The resource key and the fallback text describe the falling edge for
                    // TRIGGER_EXT_SWITCH. Change both the key and the text together, or
                    // translations will not line up.
                    mode_string = Localization.GetString("RSTR_EXTERNAL_FALLING_EDGE","External Falling Edge");
                    break;
                case TriggerMode.TRIGGER_AUTO:
                    // Auto trigger is shown as "Image ROI", matching the trigger ROI kept in
                    // CameraSetup.
                    mode_string = Localization.GetString("RSTR_IMAGE_ROI","Image ROI");
                    break;
            }
            return mode_string;
        }

        /// <summary>
        /// Converts sync mode into [multilanguage] string
        /// </summary>
        /// <param name="mode">sync mode, see SyncMode</param>
        /// <returns>sync mode as string.</returns>
        public static string ToString(SyncMode mode)
        {
            string mode_string;
            
            switch (mode) {
                default:
                    mode_string = Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case SyncMode.SYNC_INT:
                    mode_string = Localization.GetString("RSTR_INTERNAL","Internal");
                    break;
                case SyncMode.SYNC_EXT:
                    mode_string = Localization.GetString("RSTR_EXTERNAL","External");
                    break;
            }
            return mode_string;
        }

        /// <summary>
        /// Converts SSD save2file state into [multilanguage] string
        /// </summary>
        /// <param name="status">status, see StatusSaveSequenceSSD</param>
        /// <returns>status as string.</returns>
        public static string ToString(StatusSaveSequenceSSD status)
        {
            string status_string;

            switch (status) {
                default:
                    // The SSD status converters use their own "Unknown" keys instead of
                    // RSTR_NOT_DEFINED, so their undefined text can be translated separately.
                    status_string = Localization.GetString("RSTR_SSD_SAVE_STATUS_UNKNOWN","Unknown");
                    break;
                case StatusSaveSequenceSSD.Finished:
                    status_string = Localization.GetString("RSTR_SSD_SAVE_STATUS_FINISHED","Finished");
                    break;
                case StatusSaveSequenceSSD.Running:
                    status_string = Localization.GetString("RSTR_SSD_SAVE_STATUS_RUNNING","Running");
                    break;
                case StatusSaveSequenceSSD.Error:
                    status_string = Localization.GetString("RSTR_SSD_SAVE_STATUS_ERROR","Error");
                    break;
            }
            return status_string;
        }

        /// <summary>
        /// Converts SSD format status into [multilanguage] string
        /// </summary>
        /// <param name="status">status, see SSDFormatStatus</param>
        /// <returns>status as string.</returns>
        public static string ToString(SSDFormatStatus status)
        {
            string status_string;

            switch (status) {
                default:
                    status_string = Localization.GetString("RSTR_SSD_FORMAT_STATUS_UNKNOWN","Unknown");
                    break;
                case SSDFormatStatus.Finished:
                    status_string = Localization.GetString("RSTR_SSD_FORMAT_STATUS_FINISHED","Finished");
                    break;
                case SSDFormatStatus.Running:
                    status_string = Localization.GetString("RSTR_SSD_FORMAT_STATUS_RUNNING","Running");
                    break;
                case SSDFormatStatus.Error:
                    status_string = Localization.GetString("RSTR_SSD_FORMAT_STATUS_ERROR","Error");
                    break;
            }
            return status_string;
        }

        /// <summary>
        /// Converts sensor format into [multilanguage] string
        /// </summary>
        /// <param name="format">sensor format, see SensorFormat</param>
        /// <returns>sensor format as string.</returns>
        public static string ToString(SensorFormat format)
        {
            string format_string;

            switch (format) {
                default:
                    format_string = Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case SensorFormat.SENSOR_8_BIT:
                    // SensorFormat and ImageFormat share the RSTR_8_BIT and RSTR_10_BIT keys, so
                    // one translation serves both.
                    format_string = Localization.GetString("RSTR_8_BIT","8 Bit");
                    break;
                case SensorFormat.SENSOR_10_BIT:
                    format_string = Localization.GetString("RSTR_10_BIT","10 Bit");
                    break;
            }
            return format_string;
        }

        /// <summary>
        /// Converts multislope mode into [multilanguage] string
        /// </summary>
        /// <param name="mode">multislope mode, see MultiSlopeMode</param>
        /// <returns>multislope mode as string.</returns>
        public static string ToString(MultiSlopeMode mode)
        {
            string value_string;

            switch (mode) {
                default:
                    value_string = Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case MultiSlopeMode.NONE:
                    value_string = Localization.GetString("RSTR_MULTI_SLOPE_MODE_NONE","Deactivated");
                    break;
                case MultiSlopeMode.DUAL:
                    value_string = Localization.GetString("RSTR_MULTI_SLOPE_MODE_DUAL","Dual slope");
                    break;
                case MultiSlopeMode.TRIPEL:
                    value_string = Localization.GetString("RSTR_MULTI_SLOPE_MODE_TRIPEL","Tripel slope");
                    break;
            }
            return value_string;
        }

        /// <summary>
        /// Converts Image format into [multilanguage] string
        /// </summary>
        /// <param name="format">Image format, see ImageFormat</param>
        /// <returns>Image format as string.</returns>
        public static string ToString(ImageFormat format)
        {
            string format_string;
            
            switch (format) {
                default:
                    format_string = 
                        Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case ImageFormat.IMAGE_8_BIT:
                    format_string = 
                        Localization.GetString("RSTR_8_BIT","8 Bit");
                    break;
                case ImageFormat.IMAGE_10_BIT:
                    format_string = 
                        Localization.GetString("RSTR_10_BIT","10 Bit");
                    break;
            }
            return format_string;
        }

        /// <summary>
        /// Converts Gain into string
        /// </summary>
        /// <param name="sensitvity">Gain, see Gain</param>
        /// <returns>Gain as string.</returns>
        public static string ToString(Gain sensitvity)
        {
            string sensitivity_string;

            // Here default comes last, unlike the other converters. The behaviour is the same
            // because default is always tried last.
            switch (sensitvity) {
                case Gain.GAIN_1:
                    sensitivity_string = "1";
                    break;
                case Gain.GAIN_1_5:
                    sensitivity_string = "1.5";
                    break;
                case Gain.GAIN_2:
                    sensitivity_string = "2";
                    break;
                case Gain.GAIN_3:
                    sensitivity_string = "3";
                    break;
                case Gain.GAIN_4:
                    sensitivity_string = "4";
                    break;
                case Gain.GAIN_8:
                    sensitivity_string = "8";
                    break;
                case Gain.GAIN_16:
                    sensitivity_string = "16";
                    break;
                case Gain.GAIN_USER:
                    // "User" is the only gain label not localized. Every other label is a plain
                    // number.
                    sensitivity_string = "User";
                    break;
                default:
                    sensitivity_string = Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
            }
            return sensitivity_string;
        }

        /// <summary>
        /// Converts ConnectionType into [multilanguage] string
        /// </summary>
        /// <param name="connection_type">connection type, see ConnectionType</param>
        /// <returns>connection type as string.</returns>
        public static string ToString(ConnectionType connection_type)
        {
            string type_string;
            
            switch (connection_type) {
                default:
                    type_string = Localization.GetString("RSTR_CONNECTION_TYPE_NOT_DEFINED","Not Defined");
                    break;
                // Only ETHERNET has its own label. Every other connection type, CoaXPress
                // included, shows the "not defined" text.
                case ConnectionType.ETHERNET:
                    type_string = Localization.GetString("RSTR_CONNECTION_TYPE_ETHERNET","Ethernet");
                    break;
            }
            return type_string;
        }

        /// <summary>
        /// Converts ColorFormat into [multilanguage] string
        /// </summary>
        /// <param name="format">color format, see ColorFormat</param>
        /// <returns>color format as string.</returns>
        public static string ToString(ColorFormat format)
        {
            string format_string;
            
            switch (format) {
                default:
                    format_string = 
                        Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case ColorFormat.SENSOR_MONO:
                    format_string = 
                        Localization.GetString("RSTR_MONOCHROM","Monochrom");
                    break;
                case ColorFormat.SENSOR_COLOR:
                    format_string = 
                        Localization.GetString("RSTR_COLOR","Color");
                    break;
            }
            return format_string;
        }

        /// <summary>
        /// Converts CameraType into [multilanguage] string
        /// </summary>
        /// <param name="type">camera type, see CameraType</param>
        /// <returns>camera type as string.</returns>
        public static string ToString(CameraType type)
        {
            string type_string;
            
            switch (type) {
                default:
                    type_string = 
                        Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case CameraType.CAM_TYPE_RECORDING:
                    type_string = 
                        Localization.GetString("RSTR_RECORDING","Recording");
                    break;
                case CameraType.CAM_TYPE_STREAMING:
                    type_string = 
                        Localization.GetString("RSTR_STREAMING","Streaming");
                    break;
            }
            return type_string;
        }

        /// <summary>
        /// Converts camera series into [multilanguage] string
        /// </summary>
        /// <param name="series">camera series, see CameraSeries</param>
        /// <returns>camera series as string.</returns>
        public static string ToString(CameraSeries series)
        {
            string series_string;

            switch (series) {
                default:
                    series_string = Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case CameraSeries.CS_18XX:
                    series_string = Localization.GetString("RSTR_CAMERASERIES_18XX","18xx");
                    break;
                case CameraSeries.CS_19XX:
                    // CS_19XX is labelled by the "SPRINTER" key with the fallback
                    // "Sprinter/Runner", not by a 19xx number.
                    series_string = Localization.GetString("RSTR_CAMERASERIES_SPRINTER","Sprinter/Runner");
                    break;
            }
            return series_string;
        }

        /// <summary>
        /// Converts Bayer format into [multilanguage] string
        /// </summary>
        /// <param name="format">Bayer format, see BayerFormat</param>
        /// <returns>Bayer format as string.</returns>
        public static string ToString(BayerFormat format)
        {
            string format_string;

            switch (format) {
                default:
                    format_string = Localization.GetString("RSTR_NOT_DEFINED", "Not Defined");
                    break;
                case BayerFormat.BAYER_GRBG:
                    format_string = Localization.GetString("RSTR_BAYER_GRBG", "Bayer GRBG");
                    break;
                case BayerFormat.BAYER_GBRG:
                    format_string = Localization.GetString("RSTR_BAYER_GBRG", "Bayer GBRG");
                    break;
                case BayerFormat.BAYER_RGGB:
                    format_string = Localization.GetString("RSTR_BAYER_RGGB", "Bayer RGGB");
                    break;
                case BayerFormat.BAYER_BGGR:
                    format_string = Localization.GetString("RSTR_BAYER_BGGR", "Bayer BGGR");
                    break;
                case BayerFormat.BAYER_NO:
                    // BAYER_NO falls back to "---", so a monochrome sensor shows a placeholder
                    // instead of a format name.
                    format_string = Localization.GetString("RSTR_BAYER_NO", "---");
                    break;
            }
            return format_string;
        }

        /// <summary>
        /// Converts SSD backup mode into [multilanguage] string
        /// </summary>
        /// <param name="mode">backup mode, see BackupModeSSD</param>
        /// <returns>backup mode as string.</returns>
        public static string ToString(BackupModeSSD mode)
        {
            string mode_string;
    
            switch (mode) {
                default:
                    // The backup mode uses its own undefined key, RSTR_BAK_MODE_SSD_UNDEFINED, not
                    // the shared one.
                    mode_string = 
                        Localization.GetString("RSTR_BAK_MODE_SSD_UNDEFINED","Not Defined");
                    break;
                case BackupModeSSD.BAK_MODE_SSD_MANUAL:
                    mode_string = 
                        Localization.GetString("RSTR_BAK_MODE_SSD_MANUAL","Manual");
                    break;
                case BackupModeSSD.BAK_MODE_SSD_AUTO:
                    mode_string = 
                        Localization.GetString("RSTR_BAK_MODE_SSD_AUTO","Automatic save");
                    break;
                case BackupModeSSD.BAK_MODE_SSD_AUTO_MULTI:
                    mode_string = 
                        Localization.GetString("RSTR_BAK_MODE_SSD_AUTO_MULTI","Automatic save with retrigger");
                    break;
            }
            return mode_string;
        }

        /// <summary>
        /// Converts acquistion mode into [multilanguage] string
        /// </summary>
        /// <param name="mode">acquistion mode, see AcquisitionMode</param>
        /// <returns>acquistion mode as string.</returns>
        public static string ToString(AcquisitionMode mode)
        {
            string mode_string;
    
            switch (mode) {
                default:
                    mode_string = 
                        Localization.GetString("RSTR_NOT_DEFINED","Not Defined");
                    break;
                case AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE:
                    mode_string = 
                        Localization.GetString("RSTR_SINGLE_SEQUENCE","Single Sequence");
                    break;
                case AcquisitionMode.ACQ_MODE_MULTI_SEQUENCE:
                    mode_string = 
                        Localization.GetString("RSTR_MULTI_SEQUENCE","Multi Sequence");
                    break;
                case AcquisitionMode.ACQ_MODE_MULTI_SEGMENT:
                    mode_string = 
                        Localization.GetString("RSTR_MULTI_SEGMENT","Multi Segment");
                    break;
            }
            return mode_string;
        }
        
        /// <summary>
        /// Converts CoaXPress Bitrate into double
        /// </summary>
        /// <param name="bitrate">CoaXPress Bitrate, see CoaXPressBitrate</param>
        /// <returns>CoaXPress Bitrate in Gbit/s. 0 if not defined.</returns>
        public static double ToDouble(Interface.CoaXPressBitrate bitrate)
        {
            // Numeric counterpart of ToString for the bitrate. Both switches must list the same
            // cases with matching values. An undefined bitrate gives 0, so callers must guard
            // against dividing by this result.
            double value;

            switch (bitrate) {
                default:
                    value = 0;
                    break;
                case Interface.CoaXPressBitrate.CXP_1:
                    value = 1.25;
                    break;
                case Interface.CoaXPressBitrate.CXP_2:
                    value = 2.5;
                    break;
                case Interface.CoaXPressBitrate.CXP_3:
                    value = 3.125;
                    break;
                case Interface.CoaXPressBitrate.CXP_5:
                    value = 5;
                    break;
                case Interface.CoaXPressBitrate.CXP_6:
                    value = 6.25;
                    break;
                case Interface.CoaXPressBitrate.CXP_6x4:
                    // Combined rate of four links: 4 × 6.25 = 25 Gbit/s.
                    value = 25;
                    break;
            }
            return value;
        }
    }
}
