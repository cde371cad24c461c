/*
 * Borderless white form that shows a read-only summary of one camera setup as a two-column table
 * of captions and values. The constructor stores the setup and the logger, and builds the
 * controls. InitializeControls then replaces the designer's placeholder texts with localized
 * captions and with values read from the setup, or with empty strings when no setup was passed.
 * The log helpers forward messages only when a logger was given.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velsalor.Device.Camera;

namespace Velsalor
{
	public class ui_projectexplorer_detail_camera_setup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TableLayoutPanel m_tablePanel;
		private System.Windows.Forms.Label            m_lbSyncModeData;
		private System.Windows.Forms.Label            m_lbSyncMode;
		private System.Windows.Forms.Label            m_lbTriggerSourceData;
		private System.Windows.Forms.Label            m_lbTriggerSource;
		private System.Windows.Forms.Label            m_lbTriggerPosData;
		private System.Windows.Forms.Label            m_lbTriggerPos;
		private System.Windows.Forms.Label            m_lbNumberOfFramesData;
		private System.Windows.Forms.Label            m_lbNumberOfFrames;
		private System.Windows.Forms.Label            m_lbFpsData;
		private System.Windows.Forms.Label            m_lbFps;
		private System.Windows.Forms.Label            m_lbResolutionData;
		private System.Windows.Forms.Label            m_lbResolution;
		private System.Windows.Forms.Label            m_lbModelData;
		private System.Windows.Forms.Label            m_lbModel;
		private System.Windows.Forms.Label            m_lbSerialData;
		private System.Windows.Forms.Label            m_lbSerial;
		private System.Windows.Forms.Label            m_lbNameData;
		private System.Windows.Forms.Label            m_lbName;

		/// <summary>
		/// May be null; in that case InitializeControls leaves every value label empty.
		/// </summary>
		private Velsalor.Project.CameraSetup         m_cameraSetup;
		private Velsalor.Application.Logging         m_logger;

		private System.ComponentModel.Container      components = null;

		public ui_projectexplorer_detail_camera_setup(Velsalor.Project.CameraSetup cameraSetup, Velsalor.Application.Logging logger)
		{
			m_cameraSetup          = cameraSetup;
			m_logger               = logger;

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
			// Must run after InitializeComponent, which creates the labels this call writes to.
			InitializeControls();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing )
    {
      // The component container is released only on explicit disposal, not when called from
      // finalization.
      if (disposing)
      {
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Specific Functions

		private void InitializeControls()
		{
			// Each caption is the text returned for its resource key with a colon appended, e.g.
			// "Name:".
			m_lbName.Text       = Velsalor.Resource.Localization.GetString("RSTR_NAME"      , "Name") + ":";
			m_lbSerial.Text     = Velsalor.Resource.Localization.GetString("RSTR_SERIAL"    , "Serial") + ":";
			m_lbModel.Text      = Velsalor.Resource.Localization.GetString("RSTR_MODEL"     , "Model") + ":";
			m_lbResolution.Text = Velsalor.Resource.Localization.GetString("RSTR_RESOLUTION", "Resolution") + ":";
			m_lbFps.Text        = Velsalor.Resource.Localization.GetString("RSTR_FRAMERATE" , "Framerate") + ":";
			m_lbNumberOfFrames.Text    = Velsalor.Resource.Localization.GetString("RSTR_FRAMES"    , "Frames") + ":";
			m_lbTriggerPos.Text        = Velsalor.Resource.Localization.GetString("RSTR_TRIGGER_POSITION", "Trigger position") + ":";
			m_lbTriggerSource.Text     = Velsalor.Resource.Localization.GetString("RSTR_TRIGGER_SOURCE"  , "Trigger source") + ":";
			m_lbSyncMode.Text          = Velsalor.Resource.Localization.GetString("RSTR_SYNCMODE"  , "Syncmode") + ":";

			if (m_cameraSetup != null)
			{	
				m_lbNameData.Text       = m_cameraSetup.Name();
				m_lbSerialData.Text     = m_cameraSetup.Serial();
				// The raw model value is cast to the CameraModel enum, so the label shows the enum
				// member name and not a number.
				m_lbModelData.Text      = ((Velsalor.Device.Camera.CameraModel)m_cameraSetup.Model()).ToString();
				// Shown as width x height; for example, 1024 and 768 give "1024 x 768".
				m_lbResolutionData.Text = m_cameraSetup.ResolutionX().ToString() + " x " + m_cameraSetup.ResolutionY().ToString();
				m_lbFpsData.Text        = m_cameraSetup.Speed().ToString();
				m_lbNumberOfFramesData.Text    = m_cameraSetup.NumberOfFrames().ToString();
				m_lbTriggerPosData.Text        = m_cameraSetup.TriggerPos().ToString();
				m_lbTriggerSourceData.Text     = Velsalor.Device.Camera.Convert.TriggerModeToString(m_cameraSetup.TriggerSource());
				m_lbSyncModeData.Text          = Velsalor.Device.Camera.Convert.SyncModeToString(m_cameraSetup.SyncMode());
			}
      else
			{	
				// Clearing the values also hides the designer placeholders such as %NAME_DATA%.
				m_lbNameData.Text       = "";
				m_lbSerialData.Text     = "";
				m_lbModelData.Text      = "";
				m_lbResolutionData.Text = "";
				m_lbFpsData.Text        = "";
				m_lbNumberOfFramesData.Text    = "";
				m_lbTriggerPosData.Text        = "";
				m_lbTriggerSourceData.Text     = "";
				m_lbSyncModeData.Text          = "";
			}
		}

		#endregion

		#region Log Functions

		/// <summary>
		/// Each logging wrapper drops the message silently when no logger was given.
		/// </summary>
		private void LogMessageDebug(string message)
		{
			if (m_logger != null) m_logger.LogMessageDebug(message);
		}

		private void LogMessageInfo(string message)
		{
			if (m_logger != null) m_logger.LogMessageInfo(message);
		}

		private void LogMessageWarning(string message)
		{
			if (m_logger != null) m_logger.LogMessageWarning(message);
		}

		private void LogMessageError(string message)
		{
			if (m_logger != null) m_logger.LogMessageError(message);
		}

		private void LogMessageCritical(string message)
		{
			if (m_logger != null) m_logger.LogMessageCritical(message);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds nine rows of 20 pixels, with captions in column 0 and values in column 1, docked
		/// to fill a 185 by 180 client area. Layout is suspended while the controls are added and
		/// resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_tablePanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_lbNameData = new System.Windows.Forms.Label();
			this.m_lbSyncModeData = new System.Windows.Forms.Label();;
			this.m_lbSyncMode = new System.Windows.Forms.Label();;
			this.m_lbTriggerSourceData = new System.Windows.Forms.Label();;
			this.m_lbTriggerSource = new System.Windows.Forms.Label();;
			this.m_lbTriggerPosData = new System.Windows.Forms.Label();
			this.m_lbTriggerPos = new System.Windows.Forms.Label();
			this.m_lbNumberOfFramesData = new System.Windows.Forms.Label();;
			this.m_lbNumberOfFrames = new System.Windows.Forms.Label();;
			this.m_lbFpsData = new System.Windows.Forms.Label();;
			this.m_lbFps = new System.Windows.Forms.Label();;
			this.m_lbResolutionData = new System.Windows.Forms.Label();;
			this.m_lbResolution = new System.Windows.Forms.Label();;
			this.m_lbModelData = new System.Windows.Forms.Label();;
			this.m_lbModel = new System.Windows.Forms.Label();;
			this.m_lbSerialData = new System.Windows.Forms.Label();;
			this.m_lbSerial = new System.Windows.Forms.Label();;
			this.m_lbName = new System.Windows.Forms.Label();
			this.m_tablePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tablePanel
			// 
			this.m_tablePanel.ColumnCount = 2;
			this.m_tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_tablePanel.Controls.Add(this.m_lbNameData, 1, 0);
			this.m_tablePanel.Controls.Add(this.m_lbSyncModeData, 1, 8);
			this.m_tablePanel.Controls.Add(this.m_lbSyncMode, 0, 8);
			this.m_tablePanel.Controls.Add(this.m_lbTriggerSourceData, 1, 7);
			this.m_tablePanel.Controls.Add(this.m_lbTriggerSource, 0, 7);
			this.m_tablePanel.Controls.Add(this.m_lbTriggerPosData, 1, 6);
			this.m_tablePanel.Controls.Add(this.m_lbTriggerPos, 0, 6);
			this.m_tablePanel.Controls.Add(this.m_lbNumberOfFramesData, 1, 5);
			this.m_tablePanel.Controls.Add(this.m_lbNumberOfFrames, 0, 5);
			this.m_tablePanel.Controls.Add(this.m_lbFpsData, 1, 4);
			this.m_tablePanel.Controls.Add(this.m_lbFps, 0, 4);
			this.m_tablePanel.Controls.Add(this.m_lbResolutionData, 1, 3);
			this.m_tablePanel.Controls.Add(this.m_lbResolution, 0, 3);
			this.m_tablePanel.Controls.Add(this.m_lbModelData, 1, 2);
			this.m_tablePanel.Controls.Add(this.m_lbModel, 0, 2);
			this.m_tablePanel.Controls.Add(this.m_lbSerialData, 1, 1);
			this.m_tablePanel.Controls.Add(this.m_lbSerial, 0, 1);
			this.m_tablePanel.Controls.Add(this.m_lbName, 0, 0);
			this.m_tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tablePanel.Location = new System.Drawing.Point(0, 0);
			this.m_tablePanel.Name = "m_tablePanel";
			this.m_tablePanel.RowCount = 9;
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.Size = new System.Drawing.Size(185, 180);
			this.m_tablePanel.TabIndex = 0;
			// 
			// m_lbNameData
			// 
			this.m_lbNameData.AutoSize = true;
			this.m_lbNameData.Location = new System.Drawing.Point(132, 0);
			this.m_lbNameData.Name = "m_lbNameData";
			this.m_lbNameData.Size = new System.Drawing.Size(89, 13);
			this.m_lbNameData.TabIndex = 17;
			this.m_lbNameData.Text = "%NAME_DATA%";
			// 
			// m_lbSyncModeData
			// 
			this.m_lbSyncModeData.AutoSize = true;
			this.m_lbSyncModeData.Location = new System.Drawing.Point(132, 160);
			this.m_lbSyncModeData.Name = "m_lbSyncModeData";
			this.m_lbSyncModeData.Size = new System.Drawing.Size(119, 13);
			this.m_lbSyncModeData.TabIndex = 15;
			this.m_lbSyncModeData.Text = "%SYNCMODE_DATA%";
			// 
			// m_lbSyncMode
			// 
			this.m_lbSyncMode.AutoSize = true;
			this.m_lbSyncMode.Location = new System.Drawing.Point(3, 160);
			this.m_lbSyncMode.Name = "m_lbSyncMode";
			this.m_lbSyncMode.Size = new System.Drawing.Size(84, 13);
			this.m_lbSyncMode.TabIndex = 14;
			this.m_lbSyncMode.Text = "%SYNCMODE%";
			// 
			// m_lbTriggerSourceData
			// 
			this.m_lbTriggerSourceData.AutoSize = true;
			this.m_lbTriggerSourceData.Location = new System.Drawing.Point(132, 140);
			this.m_lbTriggerSourceData.Name = "m_lbTriggerSourceData";
			this.m_lbTriggerSourceData.Size = new System.Drawing.Size(158, 13);
			this.m_lbTriggerSourceData.TabIndex = 13;
			this.m_lbTriggerSourceData.Text = "%TRIGGER_SOURCE_DATA%";
			// 
			// m_lbTriggerSource
			// 
			this.m_lbTriggerSource.AutoSize = true;
			this.m_lbTriggerSource.Location = new System.Drawing.Point(3, 140);
			this.m_lbTriggerSource.Name = "m_lbTriggerSource";
			this.m_lbTriggerSource.Size = new System.Drawing.Size(123, 13);
			this.m_lbTriggerSource.TabIndex = 12;
			this.m_lbTriggerSource.Text = "%TRIGGER_SOURCE%";
			// 
			// m_lbTriggerPosData
			// 
			this.m_lbTriggerPosData.AutoSize = true;
			this.m_lbTriggerPosData.Location = new System.Drawing.Point(132, 120);
			this.m_lbTriggerPosData.Name = "m_lbTriggerPosData";
			this.m_lbTriggerPosData.Size = new System.Drawing.Size(135, 13);
			this.m_lbTriggerPosData.TabIndex = 11;
			this.m_lbTriggerPosData.Text = "%TRIGGER_POS_DATA%";
			// 
			// m_lbTriggerPos
			// 
			this.m_lbTriggerPos.AutoSize = true;
			this.m_lbTriggerPos.Location = new System.Drawing.Point(3, 120);
			this.m_lbTriggerPos.Name = "m_lbTriggerPos";
			this.m_lbTriggerPos.Size = new System.Drawing.Size(100, 13);
			this.m_lbTriggerPos.TabIndex = 10;
			this.m_lbTriggerPos.Text = "%TRIGGER_POS%";
			// 
			// m_lbNumberOfFramesData
			// 
			this.m_lbNumberOfFramesData.AutoSize = true;
			this.m_lbNumberOfFramesData.Location = new System.Drawing.Point(132, 100);
			this.m_lbNumberOfFramesData.Name = "m_lbNumberOfFramesData";
			this.m_lbNumberOfFramesData.Size = new System.Drawing.Size(80, 13);
			this.m_lbNumberOfFramesData.TabIndex = 9;
			this.m_lbNumberOfFramesData.Text = "%NOF_DATA%";
			// 
			// m_lbNumberOfFrames
			// 
			this.m_lbNumberOfFrames.AutoSize = true;
			this.m_lbNumberOfFrames.Location = new System.Drawing.Point(3, 100);
			this.m_lbNumberOfFrames.Name = "m_lbNumberOfFrames";
			this.m_lbNumberOfFrames.Size = new System.Drawing.Size(45, 13);
			this.m_lbNumberOfFrames.TabIndex = 8;
			this.m_lbNumberOfFrames.Text = "%NOF%";
			// 
			// m_lbFpsData
			// 
			this.m_lbFpsData.AutoSize = true;
			this.m_lbFpsData.Location = new System.Drawing.Point(132, 80);
			this.m_lbFpsData.Name = "m_lbFpsData";
			this.m_lbFpsData.Size = new System.Drawing.Size(78, 13);
			this.m_lbFpsData.TabIndex = 7;
			this.m_lbFpsData.Text = "%FPS_DATA%";
			// 
			// m_lbFps
			// 
			this.m_lbFps.AutoSize = true;
			this.m_lbFps.Location = new System.Drawing.Point(3, 80);
			this.m_lbFps.Name = "m_lbFps";
			this.m_lbFps.Size = new System.Drawing.Size(43, 13);
			this.m_lbFps.TabIndex = 6;
			this.m_lbFps.Text = "%FPS%";
			// 
			// m_lbResolutionData
			// 
			this.m_lbResolutionData.AutoSize = true;
			this.m_lbResolutionData.Location = new System.Drawing.Point(132, 60);
			this.m_lbResolutionData.Name = "m_lbResolutionData";
			this.m_lbResolutionData.Size = new System.Drawing.Size(128, 13);
			this.m_lbResolutionData.TabIndex = 5;
			this.m_lbResolutionData.Text = "%RESOLUTION_DATA%";
			// 
			// m_lbResolution
			// 
			this.m_lbResolution.AutoSize = true;
			this.m_lbResolution.Location = new System.Drawing.Point(3, 60);
			this.m_lbResolution.Name = "m_lbResolution";
			this.m_lbResolution.Size = new System.Drawing.Size(93, 13);
			this.m_lbResolution.TabIndex = 4;
			this.m_lbResolution.Text = "%RESOLUTION%";
			// 
			// m_lbModelData
			// 
			this.m_lbModelData.AutoSize = true;
			this.m_lbModelData.Location = new System.Drawing.Point(132, 40);
			this.m_lbModelData.Name = "m_lbModelData";
			this.m_lbModelData.Size = new System.Drawing.Size(96, 13);
			this.m_lbModelData.TabIndex = 3;
			this.m_lbModelData.Text = "%MODEL_DATA%";
			// 
			// m_lbModel
			// 
			this.m_lbModel.AutoSize = true;
			this.m_lbModel.Location = new System.Drawing.Point(3, 40);
			this.m_lbModel.Name = "m_lbModel";
			this.m_lbModel.Size = new System.Drawing.Size(61, 13);
			this.m_lbModel.TabIndex = 2;
			this.m_lbModel.Text = "%MODEL%";
			// 
			// m_lbSerialData
			// 
			this.m_lbSerialData.AutoSize = true;
			this.m_lbSerialData.Location = new System.Drawing.Point(132, 20);
			this.m_lbSerialData.Name = "m_lbSerialData";
			this.m_lbSerialData.Size = new System.Drawing.Size(96, 13);
			this.m_lbSerialData.TabIndex = 1;
			this.m_lbSerialData.Text = "%SERIAL_DATA%";
			// 
			// m_lbSerial
			// 
			this.m_lbSerial.AutoSize = true;
			this.m_lbSerial.Location = new System.Drawing.Point(3, 20);
			this.m_lbSerial.Name = "m_lbSerial";
			this.m_lbSerial.Size = new System.Drawing.Size(61, 13);
			this.m_lbSerial.TabIndex = 0;
			this.m_lbSerial.Text = "%SERIAL%";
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
			// ui_projectexplorer_detail_camera_setup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(185, 180);
			this.Controls.Add(this.m_tablePanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ui_projectexplorer_detail_camera_setup";
			this.Text = "ui_projectexplorer_detail_camera_setup";
			this.m_tablePanel.ResumeLayout(false);
			this.m_tablePanel.PerformLayout();
			this.ResumeLayout(false);
        }

		#endregion
	}
}
