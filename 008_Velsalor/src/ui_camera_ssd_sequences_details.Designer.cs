namespace Velsalor
{
    partial class ui_camera_ssd_sequences_details
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tableDetails = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbWBCoefficient_4_Data = new System.Windows.Forms.Label();
            this.m_lbWBCoefficient_4 = new System.Windows.Forms.Label();
            this.m_lbWBCoefficient_3_Data = new System.Windows.Forms.Label();
            this.m_lbWBCoefficient_3 = new System.Windows.Forms.Label();
            this.m_lbWBCoefficient_2_Data = new System.Windows.Forms.Label();
            this.m_lbWBCoefficient_2 = new System.Windows.Forms.Label();
            this.m_lbWBCoefficient_1_Data = new System.Windows.Forms.Label();
            this.m_lbDescription = new System.Windows.Forms.Label();
            this.m_lbFramerateRealData = new System.Windows.Forms.Label();
            this.m_lbFramerateReal = new System.Windows.Forms.Label();
            this.m_lbFramerateData = new System.Windows.Forms.Label();
            this.m_lbFramerate = new System.Windows.Forms.Label();
            this.m_lbAcquisitionModeData = new System.Windows.Forms.Label();
            this.m_lbAcquisitionMode = new System.Windows.Forms.Label();
            this.m_lbTriggerPositionData = new System.Windows.Forms.Label();
            this.m_lbTriggerPosition = new System.Windows.Forms.Label();
            this.m_lbColorModeData = new System.Windows.Forms.Label();
            this.m_lbColorMode = new System.Windows.Forms.Label();
            this.m_lbBitsPerPixelData = new System.Windows.Forms.Label();
            this.m_lbBitsPerPixel = new System.Windows.Forms.Label();
            this.m_lbNumberOfImagesData = new System.Windows.Forms.Label();
            this.m_lbNumberOfImages = new System.Windows.Forms.Label();
            this.m_lbExposureTimeData = new System.Windows.Forms.Label();
            this.m_lbExposureTime = new System.Windows.Forms.Label();
            this.m_lbResolutionData = new System.Windows.Forms.Label();
            this.m_lbResolution = new System.Windows.Forms.Label();
            this.m_lbNameData = new System.Windows.Forms.Label();
            this.m_lbName = new System.Windows.Forms.Label();
            this.m_lbSerialCamera = new System.Windows.Forms.Label();
            this.m_lbSerialCameraData = new System.Windows.Forms.Label();
            this.m_tbDescriptionData = new System.Windows.Forms.TextBox();
            this.m_lbBayerFormat = new System.Windows.Forms.Label();
            this.m_lbBayerFormatData = new System.Windows.Forms.Label();
            this.m_lbWBCoefficient_1 = new System.Windows.Forms.Label();
            this.m_tableDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tableDetails
            // 
            this.m_tableDetails.ColumnCount = 2;
            this.m_tableDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tableDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tableDetails.Controls.Add(this.m_lbWBCoefficient_4_Data, 1, 15);
            this.m_tableDetails.Controls.Add(this.m_lbWBCoefficient_4, 0, 15);
            this.m_tableDetails.Controls.Add(this.m_lbWBCoefficient_3_Data, 1, 14);
            this.m_tableDetails.Controls.Add(this.m_lbWBCoefficient_3, 0, 14);
            this.m_tableDetails.Controls.Add(this.m_lbWBCoefficient_2_Data, 1, 13);
            this.m_tableDetails.Controls.Add(this.m_lbWBCoefficient_2, 0, 13);
            this.m_tableDetails.Controls.Add(this.m_lbWBCoefficient_1_Data, 1, 12);
            this.m_tableDetails.Controls.Add(this.m_lbDescription, 0, 16);
            this.m_tableDetails.Controls.Add(this.m_lbFramerateRealData, 1, 10);
            this.m_tableDetails.Controls.Add(this.m_lbFramerateReal, 0, 10);
            this.m_tableDetails.Controls.Add(this.m_lbFramerateData, 1, 9);
            this.m_tableDetails.Controls.Add(this.m_lbFramerate, 0, 9);
            this.m_tableDetails.Controls.Add(this.m_lbAcquisitionModeData, 1, 8);
            this.m_tableDetails.Controls.Add(this.m_lbAcquisitionMode, 0, 8);
            this.m_tableDetails.Controls.Add(this.m_lbTriggerPositionData, 1, 7);
            this.m_tableDetails.Controls.Add(this.m_lbTriggerPosition, 0, 7);
            this.m_tableDetails.Controls.Add(this.m_lbColorModeData, 1, 6);
            this.m_tableDetails.Controls.Add(this.m_lbColorMode, 0, 6);
            this.m_tableDetails.Controls.Add(this.m_lbBitsPerPixelData, 1, 5);
            this.m_tableDetails.Controls.Add(this.m_lbBitsPerPixel, 0, 5);
            this.m_tableDetails.Controls.Add(this.m_lbNumberOfImagesData, 1, 4);
            this.m_tableDetails.Controls.Add(this.m_lbNumberOfImages, 0, 4);
            this.m_tableDetails.Controls.Add(this.m_lbExposureTimeData, 1, 3);
            this.m_tableDetails.Controls.Add(this.m_lbExposureTime, 0, 3);
            this.m_tableDetails.Controls.Add(this.m_lbResolutionData, 1, 2);
            this.m_tableDetails.Controls.Add(this.m_lbResolution, 0, 2);
            this.m_tableDetails.Controls.Add(this.m_lbNameData, 1, 0);
            this.m_tableDetails.Controls.Add(this.m_lbName, 0, 0);
            this.m_tableDetails.Controls.Add(this.m_lbSerialCamera, 0, 1);
            this.m_tableDetails.Controls.Add(this.m_lbSerialCameraData, 1, 1);
            this.m_tableDetails.Controls.Add(this.m_tbDescriptionData, 1, 16);
            this.m_tableDetails.Controls.Add(this.m_lbBayerFormat, 0, 11);
            this.m_tableDetails.Controls.Add(this.m_lbBayerFormatData, 1, 11);
            this.m_tableDetails.Controls.Add(this.m_lbWBCoefficient_1, 0, 12);
            this.m_tableDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableDetails.Location = new System.Drawing.Point(0, 0);
            this.m_tableDetails.Name = "m_tableDetails";
            this.m_tableDetails.RowCount = 17;
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableDetails.Size = new System.Drawing.Size(267, 409);
            this.m_tableDetails.TabIndex = 0;
            // 
            // m_lbWBCoefficient_4_Data
            // 
            this.m_lbWBCoefficient_4_Data.AutoSize = true;
            this.m_lbWBCoefficient_4_Data.Location = new System.Drawing.Point(136, 300);
            this.m_lbWBCoefficient_4_Data.Name = "m_lbWBCoefficient_4_Data";
            this.m_lbWBCoefficient_4_Data.Size = new System.Drawing.Size(128, 20);
            this.m_lbWBCoefficient_4_Data.TabIndex = 34;
            this.m_lbWBCoefficient_4_Data.Text = "%WBCOEFFICIENT_4_Data%";
            // 
            // m_lbWBCoefficient_4
            // 
            this.m_lbWBCoefficient_4.AutoSize = true;
            this.m_lbWBCoefficient_4.Location = new System.Drawing.Point(3, 300);
            this.m_lbWBCoefficient_4.Name = "m_lbWBCoefficient_4";
            this.m_lbWBCoefficient_4.Size = new System.Drawing.Size(122, 13);
            this.m_lbWBCoefficient_4.TabIndex = 33;
            this.m_lbWBCoefficient_4.Text = "%WBCOEFFICIENT_4%";
            // 
            // m_lbWBCoefficient_3_Data
            // 
            this.m_lbWBCoefficient_3_Data.AutoSize = true;
            this.m_lbWBCoefficient_3_Data.Location = new System.Drawing.Point(136, 280);
            this.m_lbWBCoefficient_3_Data.Name = "m_lbWBCoefficient_3_Data";
            this.m_lbWBCoefficient_3_Data.Size = new System.Drawing.Size(128, 20);
            this.m_lbWBCoefficient_3_Data.TabIndex = 32;
            this.m_lbWBCoefficient_3_Data.Text = "%WBCOEFFICIENT_3_Data%";
            // 
            // m_lbWBCoefficient_3
            // 
            this.m_lbWBCoefficient_3.AutoSize = true;
            this.m_lbWBCoefficient_3.Location = new System.Drawing.Point(3, 280);
            this.m_lbWBCoefficient_3.Name = "m_lbWBCoefficient_3";
            this.m_lbWBCoefficient_3.Size = new System.Drawing.Size(122, 13);
            this.m_lbWBCoefficient_3.TabIndex = 31;
            this.m_lbWBCoefficient_3.Text = "%WBCOEFFICIENT_3%";
            // 
            // m_lbWBCoefficient_2_Data
            // 
            this.m_lbWBCoefficient_2_Data.AutoSize = true;
            this.m_lbWBCoefficient_2_Data.Location = new System.Drawing.Point(136, 260);
            this.m_lbWBCoefficient_2_Data.Name = "m_lbWBCoefficient_2_Data";
            this.m_lbWBCoefficient_2_Data.Size = new System.Drawing.Size(128, 20);
            this.m_lbWBCoefficient_2_Data.TabIndex = 30;
            this.m_lbWBCoefficient_2_Data.Text = "%WBCOEFFICIENT_2_Data%";
            // 
            // m_lbWBCoefficient_2
            // 
            this.m_lbWBCoefficient_2.AutoSize = true;
            this.m_lbWBCoefficient_2.Location = new System.Drawing.Point(3, 260);
            this.m_lbWBCoefficient_2.Name = "m_lbWBCoefficient_2";
            this.m_lbWBCoefficient_2.Size = new System.Drawing.Size(122, 13);
            this.m_lbWBCoefficient_2.TabIndex = 29;
            this.m_lbWBCoefficient_2.Text = "%WBCOEFFICIENT_2%";
            // 
            // m_lbWBCoefficient_1_Data
            // 
            this.m_lbWBCoefficient_1_Data.AutoSize = true;
            this.m_lbWBCoefficient_1_Data.Location = new System.Drawing.Point(136, 240);
            this.m_lbWBCoefficient_1_Data.Name = "m_lbWBCoefficient_1_Data";
            this.m_lbWBCoefficient_1_Data.Size = new System.Drawing.Size(128, 20);
            this.m_lbWBCoefficient_1_Data.TabIndex = 28;
            this.m_lbWBCoefficient_1_Data.Text = "%WBCOEFFICIENT_1_Data%";
            // 
            // m_lbDescription
            // 
            this.m_lbDescription.AutoSize = true;
            this.m_lbDescription.Location = new System.Drawing.Point(3, 320);
            this.m_lbDescription.Name = "m_lbDescription";
            this.m_lbDescription.Size = new System.Drawing.Size(96, 13);
            this.m_lbDescription.TabIndex = 25;
            this.m_lbDescription.Text = "%DESCRIPTION%";
            // 
            // m_lbFramerateRealData
            // 
            this.m_lbFramerateRealData.AutoSize = true;
            this.m_lbFramerateRealData.Location = new System.Drawing.Point(136, 200);
            this.m_lbFramerateRealData.Name = "m_lbFramerateRealData";
            this.m_lbFramerateRealData.Size = new System.Drawing.Size(123, 20);
            this.m_lbFramerateRealData.TabIndex = 19;
            this.m_lbFramerateRealData.Text = "%FRAMERATEREAL_DATA%";
            // 
            // m_lbFramerateReal
            // 
            this.m_lbFramerateReal.AutoSize = true;
            this.m_lbFramerateReal.Location = new System.Drawing.Point(3, 200);
            this.m_lbFramerateReal.Name = "m_lbFramerateReal";
            this.m_lbFramerateReal.Size = new System.Drawing.Size(117, 13);
            this.m_lbFramerateReal.TabIndex = 18;
            this.m_lbFramerateReal.Text = "%FRAMERATEREAL%";
            // 
            // m_lbFramerateData
            // 
            this.m_lbFramerateData.AutoSize = true;
            this.m_lbFramerateData.Location = new System.Drawing.Point(136, 180);
            this.m_lbFramerateData.Name = "m_lbFramerateData";
            this.m_lbFramerateData.Size = new System.Drawing.Size(124, 13);
            this.m_lbFramerateData.TabIndex = 17;
            this.m_lbFramerateData.Text = "%FRAMERATE_DATA%";
            // 
            // m_lbFramerate
            // 
            this.m_lbFramerate.AutoSize = true;
            this.m_lbFramerate.Location = new System.Drawing.Point(3, 180);
            this.m_lbFramerate.Name = "m_lbFramerate";
            this.m_lbFramerate.Size = new System.Drawing.Size(89, 13);
            this.m_lbFramerate.TabIndex = 16;
            this.m_lbFramerate.Text = "%FRAMERATE%";
            // 
            // m_lbAcquisitionModeData
            // 
            this.m_lbAcquisitionModeData.AutoSize = true;
            this.m_lbAcquisitionModeData.Location = new System.Drawing.Point(136, 160);
            this.m_lbAcquisitionModeData.Name = "m_lbAcquisitionModeData";
            this.m_lbAcquisitionModeData.Size = new System.Drawing.Size(122, 20);
            this.m_lbAcquisitionModeData.TabIndex = 15;
            this.m_lbAcquisitionModeData.Text = "%ACQUISITIONMODE_DATA%";
            // 
            // m_lbAcquisitionMode
            // 
            this.m_lbAcquisitionMode.AutoSize = true;
            this.m_lbAcquisitionMode.Location = new System.Drawing.Point(3, 160);
            this.m_lbAcquisitionMode.Name = "m_lbAcquisitionMode";
            this.m_lbAcquisitionMode.Size = new System.Drawing.Size(124, 13);
            this.m_lbAcquisitionMode.TabIndex = 14;
            this.m_lbAcquisitionMode.Text = "%ACQUISITIONMODE%";
            // 
            // m_lbTriggerPositionData
            // 
            this.m_lbTriggerPositionData.AutoSize = true;
            this.m_lbTriggerPositionData.Location = new System.Drawing.Point(136, 140);
            this.m_lbTriggerPositionData.Name = "m_lbTriggerPositionData";
            this.m_lbTriggerPositionData.Size = new System.Drawing.Size(121, 20);
            this.m_lbTriggerPositionData.TabIndex = 13;
            this.m_lbTriggerPositionData.Text = "%TRIGGERPOSITION_DATA%";
            // 
            // m_lbTriggerPosition
            // 
            this.m_lbTriggerPosition.AutoSize = true;
            this.m_lbTriggerPosition.Location = new System.Drawing.Point(3, 140);
            this.m_lbTriggerPosition.Name = "m_lbTriggerPosition";
            this.m_lbTriggerPosition.Size = new System.Drawing.Size(123, 13);
            this.m_lbTriggerPosition.TabIndex = 12;
            this.m_lbTriggerPosition.Text = "%TRIGGERPOSITION%";
            // 
            // m_lbColorModeData
            // 
            this.m_lbColorModeData.AutoSize = true;
            this.m_lbColorModeData.Location = new System.Drawing.Point(136, 120);
            this.m_lbColorModeData.Name = "m_lbColorModeData";
            this.m_lbColorModeData.Size = new System.Drawing.Size(127, 13);
            this.m_lbColorModeData.TabIndex = 11;
            this.m_lbColorModeData.Text = "%COLORMODE_DATA%";
            // 
            // m_lbColorMode
            // 
            this.m_lbColorMode.AutoSize = true;
            this.m_lbColorMode.Location = new System.Drawing.Point(3, 120);
            this.m_lbColorMode.Name = "m_lbColorMode";
            this.m_lbColorMode.Size = new System.Drawing.Size(92, 13);
            this.m_lbColorMode.TabIndex = 10;
            this.m_lbColorMode.Text = "%COLORMODE%";
            // 
            // m_lbBitsPerPixelData
            // 
            this.m_lbBitsPerPixelData.AutoSize = true;
            this.m_lbBitsPerPixelData.Location = new System.Drawing.Point(136, 100);
            this.m_lbBitsPerPixelData.Name = "m_lbBitsPerPixelData";
            this.m_lbBitsPerPixelData.Size = new System.Drawing.Size(126, 20);
            this.m_lbBitsPerPixelData.TabIndex = 9;
            this.m_lbBitsPerPixelData.Text = "%BITSPERPIXEL_DATA%";
            // 
            // m_lbBitsPerPixel
            // 
            this.m_lbBitsPerPixel.AutoSize = true;
            this.m_lbBitsPerPixel.Location = new System.Drawing.Point(3, 100);
            this.m_lbBitsPerPixel.Name = "m_lbBitsPerPixel";
            this.m_lbBitsPerPixel.Size = new System.Drawing.Size(99, 13);
            this.m_lbBitsPerPixel.TabIndex = 8;
            this.m_lbBitsPerPixel.Text = "%BITSPERPIXEL%";
            // 
            // m_lbNumberOfImagesData
            // 
            this.m_lbNumberOfImagesData.AutoSize = true;
            this.m_lbNumberOfImagesData.Location = new System.Drawing.Point(136, 80);
            this.m_lbNumberOfImagesData.Name = "m_lbNumberOfImagesData";
            this.m_lbNumberOfImagesData.Size = new System.Drawing.Size(121, 13);
            this.m_lbNumberOfImagesData.TabIndex = 7;
            this.m_lbNumberOfImagesData.Text = "%NOFIMAGES_DATA%";
            // 
            // m_lbNumberOfImages
            // 
            this.m_lbNumberOfImages.AutoSize = true;
            this.m_lbNumberOfImages.Location = new System.Drawing.Point(3, 80);
            this.m_lbNumberOfImages.Name = "m_lbNumberOfImages";
            this.m_lbNumberOfImages.Size = new System.Drawing.Size(86, 13);
            this.m_lbNumberOfImages.TabIndex = 6;
            this.m_lbNumberOfImages.Text = "%NOFIMAGES%";
            // 
            // m_lbExposureTimeData
            // 
            this.m_lbExposureTimeData.AutoSize = true;
            this.m_lbExposureTimeData.Location = new System.Drawing.Point(136, 60);
            this.m_lbExposureTimeData.Name = "m_lbExposureTimeData";
            this.m_lbExposureTimeData.Size = new System.Drawing.Size(128, 20);
            this.m_lbExposureTimeData.TabIndex = 5;
            this.m_lbExposureTimeData.Text = "%EXPOSURETIME_DATA%";
            // 
            // m_lbExposureTime
            // 
            this.m_lbExposureTime.AutoSize = true;
            this.m_lbExposureTime.Location = new System.Drawing.Point(3, 60);
            this.m_lbExposureTime.Name = "m_lbExposureTime";
            this.m_lbExposureTime.Size = new System.Drawing.Size(108, 13);
            this.m_lbExposureTime.TabIndex = 4;
            this.m_lbExposureTime.Text = "%EXPOSURETIME%";
            // 
            // m_lbResolutionData
            // 
            this.m_lbResolutionData.AutoSize = true;
            this.m_lbResolutionData.Location = new System.Drawing.Point(136, 40);
            this.m_lbResolutionData.Name = "m_lbResolutionData";
            this.m_lbResolutionData.Size = new System.Drawing.Size(128, 13);
            this.m_lbResolutionData.TabIndex = 3;
            this.m_lbResolutionData.Text = "%RESOLUTION_DATA%";
            // 
            // m_lbResolution
            // 
            this.m_lbResolution.AutoSize = true;
            this.m_lbResolution.Location = new System.Drawing.Point(3, 40);
            this.m_lbResolution.Name = "m_lbResolution";
            this.m_lbResolution.Size = new System.Drawing.Size(93, 13);
            this.m_lbResolution.TabIndex = 2;
            this.m_lbResolution.Text = "%RESOLUTION%";
            // 
            // m_lbNameData
            // 
            this.m_lbNameData.AutoSize = true;
            this.m_lbNameData.Location = new System.Drawing.Point(136, 0);
            this.m_lbNameData.Name = "m_lbNameData";
            this.m_lbNameData.Size = new System.Drawing.Size(89, 13);
            this.m_lbNameData.TabIndex = 1;
            this.m_lbNameData.Text = "%NAME_DATA%";
            // 
            // m_lbName
            // 
            this.m_lbName.AutoSize = true;
            this.m_lbName.Location = new System.Drawing.Point(3, 0);
            this.m_lbName.Name = "m_lbName";
            this.m_lbName.Size = new System.Drawing.Size(54, 13);
            this.m_lbName.TabIndex = 0;
            this.m_lbName.Text = "%NAME%";
            // 
            // m_lbSerialCamera
            // 
            this.m_lbSerialCamera.AutoSize = true;
            this.m_lbSerialCamera.Location = new System.Drawing.Point(3, 20);
            this.m_lbSerialCamera.Name = "m_lbSerialCamera";
            this.m_lbSerialCamera.Size = new System.Drawing.Size(112, 13);
            this.m_lbSerialCamera.TabIndex = 20;
            this.m_lbSerialCamera.Text = "%SERIAL_CAMERA%";
            // 
            // m_lbSerialCameraData
            // 
            this.m_lbSerialCameraData.AutoSize = true;
            this.m_lbSerialCameraData.Location = new System.Drawing.Point(136, 20);
            this.m_lbSerialCameraData.Name = "m_lbSerialCameraData";
            this.m_lbSerialCameraData.Size = new System.Drawing.Size(125, 20);
            this.m_lbSerialCameraData.TabIndex = 21;
            this.m_lbSerialCameraData.Text = "%SERIAL_CAMERA_DATA%";
            // 
            // m_tbDescriptionData
            // 
            this.m_tbDescriptionData.BackColor = System.Drawing.Color.White;
            this.m_tbDescriptionData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbDescriptionData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbDescriptionData.Location = new System.Drawing.Point(136, 323);
            this.m_tbDescriptionData.MaxLength = 128;
            this.m_tbDescriptionData.Multiline = true;
            this.m_tbDescriptionData.Name = "m_tbDescriptionData";
            this.m_tbDescriptionData.ReadOnly = true;
            this.m_tbDescriptionData.Size = new System.Drawing.Size(128, 166);
            this.m_tbDescriptionData.TabIndex = 26;
            this.m_tbDescriptionData.Text = "%DESCRIPTION_DATA%";
            // 
            // m_lbBayerFormat
            // 
            this.m_lbBayerFormat.AutoSize = true;
            this.m_lbBayerFormat.Location = new System.Drawing.Point(3, 220);
            this.m_lbBayerFormat.Name = "m_lbBayerFormat";
            this.m_lbBayerFormat.Size = new System.Drawing.Size(110, 13);
            this.m_lbBayerFormat.TabIndex = 22;
            this.m_lbBayerFormat.Text = "%BAYER_FORMAT%";
            // 
            // m_lbBayerFormatData
            // 
            this.m_lbBayerFormatData.AutoSize = true;
            this.m_lbBayerFormatData.Location = new System.Drawing.Point(136, 220);
            this.m_lbBayerFormatData.Name = "m_lbBayerFormatData";
            this.m_lbBayerFormatData.Size = new System.Drawing.Size(123, 20);
            this.m_lbBayerFormatData.TabIndex = 23;
            this.m_lbBayerFormatData.Text = "%BAYER_FORMAT_DATA%";
            // 
            // m_lbWBCoefficient_1
            // 
            this.m_lbWBCoefficient_1.AutoSize = true;
            this.m_lbWBCoefficient_1.Location = new System.Drawing.Point(3, 240);
            this.m_lbWBCoefficient_1.Name = "m_lbWBCoefficient_1";
            this.m_lbWBCoefficient_1.Size = new System.Drawing.Size(122, 13);
            this.m_lbWBCoefficient_1.TabIndex = 27;
            this.m_lbWBCoefficient_1.Text = "%WBCOEFFICIENT_1%";
            // 
            // ui_camera_ssd_sequences_details
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(267, 409);
            this.Controls.Add(this.m_tableDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ui_camera_ssd_sequences_details";
            this.Text = "ui_camera_ssd_sequences_details";
            this.m_tableDetails.ResumeLayout(false);
            this.m_tableDetails.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_tableDetails;
        private System.Windows.Forms.Label m_lbFramerateRealData;
        private System.Windows.Forms.Label m_lbFramerateReal;
        private System.Windows.Forms.Label m_lbFramerateData;
        private System.Windows.Forms.Label m_lbFramerate;
        private System.Windows.Forms.Label m_lbAcquisitionModeData;
        private System.Windows.Forms.Label m_lbAcquisitionMode;
        private System.Windows.Forms.Label m_lbTriggerPositionData;
        private System.Windows.Forms.Label m_lbTriggerPosition;
        private System.Windows.Forms.Label m_lbColorModeData;
        private System.Windows.Forms.Label m_lbColorMode;
        private System.Windows.Forms.Label m_lbBitsPerPixelData;
        private System.Windows.Forms.Label m_lbBitsPerPixel;
        private System.Windows.Forms.Label m_lbNumberOfImagesData;
        private System.Windows.Forms.Label m_lbNumberOfImages;
        private System.Windows.Forms.Label m_lbExposureTimeData;
        private System.Windows.Forms.Label m_lbExposureTime;
        private System.Windows.Forms.Label m_lbResolutionData;
        private System.Windows.Forms.Label m_lbResolution;
        private System.Windows.Forms.Label m_lbNameData;
        private System.Windows.Forms.Label m_lbSerialCamera;
        private System.Windows.Forms.Label m_lbSerialCameraData;
        private System.Windows.Forms.Label m_lbBayerFormat;
        private System.Windows.Forms.Label m_lbBayerFormatData;
        private System.Windows.Forms.Label m_lbDescription;
        private System.Windows.Forms.TextBox m_tbDescriptionData;
        private System.Windows.Forms.Label m_lbWBCoefficient_4_Data;
        private System.Windows.Forms.Label m_lbWBCoefficient_4;
        private System.Windows.Forms.Label m_lbWBCoefficient_3_Data;
        private System.Windows.Forms.Label m_lbWBCoefficient_3;
        private System.Windows.Forms.Label m_lbWBCoefficient_2_Data;
        private System.Windows.Forms.Label m_lbWBCoefficient_2;
        private System.Windows.Forms.Label m_lbWBCoefficient_1_Data;
        private System.Windows.Forms.Label m_lbWBCoefficient_1;
        private System.Windows.Forms.Label m_lbName;
    }
}
