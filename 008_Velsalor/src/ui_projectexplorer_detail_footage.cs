/*
 * Shows the details of one project footage as a two-column list of captions and values, with a
 * preview area underneath. The constructor stores the footage and logger, builds the controls in
 * InitializeComponent, and then fills them in InitializeControls. Captions come from
 * Resource.Localization. Values are read from the footage and formatted, some of them through the
 * Device.Camera Convert helpers. A null footage leaves every value blank and skips the preview.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Velsalor.Device.Camera;

namespace Velsalor
{
    public partial class ui_projectexplorer_detail_footage : Form
    {

        #region Private members

		/// <summary>
		/// Holds every caption and value label: captions sit in column 0 and values in column 1,
		/// one row per property.
		/// </summary>
		TableLayoutPanel m_tablePanel;

		Label m_lbNameData;
		Label m_lbName;

		Label m_lbResolution;
		Label m_lbResolutionData;

		Label m_lbNumberOfImages;
		Label m_lbNumberOfImagesData;

		Label m_lbBitsPerPixel;
		Label m_lbBitsPerPixelData;

		Label m_lbColorMode;
		Label m_lbColorModeData;

		/// <summary>
		/// May be null; InitializeControls checks it and falls back to empty values.
		/// </summary>
		Velsalor.Project.Footage m_footage;

		PictureBox m_pbPreview;
		Label m_lbTriggerPosition;
		Label m_lbTriggerPositionData;
		Label m_lbFrameRateReal;
		Label m_lbFrameRateRealData;
		Label m_lbAcquisitionMode;
		Label m_lbAcquisitionModeData;

		Label m_lbNumberSequences;
		Label m_lbFrameRate;
		Label m_lbFrameRateData;
		Label m_lbNumberSequencesData;
		Label m_lblExposureTime;
		Label m_lblExposureTimeData;
		Label m_lbDescription;

		Panel m_panelText;
		Panel m_panelImage;

		TextBox m_tbDescriptionData;

        /// <summary>
        /// May be null; each LogMessage* wrapper checks it before forwarding.
        /// </summary>
        Application.Logging m_logger;

        System.ComponentModel.Container components;
        #endregion

        #region Public interface

        /// <summary>
        /// The order matters: InitializeControls reads m_footage and writes to the labels, so the
        /// fields must be set and InitializeComponent must have created the controls before it
        /// runs.
        /// </summary>
        public ui_projectexplorer_detail_footage(Velsalor.Project.Footage footage, Velsalor.Application.Logging logger)
        {
            m_footage = footage;
            
            m_logger = logger;   
            
            InitializeComponent();

            InitializeControls();
        }


        #endregion

        #region Private members

        /// <summary>
        /// base.Dispose sits in a finally block, so it still runs if disposing the components
        /// container throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();

                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Replaces the %...% placeholder texts set by InitializeComponent. Each caption is looked
        /// up by key, with a default text passed alongside, and gets a trailing colon.
        /// </summary>
        private void InitializeControls()
        {
            m_lbName.Text = Resource.Localization.GetString("RSTR_NAME", "Name") + ":";
            m_lbResolution.Text = Resource.Localization.GetString("RSTR_RESOLUTION", "Resolution") + ":";
            // Joins caption, a space, the unit and a colon; with the second arguments this reads
            // "Exposure time [µs]:".
            m_lblExposureTime.Text = Resource.Localization.GetString("RSTR_FOOTAGE_EXPOSURETIME", "Exposure time") + " " + Resource.Localization.GetString("RSTR_FOOTAGE_EXPOSURETIME_UNIT", "[µs]") + ":";
            m_lbNumberOfImages.Text = Resource.Localization.GetString("RSTR_IMAGES", "Images") + ":";
            m_lbBitsPerPixel.Text = Resource.Localization.GetString("RSTR_BITS_PER_PIXEL", "Bits per pixel") + ":";
            m_lbColorMode.Text = Resource.Localization.GetString("RSTR_COLOR_MODE", "Color mode") + ":";

            m_lbTriggerPosition.Text = Resource.Localization.GetString("RSTR_FOOTAGE_TRIGGERPOSITION", "Trigger position") + ":";
            m_lbAcquisitionMode.Text = Resource.Localization.GetString("RSTR_FOOTAGE_ACQUISITIONMODE", "Acquisition mode") + ":";

            m_lbNumberSequences.Text = Resource.Localization.GetString("RSTR_FOOTAGE_SEQUENCES", "Sequences") + ":";
            m_lbFrameRate.Text = Resource.Localization.GetString("RSTR_FOOTAGE_FRAMERATE", "Framerate") + ":";
            m_lbFrameRateReal.Text = Resource.Localization.GetString("RSTR_FOOTAGE_FRAMERATE_READ", "Framerate real") + ":";
            m_lbDescription.Text = Resource.Localization.GetString("RSTR_FOOTAGE_DESCRIPTION", "Description") + ":";
            if (m_footage != null)
            {
                m_lbNameData.Text = m_footage.Name();
                int resX = m_footage.ResolutionX();
                int resY = m_footage.ResolutionY();
                // A footage of 1920 by 1080 is shown as "1920 x 1080".
                m_lbResolutionData.Text = (resX).ToString() + " x " + (resY).ToString();

                int exposureTime = m_footage.ExposureTime();
                m_lblExposureTimeData.Text = (exposureTime).ToString();

                uint numberOfImages = m_footage.NumberOfImages();
                m_lbNumberOfImagesData.Text = (numberOfImages).ToString();

                m_lbBitsPerPixelData.Text = Velsalor.Device.Camera.Convert.SensorFormatToString(m_footage.BitsPerPixel());
                m_lbColorModeData.Text = Velsalor.Device.Camera.Convert.ColorFormatToString(m_footage.ColorMode());

                // The position is cast to int and shifted by one, so a stored 0 is displayed as 1.
                int triggerPosition = (((int)m_footage.TriggerPosition()) + 1);
                m_lbTriggerPositionData.Text = (triggerPosition).ToString();

                m_lbAcquisitionModeData.Text = Velsalor.Device.Camera.Convert.AcquisitionModeToString(m_footage.AcquisitionMode());

                int numberOfSequences = m_footage.NumberOfSequences();
                m_lbNumberSequencesData.Text = (numberOfSequences).ToString();
                m_tbDescriptionData.Text = m_footage.Description();
                // For a slave sequence both frame rate values show "-" instead of numbers.
                if (m_footage.SlaveSequence())
                {
                    m_lbFrameRateData.Text = "-";
                    m_lbFrameRateRealData.Text = "-";
                }
                else
                {
                    int framerate = m_footage.Framerate();
                    m_lbFrameRateData.Text = (framerate).ToString();

                    double framerateReal = m_footage.FramerateReal();
                    // InvariantCulture keeps '.' as the separator in every locale. "#.0000" always
                    // prints four decimals and drops a leading zero, so 25.5 becomes "25.5000" and
                    // 0.5 becomes ".5000".
                    m_lbFrameRateRealData.Text = (framerateReal).ToString("#.0000", CultureInfo.InvariantCulture);
                }
                // Runs only when a footage is present, after all labels are filled.
                CreatePreview();
            }
            else
            {
                // Captions stay localized, but every value is cleared so no placeholder text stays
                // visible.
                m_lbNameData.Text = "";
                m_lbResolutionData.Text = "";
                m_lblExposureTimeData.Text = "";
                m_lbNumberOfImagesData.Text = "";
                m_lbBitsPerPixelData.Text = "";
                m_lbColorModeData.Text = "";
                m_lbTriggerPositionData.Text = "";
                m_lbAcquisitionModeData.Text = "";
                m_lbNumberSequencesData.Text = "";
                m_lbFrameRateData.Text = "";
                m_lbFrameRateRealData.Text = "";
                m_tbDescriptionData.Text = "";
            }
        }

        #region traces
        /// <summary>
        /// These wrappers turn logging into a no-op when the form was given no logger.
        /// </summary>
        private void LogMessageDebug(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageDebug(message);
            }
        }

        private void LogMessageInfo(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageInfo(message);
            }
        }

        private void LogMessageWarning(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageWarning(message);
            }
        }

        private void LogMessageError(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageError(message);
            }
        }

        private void LogMessageCritical(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageCritical(message);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Builds the layout. The table has 20-pixel rows and sits in m_panelText, which spans the
        /// top 267 pixels. m_panelImage with the preview starts at y 267 and is anchored to the
        /// bottom. Layout is suspended while the controls are added, then resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ui_projectexplorer_detail_footage));
            this.m_tablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbDescription = new System.Windows.Forms.Label();
            this.m_lbFrameRateReal = new System.Windows.Forms.Label();
            this.m_lbFrameRateRealData = new System.Windows.Forms.Label();
            this.m_lbTriggerPosition = new System.Windows.Forms.Label();
            this.m_lbNameData = new System.Windows.Forms.Label();
            this.m_lbName = new System.Windows.Forms.Label();
            this.m_lbResolution = new System.Windows.Forms.Label();
            this.m_lbResolutionData = new System.Windows.Forms.Label();
            this.m_lbNumberOfImages = new System.Windows.Forms.Label();
            this.m_lbNumberOfImagesData = new System.Windows.Forms.Label();
            this.m_lbBitsPerPixel = new System.Windows.Forms.Label();
            this.m_lbBitsPerPixelData = new System.Windows.Forms.Label();
            this.m_lbColorMode = new System.Windows.Forms.Label();
            this.m_lbColorModeData = new System.Windows.Forms.Label();
            this.m_lbTriggerPositionData = new System.Windows.Forms.Label();
            this.m_lbAcquisitionMode = new System.Windows.Forms.Label();
            this.m_lbAcquisitionModeData = new System.Windows.Forms.Label();
            this.m_lbNumberSequences = new System.Windows.Forms.Label();
            this.m_lbFrameRate = new System.Windows.Forms.Label();
            this.m_lbFrameRateData = new System.Windows.Forms.Label();
            this.m_lbNumberSequencesData = new System.Windows.Forms.Label();
            this.m_lblExposureTime = new System.Windows.Forms.Label();
            this.m_lblExposureTimeData = new System.Windows.Forms.Label();
            this.m_tbDescriptionData = new System.Windows.Forms.TextBox();
            this.m_pbPreview = new System.Windows.Forms.PictureBox();
            this.m_panelText = new System.Windows.Forms.Panel();
            this.m_panelImage = new System.Windows.Forms.Panel();
            this.m_tablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbPreview)).BeginInit();
            this.m_panelText.SuspendLayout();
            this.m_panelImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tablePanel
            // 
            this.m_tablePanel.AutoScroll = true;
            this.m_tablePanel.AutoSize = true;
            this.m_tablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tablePanel.BackColor = System.Drawing.Color.White;
            this.m_tablePanel.ColumnCount = 2;
            this.m_tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tablePanel.Controls.Add(this.m_lbDescription, 0, 11);
            this.m_tablePanel.Controls.Add(this.m_lbFrameRateReal, 0, 10);
            this.m_tablePanel.Controls.Add(this.m_lbFrameRateRealData, 0, 10);
            this.m_tablePanel.Controls.Add(this.m_lbTriggerPosition, 0, 6);
            this.m_tablePanel.Controls.Add(this.m_lbNameData, 1, 0);
            this.m_tablePanel.Controls.Add(this.m_lbName, 0, 0);
            this.m_tablePanel.Controls.Add(this.m_lbResolution, 0, 1);
            this.m_tablePanel.Controls.Add(this.m_lbResolutionData, 1, 1);
            this.m_tablePanel.Controls.Add(this.m_lbNumberOfImages, 0, 3);
            this.m_tablePanel.Controls.Add(this.m_lbNumberOfImagesData, 1, 3);
            this.m_tablePanel.Controls.Add(this.m_lbBitsPerPixel, 0, 4);
            this.m_tablePanel.Controls.Add(this.m_lbBitsPerPixelData, 1, 4);
            this.m_tablePanel.Controls.Add(this.m_lbColorMode, 0, 5);
            this.m_tablePanel.Controls.Add(this.m_lbColorModeData, 1, 5);
            this.m_tablePanel.Controls.Add(this.m_lbTriggerPositionData, 1, 6);
            this.m_tablePanel.Controls.Add(this.m_lbAcquisitionMode, 0, 7);
            this.m_tablePanel.Controls.Add(this.m_lbAcquisitionModeData, 1, 7);
            this.m_tablePanel.Controls.Add(this.m_lbNumberSequences, 0, 8);
            this.m_tablePanel.Controls.Add(this.m_lbFrameRate, 0, 9);
            this.m_tablePanel.Controls.Add(this.m_lbFrameRateData, 1, 9);
            this.m_tablePanel.Controls.Add(this.m_lbNumberSequencesData, 1, 8);
            this.m_tablePanel.Controls.Add(this.m_lblExposureTime, 0, 2);
            this.m_tablePanel.Controls.Add(this.m_lblExposureTimeData, 1, 2);
            this.m_tablePanel.Controls.Add(this.m_tbDescriptionData, 1, 11);
            this.m_tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tablePanel.Location = new System.Drawing.Point(0, 0);
            this.m_tablePanel.Name = "m_tablePanel";
            this.m_tablePanel.RowCount = 12;
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tablePanel.Size = new System.Drawing.Size(231, 267);
            this.m_tablePanel.TabIndex = 1;
            // 
            // m_lbDescription
            // 
            this.m_lbDescription.AutoSize = true;
            this.m_lbDescription.Location = new System.Drawing.Point(3, 220);
            this.m_lbDescription.Name = "m_lbDescription";
            this.m_lbDescription.Size = new System.Drawing.Size(96, 13);
            this.m_lbDescription.TabIndex = 38;
            this.m_lbDescription.Text = "%DESCRIPTION%";
            // 
            // m_lbFrameRateReal
            // 
            this.m_lbFrameRateReal.AutoSize = true;
            this.m_lbFrameRateReal.Location = new System.Drawing.Point(3, 200);
            this.m_lbFrameRateReal.Name = "m_lbFrameRateReal";
            this.m_lbFrameRateReal.Size = new System.Drawing.Size(117, 13);
            this.m_lbFrameRateReal.TabIndex = 35;
            this.m_lbFrameRateReal.Text = "%FRAMERATEREAL%";
            // 
            // m_lbFrameRateRealData
            // 
            this.m_lbFrameRateRealData.AutoSize = true;
            this.m_lbFrameRateRealData.Location = new System.Drawing.Point(159, 200);
            this.m_lbFrameRateRealData.Name = "m_lbFrameRateRealData";
            this.m_lbFrameRateRealData.Size = new System.Drawing.Size(152, 13);
            this.m_lbFrameRateRealData.TabIndex = 34;
            this.m_lbFrameRateRealData.Text = "%FRAMERATEREAL_DATA%";
            // 
            // m_lbTriggerPosition
            // 
            this.m_lbTriggerPosition.AutoSize = true;
            this.m_lbTriggerPosition.Location = new System.Drawing.Point(3, 120);
            this.m_lbTriggerPosition.Name = "m_lbTriggerPosition";
            this.m_lbTriggerPosition.Size = new System.Drawing.Size(123, 13);
            this.m_lbTriggerPosition.TabIndex = 27;
            this.m_lbTriggerPosition.Text = "%TRIGGERPOSITION%";
            // 
            // m_lbNameData
            // 
            this.m_lbNameData.AutoSize = true;
            this.m_lbNameData.Location = new System.Drawing.Point(159, 0);
            this.m_lbNameData.Name = "m_lbNameData";
            this.m_lbNameData.Size = new System.Drawing.Size(89, 13);
            this.m_lbNameData.TabIndex = 17;
            this.m_lbNameData.Text = "%NAME_DATA%";
            // 
            // m_lbName
            // 
            this.m_lbName.AutoSize = true;
            this.m_lbName.Location = new System.Drawing.Point(3, 0);
            this.m_lbName.Name = "m_lbName";
            this.m_lbName.Size = new System.Drawing.Size(54, 13);
            this.m_lbName.TabIndex = 16;
            this.m_lbName.Text = "%NAME%";
            // 
            // m_lbResolution
            // 
            this.m_lbResolution.AutoSize = true;
            this.m_lbResolution.Location = new System.Drawing.Point(3, 20);
            this.m_lbResolution.Name = "m_lbResolution";
            this.m_lbResolution.Size = new System.Drawing.Size(93, 13);
            this.m_lbResolution.TabIndex = 18;
            this.m_lbResolution.Text = "%RESOLUTION%";
            // 
            // m_lbResolutionData
            // 
            this.m_lbResolutionData.AutoSize = true;
            this.m_lbResolutionData.Location = new System.Drawing.Point(159, 20);
            this.m_lbResolutionData.Name = "m_lbResolutionData";
            this.m_lbResolutionData.Size = new System.Drawing.Size(128, 13);
            this.m_lbResolutionData.TabIndex = 19;
            this.m_lbResolutionData.Text = "%RESOLUTION_DATA%";
            // 
            // m_lbNumberOfImages
            // 
            this.m_lbNumberOfImages.AutoSize = true;
            this.m_lbNumberOfImages.Location = new System.Drawing.Point(3, 60);
            this.m_lbNumberOfImages.Name = "m_lbNumberOfImages";
            this.m_lbNumberOfImages.Size = new System.Drawing.Size(80, 13);
            this.m_lbNumberOfImages.TabIndex = 20;
            this.m_lbNumberOfImages.Text = "%NOIMAGES%";
            // 
            // m_lbNumberOfImagesData
            // 
            this.m_lbNumberOfImagesData.AutoSize = true;
            this.m_lbNumberOfImagesData.Location = new System.Drawing.Point(159, 60);
            this.m_lbNumberOfImagesData.Name = "m_lbNumberOfImagesData";
            this.m_lbNumberOfImagesData.Size = new System.Drawing.Size(115, 13);
            this.m_lbNumberOfImagesData.TabIndex = 21;
            this.m_lbNumberOfImagesData.Text = "%NOIMAGES_DATA%";
            // 
            // m_lbBitsPerPixel
            // 
            this.m_lbBitsPerPixel.AutoSize = true;
            this.m_lbBitsPerPixel.Location = new System.Drawing.Point(3, 80);
            this.m_lbBitsPerPixel.Name = "m_lbBitsPerPixel";
            this.m_lbBitsPerPixel.Size = new System.Drawing.Size(99, 13);
            this.m_lbBitsPerPixel.TabIndex = 22;
            this.m_lbBitsPerPixel.Text = "%BITSPERPIXEL%";
            // 
            // m_lbBitsPerPixelData
            // 
            this.m_lbBitsPerPixelData.AutoSize = true;
            this.m_lbBitsPerPixelData.Location = new System.Drawing.Point(159, 80);
            this.m_lbBitsPerPixelData.Name = "m_lbBitsPerPixelData";
            this.m_lbBitsPerPixelData.Size = new System.Drawing.Size(134, 13);
            this.m_lbBitsPerPixelData.TabIndex = 23;
            this.m_lbBitsPerPixelData.Text = "%BITSPERPIXEL_DATA%";
            // 
            // m_lbColorMode
            // 
            this.m_lbColorMode.AutoSize = true;
            this.m_lbColorMode.Location = new System.Drawing.Point(3, 100);
            this.m_lbColorMode.Name = "m_lbColorMode";
            this.m_lbColorMode.Size = new System.Drawing.Size(92, 13);
            this.m_lbColorMode.TabIndex = 24;
            this.m_lbColorMode.Text = "%COLORMODE%";
            // 
            // m_lbColorModeData
            // 
            this.m_lbColorModeData.AutoSize = true;
            this.m_lbColorModeData.Location = new System.Drawing.Point(159, 100);
            this.m_lbColorModeData.Name = "m_lbColorModeData";
            this.m_lbColorModeData.Size = new System.Drawing.Size(127, 13);
            this.m_lbColorModeData.TabIndex = 25;
            this.m_lbColorModeData.Text = "%COLORMODE_DATA%";
            // 
            // m_lbTriggerPositionData
            // 
            this.m_lbTriggerPositionData.AutoSize = true;
            this.m_lbTriggerPositionData.Location = new System.Drawing.Point(159, 120);
            this.m_lbTriggerPositionData.Name = "m_lbTriggerPositionData";
            this.m_lbTriggerPositionData.Size = new System.Drawing.Size(158, 13);
            this.m_lbTriggerPositionData.TabIndex = 26;
            this.m_lbTriggerPositionData.Text = "%TRIGGERPOSITION_DATA%";
            // 
            // m_lbAcquisitionMode
            // 
            this.m_lbAcquisitionMode.AutoSize = true;
            this.m_lbAcquisitionMode.Location = new System.Drawing.Point(3, 140);
            this.m_lbAcquisitionMode.Name = "m_lbAcquisitionMode";
            this.m_lbAcquisitionMode.Size = new System.Drawing.Size(124, 13);
            this.m_lbAcquisitionMode.TabIndex = 28;
            this.m_lbAcquisitionMode.Text = "%ACQUISITIONMODE%";
            // 
            // m_lbAcquisitionModeData
            // 
            this.m_lbAcquisitionModeData.AutoSize = true;
            this.m_lbAcquisitionModeData.Location = new System.Drawing.Point(159, 140);
            this.m_lbAcquisitionModeData.Name = "m_lbAcquisitionModeData";
            this.m_lbAcquisitionModeData.Size = new System.Drawing.Size(159, 13);
            this.m_lbAcquisitionModeData.TabIndex = 29;
            this.m_lbAcquisitionModeData.Text = "%ACQUISITIONMODE_DATA%";
            // 
            // m_lbNumberSequences
            // 
            this.m_lbNumberSequences.AutoSize = true;
            this.m_lbNumberSequences.Location = new System.Drawing.Point(3, 160);
            this.m_lbNumberSequences.Name = "m_lbNumberSequences";
            this.m_lbNumberSequences.Size = new System.Drawing.Size(150, 13);
            this.m_lbNumberSequences.TabIndex = 30;
            this.m_lbNumberSequences.Text = "%NUMBEROFSEQUENCES%";
            // 
            // m_lbFrameRate
            // 
            this.m_lbFrameRate.AutoSize = true;
            this.m_lbFrameRate.Location = new System.Drawing.Point(3, 180);
            this.m_lbFrameRate.Name = "m_lbFrameRate";
            this.m_lbFrameRate.Size = new System.Drawing.Size(89, 13);
            this.m_lbFrameRate.TabIndex = 32;
            this.m_lbFrameRate.Text = "%FRAMERATE%";
            // 
            // m_lbFrameRateData
            // 
            this.m_lbFrameRateData.AutoSize = true;
            this.m_lbFrameRateData.Location = new System.Drawing.Point(159, 180);
            this.m_lbFrameRateData.Name = "m_lbFrameRateData";
            this.m_lbFrameRateData.Size = new System.Drawing.Size(124, 13);
            this.m_lbFrameRateData.TabIndex = 33;
            this.m_lbFrameRateData.Text = "%FRAMERATE_DATA%";
            // 
            // m_lbNumberSequencesData
            // 
            this.m_lbNumberSequencesData.AutoSize = true;
            this.m_lbNumberSequencesData.Location = new System.Drawing.Point(159, 160);
            this.m_lbNumberSequencesData.Name = "m_lbNumberSequencesData";
            this.m_lbNumberSequencesData.Size = new System.Drawing.Size(185, 13);
            this.m_lbNumberSequencesData.TabIndex = 31;
            this.m_lbNumberSequencesData.Text = "%NUMBEROFSEQUENCES_DATA%";
            // 
            // m_lblExposureTime
            // 
            this.m_lblExposureTime.AutoSize = true;
            this.m_lblExposureTime.Location = new System.Drawing.Point(3, 40);
            this.m_lblExposureTime.Name = "m_lblExposureTime";
            this.m_lblExposureTime.Size = new System.Drawing.Size(108, 13);
            this.m_lblExposureTime.TabIndex = 37;
            this.m_lblExposureTime.Text = "%EXPOSURETIME%";
            // 
            // m_lblExposureTimeData
            // 
            this.m_lblExposureTimeData.AutoSize = true;
            this.m_lblExposureTimeData.Location = new System.Drawing.Point(159, 40);
            this.m_lblExposureTimeData.Name = "m_lblExposureTimeData";
            this.m_lblExposureTimeData.Size = new System.Drawing.Size(143, 13);
            this.m_lblExposureTimeData.TabIndex = 36;
            this.m_lblExposureTimeData.Text = "%EXPOSURETIME_DATA%";
            // 
            // m_tbDescriptionData
            // 
            this.m_tbDescriptionData.BackColor = System.Drawing.Color.White;
            this.m_tbDescriptionData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbDescriptionData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbDescriptionData.Location = new System.Drawing.Point(159, 223);
            this.m_tbDescriptionData.Multiline = true;
            this.m_tbDescriptionData.Name = "m_tbDescriptionData";
            this.m_tbDescriptionData.ReadOnly = true;
            this.m_tbDescriptionData.Size = new System.Drawing.Size(185, 53);
            this.m_tbDescriptionData.TabIndex = 39;
            this.m_tbDescriptionData.Text = "%DESCRIPTION_DATA%";
            // 
            // m_pbPreview
            // 
            this.m_pbPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pbPreview.ErrorImage = ((System.Drawing.Image)(resources.GetObject("m_pbPreview.ErrorImage")));
            this.m_pbPreview.Image = ((System.Drawing.Image)(resources.GetObject("m_pbPreview.Image")));
            this.m_pbPreview.InitialImage = ((System.Drawing.Image)(resources.GetObject("m_pbPreview.InitialImage")));
            this.m_pbPreview.Location = new System.Drawing.Point(26, 12);
            this.m_pbPreview.Name = "m_pbPreview";
            this.m_pbPreview.Size = new System.Drawing.Size(173, 90);
            this.m_pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pbPreview.TabIndex = 2;
            this.m_pbPreview.TabStop = false;
            // 
            // m_panelText
            // 
            this.m_panelText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelText.BackColor = System.Drawing.Color.DimGray;
            this.m_panelText.Controls.Add(this.m_tablePanel);
            this.m_panelText.Location = new System.Drawing.Point(0, 0);
            this.m_panelText.Name = "m_panelText";
            this.m_panelText.Size = new System.Drawing.Size(231, 267);
            this.m_panelText.TabIndex = 3;
            // 
            // m_panelImage
            // 
            this.m_panelImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelImage.Controls.Add(this.m_pbPreview);
            this.m_panelImage.Location = new System.Drawing.Point(0, 267);
            this.m_panelImage.Name = "m_panelImage";
            this.m_panelImage.Size = new System.Drawing.Size(231, 116);
            this.m_panelImage.TabIndex = 4;
            // 
            // ui_projectexplorer_detail_footage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(231, 384);
            this.Controls.Add(this.m_panelImage);
            this.Controls.Add(this.m_panelText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ui_projectexplorer_detail_footage";
            this.Text = "ui_projectexplorer_detail_footage";
            this.m_tablePanel.ResumeLayout(false);
            this.m_tablePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbPreview)).EndInit();
            this.m_panelText.ResumeLayout(false);
            this.m_panelText.PerformLayout();
            this.m_panelImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
