/*
 * Collects the settings for a video export in a modal dialog: target folder and file name, a codec
 * from the list filled at construction, colour or greyscale, overlays, output frame rate and
 * slow-motion factor. Each setting has a paired setter and getter overload, so a caller can
 * preload values before showing the form and read them back after it closes with OK. The OK button
 * follows ActivateButtonOK, which reruns whenever the name, path or codec selection changes. Each
 * codec query opens a short-lived Codecs instance and disposes it again. FolderUsable is a
 * separate static check that reports an unusable folder in a message box.
 */
#pragma warning disable

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Velsalor.Application;
using Velsalor.Controls;
using Velsalor.Resource;
using Velsalor.Video;

using DevExpress.XtraEditors;

namespace Velsalor
{
	/// <summary>
	/// Dialog for the video export settings.
	/// </summary>
	public class ui_export_video : System.Windows.Forms.Form
	{
        #region "Controls"

		private System.Windows.Forms.Button m_btnOK;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.Button m_btnBrowseExportPath;
        private System.Windows.Forms.Label m_lbExportPath;
		private System.Windows.Forms.RadioButton m_rbColor;
		private System.Windows.Forms.RadioButton m_rbGreyscale;
        private System.Windows.Forms.Label m_lbExportName;
        private System.Windows.Forms.TextBox m_tbName;
        private System.Windows.Forms.Label m_lbPath;
        private DevExpress.XtraEditors.GroupControl m_gpImageType;
		private DevExpress.XtraEditors.GroupControl m_gpCodec;
        private DevExpress.XtraEditors.GroupControl m_gpLocation;
        private System.Windows.Forms.CheckBox m_cbOverlay;
        private System.Windows.Forms.Label m_lbFrameRateOutput;
        private DevExpress.XtraEditors.SpinEdit m_spFrameRateOutput;
        private DevExpress.XtraEditors.GroupControl m_gpOptions;
        /// <summary>
        /// Holds the CodecData objects in the order GetCodecList returned them, so a list index
        /// from Codec() or Codec(int) is a position in that order.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listViewCodecs;
        private System.Windows.Forms.Button m_btnConfig;
        private DevExpress.XtraEditors.SpinEdit m_spSlowMotionFactor;
        private System.Windows.Forms.Label m_lbSlowMotionFactor;
        
		#endregion

