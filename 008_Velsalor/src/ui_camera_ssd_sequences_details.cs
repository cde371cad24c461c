/*
 * Shows the properties of one recorded sequence as a read-only two-column grid, with captions on
 * the left and values on the right. The constructor builds the controls, then gives every caption
 * localized text plus a colon and every value a localized placeholder, replacing all of the
 * designer's %...% texts. Callers then push values through the public setters, each of which
 * formats its argument into a single value control. The Show methods can hide the Bayer format
 * row, the four white-balance rows or the description. The setters keep no state of their own, so
 * they can be called in any order and more than once.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Velsalor
{
    public partial class ui_camera_ssd_sequences_details : Form
    {
        public ui_camera_ssd_sequences_details()
        {
            // InitializeComponent creates the controls and must run first, because
            // InitializeControls writes to their Text properties, which would fail while the
            // fields are still null.
            InitializeComponent();
            // Replaces every designer placeholder text, so the form never shows the %...% strings
            // at runtime.
            InitializeControls();
        }

        #region METHODS


        /// <summary>
        /// Sets Name data
        /// </summary>
        /// <param name="name">Name of the sequence</param>
        public void SequenceName(string name)
        {
            // The name is shown as given; unlike Description, an empty string is not replaced by
            // the placeholder and leaves the value cell blank.
            m_lbNameData.Text = name;
        }

        /// <summary>
        /// Sets Serial camera data
        /// </summary>
        /// <param name="serial">Sequence camera serial</param>
        public void SerialNoCamera(string serial)
        {
            // Also shown as given, with no placeholder substitution for an empty string.
            m_lbSerialCameraData.Text = serial;
        }

        /// <summary>
        /// Sets resolution data
        /// </summary>
        /// <param name="res_x">Resolution in X axis</param>
        /// <param name="res_y">Resolution in Y axis</param>
        public void Resolution(int res_x, int res_y)
        {
            // Joins width and height with " x ", so 1920 and 1080 appear as "1920 x 1080".
            m_lbResolutionData.Text = System.Convert.ToString(res_x) + " x " + System.Convert.ToString(res_y);
        }

        /// <summary>
        /// Sets Exposure time data
        /// </summary>
        /// <param name="exposure_time_in_us">Exposure time</param>
        public void ExposureTime(long exposure_time_in_us)
        {
            // The raw integer is shown unchanged; the unit appears only in the caption text, and
            // no conversion happens here.
            m_lbExposureTimeData.Text = System.Convert.ToString(exposure_time_in_us);
        }

        /// <summary>
        /// Sets number of images data
        /// </summary>
        /// <param name="nof_images">Count of images</param>
        public void Images(long nof_images)
        {
            m_lbNumberOfImagesData.Text = System.Convert.ToString(nof_images);
        }

        /// <summary>
        /// Sets bit per pixel data
        /// </summary>
        /// <param name="format">Sensor format</param>
        public void BitPerPixel(Velsalor.Device.Camera.SensorFormat format)
        {
            // The text comes from the Camera.Convert overload for the sensor format, so this row
            // shows whatever that overload returns for the format.
            m_lbBitsPerPixelData.Text = Velsalor.Device.Camera.Convert.ToString(format);
        }

        /// <summary>
        /// Sets color mode data
        /// </summary>
        /// <param name="mode">ColorFormat</param>
        public void ColorMode(Velsalor.Device.Camera.ColorFormat mode)
        {
            // Uses the Camera.Convert overload for color formats, in the same way as BitPerPixel.
            m_lbColorModeData.Text = Velsalor.Device.Camera.Convert.ToString(mode);
        }

        /// <summary>
        /// Sets Trigger position data
        /// </summary>
        /// <param name="trigger_pos">Trigger position</param>
        public void TriggerPosition(long trigger_pos)
        {
            // Shows one more than the value passed, so a trigger position of 0 appears as 1 and 99
            // as 100.
            m_lbTriggerPositionData.Text = (trigger_pos + 1).ToString();
        }

        /// <summary>
        /// Sets Acquisition mode data
        /// </summary>
        /// <param name="mode">Acquisition Mode</param>
        public void AcquisitionMode(Velsalor.Device.Camera.AcquisitionMode mode)
        {
            m_lbAcquisitionModeData.Text = Velsalor.Device.Camera.Convert.ToString(mode);
        }

        /// <summary>
        /// Sets framerate data
        /// </summary>
        /// <param name="frame_rate">Framerate</param>
        public void Framerate(int frame_rate)
        {
            // Shown as a plain integer with no rounding, unlike the measured framerate.
            m_lbFramerateData.Text = (frame_rate).ToString();
        }

        /// <summary>
        /// Sets measured framerate data
        /// </summary>
        /// <param name="frame_rate_real">Measured framerate</param>
        public void FramerateReal(double frame_rate_real)
        {
            // Rounded to three decimals and formatted with the invariant culture, so the separator
            // is always a dot; 29.97003 shows as "29.97" and 25.0 as "25".
            m_lbFramerateRealData.Text = Math.Round(frame_rate_real, 3).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets Bayer format data
        /// </summary>
        /// <param name="format">Bayer format</param>
        public void BayerFormat(Velsalor.Device.Camera.BayerFormat format)
        {
            m_lbBayerFormatData.Text = Velsalor.Device.Camera.Convert.ToString(format);
        }

        /// <summary>
        /// Sets WB Coefficient data 
        /// </summary>
        /// <param name="coefficient">Coefficient</param>
        public void WBCoefficient1(int coefficient)
        {
            // Scales the raw integer by 1/1024, so 1024 gives 1.0, 1536 gives 1.5 and 1000 gives
            // 0.9765625.
            double coefficient_1 = (coefficient * (1.0/1024.0));           
            // Rounds to three decimals and formats with the invariant culture, so 0.9765625 shows
            // as "0.977" and 1.5 as "1.5".
            m_lbWBCoefficient_1_Data.Text = (Math.Round(coefficient_1, 3).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets WB Coefficient data 
        /// </summary>
        /// <param name="coefficient">Coefficient</param>
        public void WBCoefficient2(int coefficient)
        {
            // Uses the same 1/1024 scaling as WBCoefficient1, so 2048 gives 2.0.
            double coefficient_2 = (coefficient * (1.0/1024.0));            
            m_lbWBCoefficient_2_Data.Text = (Math.Round(coefficient_2, 3).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets WB Coefficient data 
        /// </summary>
        /// <param name="coefficient">Coefficient</param>
        public void WBCoefficient3(int coefficient)
        {
            // Uses the same 1/1024 scaling as WBCoefficient1, written to the third coefficient
            // row.
            double coefficient_3 = (coefficient * (1.0/1024.0));            
            m_lbWBCoefficient_3_Data.Text = (Math.Round(coefficient_3, 3).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets WB Coefficient data 
        /// </summary>
        /// <param name="coefficient">Coefficient</param>
        public void WBCoefficient4(int coefficient)
        {
            // Uses the same 1/1024 scaling as WBCoefficient1, written to the fourth coefficient
            // row.
            double coefficient_4 = (coefficient * (1.0/1024.0));            
            m_lbWBCoefficient_4_Data.Text = (Math.Round(coefficient_4, 3).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Shows/hides Bayer format
        /// </summary>
        /// <param name="show">Flag indicating whether to show Bayer format or hide it</param>
        public void ShowBayerFormat(bool show)
        {
            /* shows or hides Bayer format */
            m_lbBayerFormat.Visible = show;
            // Hiding the labels alone would still leave an empty 20-pixel row, hence the row style
            // change below.
            m_lbBayerFormatData.Visible = show;

            // Row 11 holds the Bayer format pair. Absolute keeps the designer height of 20, while
            // AutoSize lets the row shrink to fit its visible controls, none when hidden, so the
            // rows below move up.
            m_tableDetails.RowStyles[11].SizeType = show ? SizeType.Absolute : SizeType.AutoSize;
        }

        /// <summary> 
        /// Shows/hides WB coefficients
        /// </summary>
        /// <param name="show">Flag indicating whether to show WB coefficients or hide them</param>
        public void ShowWBCoefficients(bool show)
        {
            /* shows or hides labels for WB coefficients */
            m_lbWBCoefficient_1.Visible = show;
            m_lbWBCoefficient_2.Visible = show;
            m_lbWBCoefficient_3.Visible = show;
            m_lbWBCoefficient_4.Visible = show;
            m_lbWBCoefficient_1_Data.Visible = show;
            m_lbWBCoefficient_2_Data.Visible = show;
            m_lbWBCoefficient_3_Data.Visible = show;
            m_lbWBCoefficient_4_Data.Visible = show;

            // Rows 12 to 15 hold coefficient pairs 1 to 4 in order; each row is switched between
            // Absolute and AutoSize as in ShowBayerFormat.
            m_tableDetails.RowStyles[12].SizeType = show ? SizeType.Absolute : SizeType.AutoSize;
            m_tableDetails.RowStyles[13].SizeType = show ? SizeType.Absolute : SizeType.AutoSize;
            m_tableDetails.RowStyles[14].SizeType = show ? SizeType.Absolute : SizeType.AutoSize;
            m_tableDetails.RowStyles[15].SizeType = show ? SizeType.Absolute : SizeType.AutoSize;
        }

        /// <summary>
        /// Sets description
        /// </summary>
        /// <param name="user_information">Description</param>
        public void Description(string user_information)
        {
            // user_information must not be null, since Length is read before any check. An empty
            // string shows the same placeholder that InitializeControls sets.
            if (user_information.Length > 0)
            {
                // MaxLength on this box limits only typing, so text set here is shown in full. The
                // box is read-only and multiline and fills the last, auto-sized row.
                m_tbDescriptionData.Text = user_information;
            }
            else
            {
                m_tbDescriptionData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            }
        }

        /// <summary>
        /// Shows/hides description
        /// </summary>
        /// <param name="visible">Flag indicating whether to show description or hide it</param>
        public void ShowDescription(bool visible)
        {
            m_lbDescription.Visible = visible;
            // Only visibility changes here; unlike the other Show methods, no row style is
            // touched.
            m_tbDescriptionData.Visible = visible;
        }

        /// <summary>
        /// Initializes all controls
        /// </summary>
        private void InitializeControls()
        {
            /* left side labels */
            m_lbAcquisitionMode.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_ACQ_MODE", "Acquisition Mode") + ":";
            // Every caption is the localized string for its key with a colon appended; each call
            // passes the English text alongside the key.
            m_lbSerialCamera.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_SERIAL_CAMERA", "Camera serial number") + ":";
            m_lbBitsPerPixel.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_BIT_PER_PIXEL", "Bits per pixel") + ":";
            m_lbColorMode.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_COLOR_MODE", "Color mode") + ":";
            m_lbExposureTime.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EXPOSURE_TIME", "Exposure time [µs]") + ":";
            m_lbFramerate.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_FRAMERATE", "Framerate [FPS]") + ":";
            m_lbFramerateReal.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_FRAMERATE_READ", "Framerate real [FPS]") + ":";
            m_lbName.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_NAME", "Name") + ":";
            m_lbNumberOfImages.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_IMAGES", "Images") + ":";
            m_lbResolution.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_RESOLUTION", "Resolution") + ":";
            m_lbTriggerPosition.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_TRIGGER_POSITION", "Trigger position") + ":";
            m_lbBayerFormat.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_BAYER_FORMAT", "Bayer format") + ":";
            m_lbDescription.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_DESCRIPTION", "Description") + ":";
            // The coefficient captions are set even if the rows are hidden later, so showing them
            // again needs no further setup.
            m_lbWBCoefficient_1.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_WB_COEFFICIENT_1", "WB Coefficient 1") + ":";
            m_lbWBCoefficient_2.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_WB_COEFFICIENT_2", "WB Coefficient 2") + ":";
            m_lbWBCoefficient_3.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_WB_COEFFICIENT_3", "WB Coefficient 3") + ":";
            m_lbWBCoefficient_4.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_WB_COEFFICIENT_4", "WB Coefficient 4") + ":";
            
            /* right side labels */
            m_lbAcquisitionModeData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            // Every value cell, including the description box, starts with the same placeholder
            // until a setter overwrites it.
            m_lbSerialCameraData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbBitsPerPixelData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbColorModeData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbExposureTimeData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbFramerateData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbFramerateRealData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbNameData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbNumberOfImagesData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbResolutionData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbTriggerPositionData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbBayerFormatData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_tbDescriptionData.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbWBCoefficient_1_Data.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbWBCoefficient_2_Data.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            m_lbWBCoefficient_3_Data.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
            // Coefficient values keep the placeholder until the matching WBCoefficient setter
            // runs, even after ShowWBCoefficients(true).
            m_lbWBCoefficient_4_Data.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_DETAILS_EMPTY_DATA", "---");
        }

        #endregion
    }
}