        /// <summary>
        /// May be null; the LogMessage wrappers below check it, so a logger is optional.
        /// </summary>
        private Velsalor.Application.Logging m_logger;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ui_export_video(Velsalor.Application.Logging logger)
		{
			m_logger = logger;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Must follow InitializeComponent, because it writes captions into controls that
			// InitializeComponent creates and fills the codec list.
			InitializeControls();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the designer container; a finalizer call
            // (disposing false) goes straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region "UI"

        #region "Initialization"

        private void InitializeControls()
        {
            // Each caption comes from the localization table, with the English fallback used when
            // the key has no entry.
            this.Text = Localization.GetString("RSTR_EXPORT_VIDEO_TITLE", "Export Video");

            this.m_btnBrowseExportPath.Text = Localization.GetString("RSTR_EXPORT_SELECT", "Select");
            this.m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");
            this.m_btnOK.Text = Localization.GetString("RSTR_OK", "Ok");

            m_gpLocation.Text = Localization.GetString("RSTR_EXPORT_VIDEO_GROUP_LOCATION", "Location");
            m_gpCodec.Text = Localization.GetString("RSTR_EXPORT_VIDEO_GROUP_CODEC", "Codec");
            m_gpImageType.Text = Localization.GetString("RSTR_EXPORT_VIDEO_GROUP_IMAGETYPE", "Image Type");
            m_gpOptions.Text = Localization.GetString("RSTR_EXPORT_VIDEO_GROUP_OPTIONS", "Options");

            this.m_lbExportName.Text = Localization.GetString("RSTR_EXPORT_VIDEO_NAME", "Name") + ":";
            this.m_lbExportPath.Text = Localization.GetString("RSTR_EXPORT_VIDEO_PATH", "Path") + ":";

            this.m_btnConfig.Text = Localization.GetString("RSTR_EXPORT_VIDEO_CODEC_CONFIGURATION", "Configuration");

            this.m_rbColor.Text = Localization.GetString("RSTR_EXPORT_VIDEO_COLOR", "Color");
            this.m_rbGreyscale.Text = Localization.GetString("RSTR_EXPORT_VIDEO_GREYSCALE", "Greyscale");

            this.m_cbOverlay.Text = Localization.GetString("RSTR_EXPORT_VIDEO_OVERLAY", "Show Overlays");

            this.m_lbFrameRateOutput.Text = Localization.GetString("RSTR_EXPORT_VIDEO_FRAMERATE_OUTPUT", "Framerate Output") + ":";
            this.m_lbSlowMotionFactor.Text = Localization.GetString("RSTR_EXPORT_VIDEO_SLOW_MOTION_FACTOR", "Slowmotion Factor") + ":";

            // Runs last, so the codec list is filled when the constructor returns and the Codec
            // and Fourcc setters can match entries from then on.
            FillListViewCodecs();
        }

        private void ActivateButtonOK()
        {
            // OK needs all three: a selected codec, a non-empty path label and a non-empty name.
            // For example, a selected codec and a path with an empty name leave OK disabled.
            if (((m_listViewCodecs.SelectedIndex != -1) && (m_lbPath.Text.Length > 0)) && (m_tbName.Text.Length > 0))
            {
                this.m_btnOK.Enabled = true;
            }
            else
            {
                this.m_btnOK.Enabled = false;
            }
        }

        private void FillListViewCodecs()
        {
            // The Codecs instance is disposed when the block ends, but the CodecData items added
            // to the list stay in it.
            using (Codecs codecs = new Codecs())
            {
                // Search has to run before GetCodecList, which reads what the search found.
                codecs.Search();
                List<CodecData> li = codecs.GetCodecList();
                // With no codecs found the list stays empty, so SelectedIndex stays -1 and OK can
                // never be enabled.
                if (li.Count > 0)
                {
                    for (int i = 0; i < li.Count; i++)
                    {
                        CodecData codec = (CodecData)li[i];
                        this.m_listViewCodecs.Items.Add(codec);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region "Logging"

        /// <summary>
        /// Each wrapper forwards to the logger at its level and does nothing when no logger was
        /// passed in.
        /// </summary>
        private void LogMessageDebug(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageDebug(message);
            }
        }

        private void LogMessageInfo(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageInfo(message);
            }
        }

        private void LogMessageWarning(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageWarning(message);
            }
        }

        private void LogMessageError(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageError(message);
            }
        }

        private void LogMessageCritical(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageCritical(message);
            }
        }

        #endregion

        #region "Public Variables"

        // Codec
        public void Codec(int codec)
        {
            // The index refers to the list order that FillListViewCodecs produced from
            // GetCodecList. It has to be read against that same order; an index past the list
            // (a stored codec this ffmpeg cannot write) is ignored.
            if (codec < this.m_listViewCodecs.Items.Count) this.m_listViewCodecs.SelectedIndex = codec;
        }
        public int Codec()
        {
            // With no selection this returns 0, the same value as the first codec in the list.
            int codec = 0;

            if (this.m_listViewCodecs.SelectedIndex != -1)
            {
                codec = this.m_listViewCodecs.SelectedIndex;
            }

            return codec;
        }

        // Color Type
        public void Color(bool color)
        {
            // Both radio buttons are set explicitly, so Color(false) checks greyscale and unchecks
            // colour in one call.
            this.m_rbColor.Checked = color;
            this.m_rbGreyscale.Checked = !color;
        }
        public bool Color()
        {
            return this.m_rbColor.Checked;
        }

        // Location: Path
        public void ExportPath(string path)
        {
            this.m_lbPath.Text = path;
        }
        public string ExportPath()
        {
            return this.m_lbPath.Text;
        }

        // Location: Name
        public void ExportName(string name)
        {
            this.m_tbName.Text = name;
        }
        public string ExportName()
        {
            return this.m_tbName.Text;
        }

        // Options: Framerate Output
        public void FramerateOutput(int framerate)
        {
            // Zero and negative rates become 1 before conversion, e.g. FramerateOutput(0) passes 1
            // and FramerateOutput(25) passes 25. The editor's MinValue is 10 and its MaxValue 100.
            int fr = (framerate > 0) ? framerate : 1;
            decimal value = System.Convert.ToDecimal(fr);

            m_spFrameRateOutput.Value = value;
        }
        public int FramerateOutput()
        {
            // Convert.ToInt32 rounds the decimal to the nearest integer; IsFloatValue is false, so
            // the editor works with whole numbers.
            int value = System.Convert.ToInt32(m_spFrameRateOutput.Value);

            return value;
        }

        // Options: Slow Motion Factor
        public void SlowMotionFactor(int factor)
        {
            // Same rule as the frame rate: a factor of 0 or below becomes 1. The editor allows 1
            // to 1000.
            int fac = (factor > 0) ? factor : 1;
            decimal value = System.Convert.ToDecimal(fac);

            m_spSlowMotionFactor.Value = value;
        }
        public int SlowMotionFactor()
        {
            int value = System.Convert.ToInt32(m_spSlowMotionFactor.Value);

            return value;
        }

        // Options: Overlay
        public void OverlaySelectionEnable(bool enabled)
        {
            // Only enables or disables the checkbox; its checked state is left as it is and
            // Overlay() still reports it.
            this.m_cbOverlay.Enabled = enabled;
        }
        public void Overlay(bool overlay)
        {
            this.m_cbOverlay.Checked = overlay;
        }
        public bool Overlay()
        {
            return this.m_cbOverlay.Checked;
        }

        // 4CC
        public void Fourcc(uint fourcc)
        {
            // Linear search for the first item whose fourcc equals the argument. With duplicate
            // codes the earliest entry wins.
            int index = 0;
            if (index < m_listViewCodecs.ItemCount)
            {
                do
                {
                    CodecData codec = (CodecData)m_listViewCodecs.Items[index];
                    if ((codec != null) && (codec.fourcc == fourcc))
                    {
                        break;
                    }

                    index++;
                }
                while (index < m_listViewCodecs.ItemCount);

                // If the loop ran past the end, no item matched and the current selection stays
                // unchanged.
                if (index < m_listViewCodecs.ItemCount)
                {
                    m_listViewCodecs.SelectedIndex = index;
                }
            }
        }
        public uint Fourcc()
        {
            // 0 is returned when nothing is selected or the selected item is not a CodecData.
            uint returnValue = 0u;

            if (m_listViewCodecs.SelectedIndex != -1)
            {
                CodecData codec = (CodecData)(m_listViewCodecs.SelectedItem);
                if (codec != null)
                {
                    returnValue = codec.fourcc;
                }
            }

            return returnValue;
        }

        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnBrowseExportPath = new System.Windows.Forms.Button();
            this.m_lbExportPath = new System.Windows.Forms.Label();
            this.m_rbColor = new System.Windows.Forms.RadioButton();
            this.m_rbGreyscale = new System.Windows.Forms.RadioButton();
            this.m_lbExportName = new System.Windows.Forms.Label();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.m_lbPath = new System.Windows.Forms.Label();
            this.m_gpImageType = new DevExpress.XtraEditors.GroupControl();
            this.m_gpCodec = new DevExpress.XtraEditors.GroupControl();
            this.m_btnConfig = new System.Windows.Forms.Button();
            this.m_listViewCodecs = new DevExpress.XtraEditors.ListBoxControl();
            this.m_gpLocation = new DevExpress.XtraEditors.GroupControl();
            this.m_cbOverlay = new System.Windows.Forms.CheckBox();
            this.m_lbFrameRateOutput = new System.Windows.Forms.Label();
            this.m_spFrameRateOutput = new DevExpress.XtraEditors.SpinEdit();
            this.m_gpOptions = new DevExpress.XtraEditors.GroupControl();
            this.m_spSlowMotionFactor = new DevExpress.XtraEditors.SpinEdit();
            this.m_lbSlowMotionFactor = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpImageType)).BeginInit();
            this.m_gpImageType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpCodec)).BeginInit();
            this.m_gpCodec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listViewCodecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpLocation)).BeginInit();
            this.m_gpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spFrameRateOutput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpOptions)).BeginInit();
            this.m_gpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spSlowMotionFactor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.Enabled = false;
            this.m_btnOK.Location = new System.Drawing.Point(236, 524);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "%OK%";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(317, 524);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnBrowseExportPath
            // 
            this.m_btnBrowseExportPath.Location = new System.Drawing.Point(310, 100);
            this.m_btnBrowseExportPath.Name = "m_btnBrowseExportPath";
            this.m_btnBrowseExportPath.Size = new System.Drawing.Size(75, 23);
            this.m_btnBrowseExportPath.TabIndex = 4;
            this.m_btnBrowseExportPath.Text = "%SELECT%";
            this.m_btnBrowseExportPath.UseVisualStyleBackColor = true;
            this.m_btnBrowseExportPath.Click += new System.EventHandler(this.m_btnBrowseExportPath_Click);
            // 
            // m_lbExportPath
            // 
            this.m_lbExportPath.AutoSize = true;
            this.m_lbExportPath.Location = new System.Drawing.Point(5, 83);
            this.m_lbExportPath.Name = "m_lbExportPath";
            this.m_lbExportPath.Size = new System.Drawing.Size(102, 13);
            this.m_lbExportPath.TabIndex = 5;
            this.m_lbExportPath.Text = "%EXPORT_PATH%";
            // 
            // m_rbColor
            // 
            this.m_rbColor.AutoSize = true;
            this.m_rbColor.Checked = true;
            this.m_rbColor.Location = new System.Drawing.Point(8, 24);
            this.m_rbColor.Name = "m_rbColor";
            this.m_rbColor.Size = new System.Drawing.Size(78, 17);
            this.m_rbColor.TabIndex = 8;
            this.m_rbColor.TabStop = true;
            this.m_rbColor.Text = "%COLOR%";
            this.m_rbColor.UseVisualStyleBackColor = true;
            // 
            // m_rbGreyscale
            // 
            this.m_rbGreyscale.AutoSize = true;
            this.m_rbGreyscale.Location = new System.Drawing.Point(8, 47);
            this.m_rbGreyscale.Name = "m_rbGreyscale";
            this.m_rbGreyscale.Size = new System.Drawing.Size(105, 17);
            this.m_rbGreyscale.TabIndex = 9;
            this.m_rbGreyscale.Text = "%GREYSCALE%";
            this.m_rbGreyscale.UseVisualStyleBackColor = true;
            // 
            // m_lbExportName
            // 
            this.m_lbExportName.AutoSize = true;
            this.m_lbExportName.Location = new System.Drawing.Point(6, 31);
            this.m_lbExportName.Name = "m_lbExportName";
            this.m_lbExportName.Size = new System.Drawing.Size(104, 13);
            this.m_lbExportName.TabIndex = 12;
            this.m_lbExportName.Text = "%EXPORT_NAME%";
            // 
            // m_tbName
            // 
            this.m_tbName.Location = new System.Drawing.Point(7, 47);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Size = new System.Drawing.Size(378, 20);
            this.m_tbName.TabIndex = 13;
            this.m_tbName.TextChanged += new System.EventHandler(this.m_tbName_TextChanged);
            this.m_tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbName_KeyPress);
            // 
            // m_lbPath
            // 
            this.m_lbPath.Location = new System.Drawing.Point(6, 105);
            this.m_lbPath.Name = "m_lbPath";
            this.m_lbPath.Size = new System.Drawing.Size(298, 17);
            this.m_lbPath.TabIndex = 14;
            this.m_lbPath.Text = "PATH";
            // 
            // m_gpImageType
            // 
            this.m_gpImageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpImageType.Controls.Add(this.m_rbGreyscale);
            this.m_gpImageType.Controls.Add(this.m_rbColor);
            this.m_gpImageType.Location = new System.Drawing.Point(5, 311);
            this.m_gpImageType.Name = "m_gpImageType";
            this.m_gpImageType.Size = new System.Drawing.Size(394, 69);
            this.m_gpImageType.TabIndex = 16;
            this.m_gpImageType.Text = "%IMAGE_TYPE%";
            // 
            // m_gpCodec
            // 
            this.m_gpCodec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpCodec.Controls.Add(this.m_btnConfig);
            this.m_gpCodec.Controls.Add(this.m_listViewCodecs);
            this.m_gpCodec.Location = new System.Drawing.Point(5, 139);
            this.m_gpCodec.Name = "m_gpCodec";
            this.m_gpCodec.Size = new System.Drawing.Size(394, 166);
            this.m_gpCodec.TabIndex = 17;
            this.m_gpCodec.Text = "%CODEC%";
            // 
            // m_btnConfig
            // 
            this.m_btnConfig.Enabled = false;
            this.m_btnConfig.Location = new System.Drawing.Point(265, 138);
            this.m_btnConfig.Name = "m_btnConfig";
            this.m_btnConfig.Size = new System.Drawing.Size(120, 23);
            this.m_btnConfig.TabIndex = 5;
            this.m_btnConfig.Text = "%CONFIG%";
            this.m_btnConfig.UseVisualStyleBackColor = true;
            this.m_btnConfig.Click += new System.EventHandler(this.m_btnConfig_Click);
            // 
            // m_listViewCodecs
            // 
            this.m_listViewCodecs.Location = new System.Drawing.Point(2, 21);
            this.m_listViewCodecs.Name = "m_listViewCodecs";
            this.m_listViewCodecs.Size = new System.Drawing.Size(390, 111);
            this.m_listViewCodecs.TabIndex = 0;
            this.m_listViewCodecs.SelectedIndexChanged += new System.EventHandler(this.m_listViewCodecs_SelectedIndexChanged);
            this.m_listViewCodecs.DoubleClick += new System.EventHandler(this.m_listViewCodecs_DoubleClick);
            // 
            // m_gpLocation
            // 
            this.m_gpLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpLocation.Controls.Add(this.m_lbExportName);
            this.m_gpLocation.Controls.Add(this.m_tbName);
            this.m_gpLocation.Controls.Add(this.m_lbExportPath);
            this.m_gpLocation.Controls.Add(this.m_lbPath);
            this.m_gpLocation.Controls.Add(this.m_btnBrowseExportPath);
            this.m_gpLocation.Location = new System.Drawing.Point(5, 5);
            this.m_gpLocation.Name = "m_gpLocation";
            this.m_gpLocation.Size = new System.Drawing.Size(394, 128);
            this.m_gpLocation.TabIndex = 18;
            this.m_gpLocation.Text = "%LOCATION%";
            // 
            // m_cbOverlay
            // 
            this.m_cbOverlay.AutoSize = true;
            this.m_cbOverlay.Location = new System.Drawing.Point(9, 24);
            this.m_cbOverlay.Name = "m_cbOverlay";
            this.m_cbOverlay.Size = new System.Drawing.Size(92, 17);
            this.m_cbOverlay.TabIndex = 10;
            this.m_cbOverlay.Text = "%OVERLAY%";
            this.m_cbOverlay.UseVisualStyleBackColor = true;
            // 
            // m_lbFrameRateOutput
            // 
            this.m_lbFrameRateOutput.AutoSize = true;
            this.m_lbFrameRateOutput.Location = new System.Drawing.Point(5, 47);
            this.m_lbFrameRateOutput.Name = "m_lbFrameRateOutput";
            this.m_lbFrameRateOutput.Size = new System.Drawing.Size(140, 13);
            this.m_lbFrameRateOutput.TabIndex = 11;
            this.m_lbFrameRateOutput.Text = "%FRAMERATE_OUTPUT%";
            // 
            // m_spFrameRateOutput
            // 
            this.m_spFrameRateOutput.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_spFrameRateOutput.Location = new System.Drawing.Point(149, 44);
            this.m_spFrameRateOutput.Name = "m_spFrameRateOutput";
            this.m_spFrameRateOutput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_spFrameRateOutput.Properties.IsFloatValue = false;
            this.m_spFrameRateOutput.Properties.Mask.EditMask = "N00";
            this.m_spFrameRateOutput.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_spFrameRateOutput.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_spFrameRateOutput.Size = new System.Drawing.Size(72, 20);
            this.m_spFrameRateOutput.TabIndex = 2;
            // 
            // m_gpOptions
            // 
            this.m_gpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpOptions.Controls.Add(this.m_spSlowMotionFactor);
            this.m_gpOptions.Controls.Add(this.m_lbSlowMotionFactor);
            this.m_gpOptions.Controls.Add(this.m_spFrameRateOutput);
            this.m_gpOptions.Controls.Add(this.m_lbFrameRateOutput);
            this.m_gpOptions.Controls.Add(this.m_cbOverlay);
            this.m_gpOptions.Location = new System.Drawing.Point(5, 386);
            this.m_gpOptions.Name = "m_gpOptions";
            this.m_gpOptions.Size = new System.Drawing.Size(394, 121);
            this.m_gpOptions.TabIndex = 15;
            this.m_gpOptions.Text = "%OPTIONS%";
            // 
            // m_spSlowMotionFactor
            // 
            this.m_spSlowMotionFactor.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spSlowMotionFactor.Location = new System.Drawing.Point(149, 70);
            this.m_spSlowMotionFactor.Name = "m_spSlowMotionFactor";
            this.m_spSlowMotionFactor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_spSlowMotionFactor.Properties.IsFloatValue = false;
            this.m_spSlowMotionFactor.Properties.Mask.EditMask = "N00";
            this.m_spSlowMotionFactor.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_spSlowMotionFactor.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spSlowMotionFactor.Size = new System.Drawing.Size(72, 20);
            this.m_spSlowMotionFactor.TabIndex = 13;
            // 
            // m_lbSlowMotionFactor
            // 
            this.m_lbSlowMotionFactor.AutoSize = true;
            this.m_lbSlowMotionFactor.Location = new System.Drawing.Point(7, 73);
            this.m_lbSlowMotionFactor.Name = "m_lbSlowMotionFactor";
            this.m_lbSlowMotionFactor.Size = new System.Drawing.Size(136, 13);
            this.m_lbSlowMotionFactor.TabIndex = 12;
            this.m_lbSlowMotionFactor.Text = "%SLOMOTION_FACTOR%";
            // 
            // ui_export_video
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 559);
            this.ControlBox = false;
            this.Controls.Add(this.m_gpLocation);
            this.Controls.Add(this.m_gpCodec);
            this.Controls.Add(this.m_gpImageType);
            this.Controls.Add(this.m_gpOptions);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_export_video";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%EXPORT_VIDEO%";
            ((System.ComponentModel.ISupportInitialize)(this.m_gpImageType)).EndInit();
            this.m_gpImageType.ResumeLayout(false);
            this.m_gpImageType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpCodec)).EndInit();
            this.m_gpCodec.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listViewCodecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpLocation)).EndInit();
            this.m_gpLocation.ResumeLayout(false);
            this.m_gpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spFrameRateOutput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpOptions)).EndInit();
            this.m_gpOptions.ResumeLayout(false);
            this.m_gpOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spSlowMotionFactor.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region "EventHandler"

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets the caller of ShowDialog tell OK from Cancel, which uses
            // the DialogResult the designer gave that button.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            // Every edit to the name re-checks the OK conditions, so clearing the name disables OK
            // again.
            ActivateButtonOK();
        }

        private void m_btnBrowseExportPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            // Cancelling the folder dialog leaves the previous path and the OK state unchanged.
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_lbPath.Text = folderBrowserDialog.SelectedPath;
                ActivateButtonOK();
            }
        }

        private void m_tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            // Each typed character is checked on its own as a one-character name, and a character
            // that fails is swallowed by marking the key handled.
            if (FilenameVerfificationClass.CheckFilenameSyntax(key.ToString()) == false)
            {
                e.Handled = true;
            }
        }

        private void m_listViewCodecs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ListBoxControl listView = (ListBoxControl)sender;

                // The event also fires when the selection is cleared, and that case is skipped
                // here.
                if ((listView != null) && (listView.SelectedIndex != -1))
                {
                    CodecData codec = (CodecData)(listView.SelectedItem); 

                    if (codec != null)
                    {
                        using (Codecs codecs = new Codecs())
                        {
                            // The Configuration button is enabled only for codecs that
                            // Codecs.Configurable accepts, and is re-evaluated on each new
                            // selection.
                            m_btnConfig.Enabled = codecs.Configurable(codec);
                        }
                    }

                    ActivateButtonOK();
                }
            }
        }

        private void m_listViewCodecs_DoubleClick(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ListBoxControl listView = (ListBoxControl)sender;

                if ((listView != null) && (listView.SelectedIndex != -1))
                {
                    CodecData codec = (CodecData)(listView.SelectedItem);

                    if (codec != null)
                    {
                        using (Codecs codecs = new Codecs())
                        {
                            // A double-click opens the codec's configuration dialog directly,
                            // without checking Configurable the way the selection handler does for
                            // the button.
                            codecs.OpenConfigureDialog(codec);
                        }
                    }
                }
            }
        }

        private void m_btnConfig_Click(object sender, EventArgs e)
        {
            // Reads the selection from the field rather than from the sender, and does nothing
            // while no codec is selected.
            if (m_listViewCodecs.SelectedIndex != -1)
            {
                CodecData codec = (CodecData)(m_listViewCodecs.SelectedItem);

                if (codec != null)
                {
                    using (Codecs codecs = new Codecs())
                    {
                        codecs.OpenConfigureDialog(codec);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// True when folder can take an export; otherwise says, over owner, that it doesn't exist
        /// or can't be written, with the footage export's messages.
        /// </summary>
        internal static bool FolderUsable(IWin32Window owner, string folder)
        {
            // Both failures share this caption. Each check shows its own message over owner and
            // returns false, so the checks stop at the first failure.
            string caption = Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_DOESNT_EXIST_CAPTION", "Error");
            if (!System.IO.Directory.Exists(folder))
            {
                MessageBox.Show(owner, Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_DOESNT_EXIST_MESSAGE", "The selected folder doesn't exist."), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Checked only after the folder is known to exist, since DirectoryInfo needs an
            // existing folder to read its access rights.
            if (!Velsalor.IO.DirectoryAccess.HasRight(new System.IO.DirectoryInfo(folder), System.Security.AccessControl.FileSystemRights.Write))
            {
                MessageBox.Show(owner, Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_NO_WRITE_ACCESS_MESSAGE", "You have no write access to the selected folder."), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
