using System;
namespace Velsalor
{
    partial class ui_export_video_group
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
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_gpLocation = new DevExpress.XtraEditors.GroupControl();
            this.m_lbExportName = new System.Windows.Forms.Label();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.m_lbExportPath = new System.Windows.Forms.Label();
            this.m_lbPath = new System.Windows.Forms.Label();
            this.m_btnBrowseExportPath = new System.Windows.Forms.Button();
            this.m_gpCodec = new DevExpress.XtraEditors.GroupControl();
            this.m_btnConfig = new System.Windows.Forms.Button();
            this.m_listViewCodecs = new DevExpress.XtraEditors.ListBoxControl();
            this.m_gpImageType = new DevExpress.XtraEditors.GroupControl();
            this.m_rbGreyscale = new System.Windows.Forms.RadioButton();
            this.m_rbColor = new System.Windows.Forms.RadioButton();
            this.m_gpOptions = new DevExpress.XtraEditors.GroupControl();
            this.m_spSlowMotionFactor = new DevExpress.XtraEditors.SpinEdit();
            this.m_lbSlowMotionFactor = new System.Windows.Forms.Label();
            this.m_spFrameRateOutput = new DevExpress.XtraEditors.SpinEdit();
            this.m_lbFrameRateOutput = new System.Windows.Forms.Label();
            this.m_cbOverlay = new System.Windows.Forms.CheckBox();
            this.m_gpVideoFormat = new DevExpress.XtraEditors.GroupControl();
            this.m_tbOutputResolutionY = new System.Windows.Forms.TextBox();
            this.m_tbOutputResolutionX = new System.Windows.Forms.TextBox();
            this.m_lbOutputResolutionUnit = new System.Windows.Forms.Label();
            this.m_lbOutputResolutionSpacer = new System.Windows.Forms.Label();
            this.m_lbOutputResolution = new System.Windows.Forms.Label();
            this.m_chkMultiView = new System.Windows.Forms.CheckBox();
            this.m_gpFootages = new DevExpress.XtraEditors.GroupControl();
            this.m_lbImageResolutionUnit = new System.Windows.Forms.Label();
            this.m_lbPositionX = new System.Windows.Forms.Label();
            this.m_tbImagePositionY = new System.Windows.Forms.TextBox();
            this.m_tbImagePositionX = new System.Windows.Forms.TextBox();
            this.m_lbPositionY = new System.Windows.Forms.Label();
            this.m_lbPosition = new System.Windows.Forms.Label();
            this.m_tbImageResolutionY = new System.Windows.Forms.TextBox();
            this.m_tbImageResolutionX = new System.Windows.Forms.TextBox();
            this.m_lbImageResolutionSpacer = new System.Windows.Forms.Label();
            this.m_lbImageResolution = new System.Windows.Forms.Label();
            this.m_cbImageMaintainAspectRatio = new System.Windows.Forms.CheckBox();
            this.m_listBoxFootages = new System.Windows.Forms.CheckedListBox();
            this.m_gpPreview = new DevExpress.XtraEditors.GroupControl();
            this.m_pbPreview = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpLocation)).BeginInit();
            this.m_gpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpCodec)).BeginInit();
            this.m_gpCodec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listViewCodecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpImageType)).BeginInit();
            this.m_gpImageType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpOptions)).BeginInit();
            this.m_gpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spSlowMotionFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spFrameRateOutput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpVideoFormat)).BeginInit();
            this.m_gpVideoFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpFootages)).BeginInit();
            this.m_gpFootages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpPreview)).BeginInit();
            this.m_gpPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(718, 498);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 3;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_btnOK.Enabled = false;
            this.m_btnOK.Location = new System.Drawing.Point(637, 498);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 2;
            this.m_btnOK.Text = "%OK%";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_gpLocation
            // 
            this.m_gpLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_gpLocation.Controls.Add(this.m_lbExportName);
            this.m_gpLocation.Controls.Add(this.m_tbName);
            this.m_gpLocation.Controls.Add(this.m_lbExportPath);
            this.m_gpLocation.Controls.Add(this.m_lbPath);
            this.m_gpLocation.Controls.Add(this.m_btnBrowseExportPath);
            this.m_gpLocation.Location = new System.Drawing.Point(406, 5);
            this.m_gpLocation.Name = "m_gpLocation";
            this.m_gpLocation.Size = new System.Drawing.Size(394, 128);
            this.m_gpLocation.TabIndex = 22;
            this.m_gpLocation.Text = "%LOCATION%";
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
            // m_lbPath
            // 
            this.m_lbPath.Location = new System.Drawing.Point(6, 105);
            this.m_lbPath.Name = "m_lbPath";
            this.m_lbPath.Size = new System.Drawing.Size(298, 17);
            this.m_lbPath.TabIndex = 14;
            this.m_lbPath.Text = "PATH";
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
            // m_gpCodec
            // 
            this.m_gpCodec.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_gpCodec.Controls.Add(this.m_btnConfig);
            this.m_gpCodec.Controls.Add(this.m_listViewCodecs);
            this.m_gpCodec.Location = new System.Drawing.Point(406, 139);
            this.m_gpCodec.Name = "m_gpCodec";
            this.m_gpCodec.Size = new System.Drawing.Size(394, 166);
            this.m_gpCodec.TabIndex = 21;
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
            // 
            // m_listViewCodecs
            // 
            this.m_listViewCodecs.Location = new System.Drawing.Point(2, 21);
            this.m_listViewCodecs.Name = "m_listViewCodecs";
            this.m_listViewCodecs.Size = new System.Drawing.Size(390, 111);
            this.m_listViewCodecs.TabIndex = 0;
            this.m_listViewCodecs.SelectedIndexChanged += new System.EventHandler(this.m_listViewCodecs_SelectedIndexChanged);
            // 
            // m_gpImageType
            // 
            this.m_gpImageType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_gpImageType.Controls.Add(this.m_rbGreyscale);
            this.m_gpImageType.Controls.Add(this.m_rbColor);
            this.m_gpImageType.Location = new System.Drawing.Point(406, 311);
            this.m_gpImageType.Name = "m_gpImageType";
            this.m_gpImageType.Size = new System.Drawing.Size(394, 69);
            this.m_gpImageType.TabIndex = 20;
            this.m_gpImageType.Text = "%IMAGE_TYPE%";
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
            // m_gpOptions
            // 
            this.m_gpOptions.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_gpOptions.Controls.Add(this.m_spSlowMotionFactor);
            this.m_gpOptions.Controls.Add(this.m_lbSlowMotionFactor);
            this.m_gpOptions.Controls.Add(this.m_spFrameRateOutput);
            this.m_gpOptions.Controls.Add(this.m_lbFrameRateOutput);
            this.m_gpOptions.Controls.Add(this.m_cbOverlay);
            this.m_gpOptions.Location = new System.Drawing.Point(406, 386);
            this.m_gpOptions.Name = "m_gpOptions";
            this.m_gpOptions.Size = new System.Drawing.Size(394, 100);
            this.m_gpOptions.TabIndex = 19;
            this.m_gpOptions.Text = "%OPTIONS%";
            // 
            // m_spSlowMotionFactor
            // 
            this.m_spSlowMotionFactor.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spSlowMotionFactor.Location = new System.Drawing.Point(151, 70);
            this.m_spSlowMotionFactor.Name = "m_spSlowMotionFactor";
            this.m_spSlowMotionFactor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_spSlowMotionFactor.Properties.IsFloatValue = false;
            this.m_spSlowMotionFactor.Properties.Mask.EditMask = "N00";
            this.m_spSlowMotionFactor.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_spSlowMotionFactor.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spSlowMotionFactor.Size = new System.Drawing.Size(72, 20);
            this.m_spSlowMotionFactor.TabIndex = 12;
            // 
            // m_lbSlowMotionFactor
            // 
            this.m_lbSlowMotionFactor.AutoSize = true;
            this.m_lbSlowMotionFactor.Location = new System.Drawing.Point(5, 73);
            this.m_lbSlowMotionFactor.Name = "m_lbSlowMotionFactor";
            this.m_lbSlowMotionFactor.Size = new System.Drawing.Size(147, 13);
            this.m_lbSlowMotionFactor.TabIndex = 13;
            this.m_lbSlowMotionFactor.Text = "%SLOWMOTION_FACTOR%";
            // 
            // m_spFrameRateOutput
            // 
            this.m_spFrameRateOutput.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_spFrameRateOutput.Location = new System.Drawing.Point(151, 44);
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
            // m_lbFrameRateOutput
            // 
            this.m_lbFrameRateOutput.AutoSize = true;
            this.m_lbFrameRateOutput.Location = new System.Drawing.Point(5, 47);
            this.m_lbFrameRateOutput.Name = "m_lbFrameRateOutput";
            this.m_lbFrameRateOutput.Size = new System.Drawing.Size(140, 13);
            this.m_lbFrameRateOutput.TabIndex = 11;
            this.m_lbFrameRateOutput.Text = "%FRAMERATE_OUTPUT%";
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
            // m_gpVideoFormat
            // 
            this.m_gpVideoFormat.Controls.Add(this.m_tbOutputResolutionY);
            this.m_gpVideoFormat.Controls.Add(this.m_tbOutputResolutionX);
            this.m_gpVideoFormat.Controls.Add(this.m_lbOutputResolutionUnit);
            this.m_gpVideoFormat.Controls.Add(this.m_lbOutputResolutionSpacer);
            this.m_gpVideoFormat.Controls.Add(this.m_lbOutputResolution);
            this.m_gpVideoFormat.Controls.Add(this.m_chkMultiView);
            this.m_gpVideoFormat.Location = new System.Drawing.Point(5, 5);
            this.m_gpVideoFormat.Name = "m_gpVideoFormat";
            this.m_gpVideoFormat.Size = new System.Drawing.Size(394, 78);
            this.m_gpVideoFormat.TabIndex = 23;
            this.m_gpVideoFormat.Text = "%VIDEOTYPE%";
            // 
            // m_tbOutputResolutionY
            // 
            this.m_tbOutputResolutionY.Location = new System.Drawing.Point(202, 51);
            this.m_tbOutputResolutionY.Name = "m_tbOutputResolutionY";
            this.m_tbOutputResolutionY.Size = new System.Drawing.Size(38, 20);
            this.m_tbOutputResolutionY.TabIndex = 18;
            this.m_tbOutputResolutionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_tbOutputResolutionY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbOutputResolutionY_KeyPress);
            this.m_tbOutputResolutionY.Leave += new System.EventHandler(this.m_tbOutputResolutionY_Leave);
            // 
            // m_tbOutputResolutionX
            // 
            this.m_tbOutputResolutionX.Location = new System.Drawing.Point(140, 51);
            this.m_tbOutputResolutionX.Name = "m_tbOutputResolutionX";
            this.m_tbOutputResolutionX.Size = new System.Drawing.Size(38, 20);
            this.m_tbOutputResolutionX.TabIndex = 17;
            this.m_tbOutputResolutionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_tbOutputResolutionX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbOutputResolutionX_KeyPress);
            this.m_tbOutputResolutionX.Leave += new System.EventHandler(this.m_tbOutputResolutionX_Leave);
            // 
            // m_lbOutputResolutionUnit
            // 
            this.m_lbOutputResolutionUnit.AutoSize = true;
            this.m_lbOutputResolutionUnit.Location = new System.Drawing.Point(246, 54);
            this.m_lbOutputResolutionUnit.Name = "m_lbOutputResolutionUnit";
            this.m_lbOutputResolutionUnit.Size = new System.Drawing.Size(53, 13);
            this.m_lbOutputResolutionUnit.TabIndex = 16;
            this.m_lbOutputResolutionUnit.Text = "%PIXEL%";
            // 
            // m_lbOutputResolutionSpacer
            // 
            this.m_lbOutputResolutionSpacer.AutoSize = true;
            this.m_lbOutputResolutionSpacer.Location = new System.Drawing.Point(184, 54);
            this.m_lbOutputResolutionSpacer.Name = "m_lbOutputResolutionSpacer";
            this.m_lbOutputResolutionSpacer.Size = new System.Drawing.Size(12, 13);
            this.m_lbOutputResolutionSpacer.TabIndex = 15;
            this.m_lbOutputResolutionSpacer.Text = "x";
            // 
            // m_lbOutputResolution
            // 
            this.m_lbOutputResolution.AutoSize = true;
            this.m_lbOutputResolution.Location = new System.Drawing.Point(5, 54);
            this.m_lbOutputResolution.Name = "m_lbOutputResolution";
            this.m_lbOutputResolution.Size = new System.Drawing.Size(138, 13);
            this.m_lbOutputResolution.TabIndex = 13;
            this.m_lbOutputResolution.Text = "%OUTPUTRESOLUTION%";
            // 
            // m_chkMultiView
            // 
            this.m_chkMultiView.AutoSize = true;
            this.m_chkMultiView.Location = new System.Drawing.Point(7, 30);
            this.m_chkMultiView.Name = "m_chkMultiView";
            this.m_chkMultiView.Size = new System.Drawing.Size(103, 17);
            this.m_chkMultiView.TabIndex = 11;
            this.m_chkMultiView.Text = "%MULTIVIEW%";
            this.m_chkMultiView.UseVisualStyleBackColor = true;
            this.m_chkMultiView.CheckedChanged += new System.EventHandler(this.m_chkMultiView_CheckedChanged);
            // 
            // m_gpFootages
            // 
            this.m_gpFootages.Controls.Add(this.m_lbImageResolutionUnit);
            this.m_gpFootages.Controls.Add(this.m_lbPositionX);
            this.m_gpFootages.Controls.Add(this.m_tbImagePositionY);
            this.m_gpFootages.Controls.Add(this.m_tbImagePositionX);
            this.m_gpFootages.Controls.Add(this.m_lbPositionY);
            this.m_gpFootages.Controls.Add(this.m_lbPosition);
            this.m_gpFootages.Controls.Add(this.m_tbImageResolutionY);
            this.m_gpFootages.Controls.Add(this.m_tbImageResolutionX);
            this.m_gpFootages.Controls.Add(this.m_lbImageResolutionSpacer);
            this.m_gpFootages.Controls.Add(this.m_lbImageResolution);
            this.m_gpFootages.Controls.Add(this.m_cbImageMaintainAspectRatio);
            this.m_gpFootages.Controls.Add(this.m_listBoxFootages);
            this.m_gpFootages.Location = new System.Drawing.Point(5, 89);
            this.m_gpFootages.Name = "m_gpFootages";
            this.m_gpFootages.Size = new System.Drawing.Size(394, 191);
            this.m_gpFootages.TabIndex = 22;
            this.m_gpFootages.Text = "%FOOTAGES%";
            // 
            // m_lbImageResolutionUnit
            // 
            this.m_lbImageResolutionUnit.AutoSize = true;
            this.m_lbImageResolutionUnit.Location = new System.Drawing.Point(300, 142);
            this.m_lbImageResolutionUnit.Name = "m_lbImageResolutionUnit";
            this.m_lbImageResolutionUnit.Size = new System.Drawing.Size(53, 13);
            this.m_lbImageResolutionUnit.TabIndex = 28;
            this.m_lbImageResolutionUnit.Text = "%PIXEL%";
            // 
            // m_lbPositionX
            // 
            this.m_lbPositionX.AutoSize = true;
            this.m_lbPositionX.Location = new System.Drawing.Point(98, 116);
            this.m_lbPositionX.Name = "m_lbPositionX";
            this.m_lbPositionX.Size = new System.Drawing.Size(30, 13);
            this.m_lbPositionX.TabIndex = 27;
            this.m_lbPositionX.Text = "%X%";
            // 
            // m_tbImagePositionY
            // 
            this.m_tbImagePositionY.Location = new System.Drawing.Point(217, 113);
            this.m_tbImagePositionY.Name = "m_tbImagePositionY";
            this.m_tbImagePositionY.Size = new System.Drawing.Size(77, 20);
            this.m_tbImagePositionY.TabIndex = 26;
            this.m_tbImagePositionY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbImagePositionY_KeyPress);
            this.m_tbImagePositionY.Leave += new System.EventHandler(this.m_tbImagePositionY_Leave);
            // 
            // m_tbImagePositionX
            // 
            this.m_tbImagePositionX.Location = new System.Drawing.Point(116, 113);
            this.m_tbImagePositionX.Name = "m_tbImagePositionX";
            this.m_tbImagePositionX.Size = new System.Drawing.Size(77, 20);
            this.m_tbImagePositionX.TabIndex = 25;
            this.m_tbImagePositionX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbImagePositionX_KeyPress);
            this.m_tbImagePositionX.Leave += new System.EventHandler(this.m_tbImagePositionX_Leave);
            // 
            // m_lbPositionY
            // 
            this.m_lbPositionY.AutoSize = true;
            this.m_lbPositionY.Location = new System.Drawing.Point(199, 116);
            this.m_lbPositionY.Name = "m_lbPositionY";
            this.m_lbPositionY.Size = new System.Drawing.Size(30, 13);
            this.m_lbPositionY.TabIndex = 24;
            this.m_lbPositionY.Text = "%Y%";
            // 
            // m_lbPosition
            // 
            this.m_lbPosition.AutoSize = true;
            this.m_lbPosition.Location = new System.Drawing.Point(4, 116);
            this.m_lbPosition.Name = "m_lbPosition";
            this.m_lbPosition.Size = new System.Drawing.Size(74, 13);
            this.m_lbPosition.TabIndex = 23;
            this.m_lbPosition.Text = "%POSITION%";
            // 
            // m_tbImageResolutionY
            // 
            this.m_tbImageResolutionY.Location = new System.Drawing.Point(217, 139);
            this.m_tbImageResolutionY.Name = "m_tbImageResolutionY";
            this.m_tbImageResolutionY.Size = new System.Drawing.Size(77, 20);
            this.m_tbImageResolutionY.TabIndex = 22;
            this.m_tbImageResolutionY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbImageResolutionY_KeyPress);
            this.m_tbImageResolutionY.Leave += new System.EventHandler(this.m_tbImageResolutionY_Leave);
            // 
            // m_tbImageResolutionX
            // 
            this.m_tbImageResolutionX.Location = new System.Drawing.Point(116, 139);
            this.m_tbImageResolutionX.Name = "m_tbImageResolutionX";
            this.m_tbImageResolutionX.Size = new System.Drawing.Size(77, 20);
            this.m_tbImageResolutionX.TabIndex = 21;
            this.m_tbImageResolutionX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbImageResolutionX_KeyPress);
            this.m_tbImageResolutionX.Leave += new System.EventHandler(this.m_tbImageResolutionX_Leave);
            // 
            // m_lbImageResolutionSpacer
            // 
            this.m_lbImageResolutionSpacer.AutoSize = true;
            this.m_lbImageResolutionSpacer.Location = new System.Drawing.Point(199, 142);
            this.m_lbImageResolutionSpacer.Name = "m_lbImageResolutionSpacer";
            this.m_lbImageResolutionSpacer.Size = new System.Drawing.Size(12, 13);
            this.m_lbImageResolutionSpacer.TabIndex = 20;
            this.m_lbImageResolutionSpacer.Text = "x";
            // 
            // m_lbImageResolution
            // 
            this.m_lbImageResolution.AutoSize = true;
            this.m_lbImageResolution.Location = new System.Drawing.Point(4, 142);
            this.m_lbImageResolution.Name = "m_lbImageResolution";
            this.m_lbImageResolution.Size = new System.Drawing.Size(93, 13);
            this.m_lbImageResolution.TabIndex = 19;
            this.m_lbImageResolution.Text = "%RESOLUTION%";
            // 
            // m_cbImageMaintainAspectRatio
            // 
            this.m_cbImageMaintainAspectRatio.AutoSize = true;
            this.m_cbImageMaintainAspectRatio.Checked = true;
            this.m_cbImageMaintainAspectRatio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_cbImageMaintainAspectRatio.Location = new System.Drawing.Point(5, 165);
            this.m_cbImageMaintainAspectRatio.Name = "m_cbImageMaintainAspectRatio";
            this.m_cbImageMaintainAspectRatio.Size = new System.Drawing.Size(181, 17);
            this.m_cbImageMaintainAspectRatio.TabIndex = 12;
            this.m_cbImageMaintainAspectRatio.Text = "%MAINTAIN_ASPECT_RATIO%";
            this.m_cbImageMaintainAspectRatio.UseVisualStyleBackColor = true;
            // 
            // m_listBoxFootages
            // 
            this.m_listBoxFootages.FormattingEnabled = true;
            this.m_listBoxFootages.Location = new System.Drawing.Point(5, 24);
            this.m_listBoxFootages.Name = "m_listBoxFootages";
            this.m_listBoxFootages.Size = new System.Drawing.Size(384, 79);
            this.m_listBoxFootages.TabIndex = 0;
            this.m_listBoxFootages.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_listBoxFootages_ItemCheck);
            this.m_listBoxFootages.SelectedIndexChanged += new System.EventHandler(this.m_listBoxFootages_SelectedIndexChanged);
            // 
            // m_gpPreview
            // 
            this.m_gpPreview.Controls.Add(this.m_pbPreview);
            this.m_gpPreview.Location = new System.Drawing.Point(6, 286);
            this.m_gpPreview.Name = "m_gpPreview";
            this.m_gpPreview.Size = new System.Drawing.Size(394, 200);
            this.m_gpPreview.TabIndex = 23;
            this.m_gpPreview.Text = "%PREVIEW%";
            // 
            // m_pbPreview
            // 
            this.m_pbPreview.Location = new System.Drawing.Point(7, 24);
            this.m_pbPreview.Name = "m_pbPreview";
            this.m_pbPreview.Size = new System.Drawing.Size(382, 171);
            this.m_pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pbPreview.TabIndex = 0;
            this.m_pbPreview.TabStop = false;
            this.m_pbPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pbPreview_MouseMove);
            // 
            // ui_export_video_group
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(805, 533);
            this.ControlBox = false;
            this.Controls.Add(this.m_gpPreview);
            this.Controls.Add(this.m_gpFootages);
            this.Controls.Add(this.m_gpVideoFormat);
            this.Controls.Add(this.m_gpLocation);
            this.Controls.Add(this.m_gpCodec);
            this.Controls.Add(this.m_gpImageType);
            this.Controls.Add(this.m_gpOptions);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_export_video_group";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%EXPORT_VIDEO_GROUP%";
            ((System.ComponentModel.ISupportInitialize)(this.m_gpLocation)).EndInit();
            this.m_gpLocation.ResumeLayout(false);
            this.m_gpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpCodec)).EndInit();
            this.m_gpCodec.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listViewCodecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpImageType)).EndInit();
            this.m_gpImageType.ResumeLayout(false);
            this.m_gpImageType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpOptions)).EndInit();
            this.m_gpOptions.ResumeLayout(false);
            this.m_gpOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spSlowMotionFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spFrameRateOutput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpVideoFormat)).EndInit();
            this.m_gpVideoFormat.ResumeLayout(false);
            this.m_gpVideoFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpFootages)).EndInit();
            this.m_gpFootages.ResumeLayout(false);
            this.m_gpFootages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpPreview)).EndInit();
            this.m_gpPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbPreview)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        private System.Windows.Forms.Button m_btnCancel;
        private DevExpress.XtraEditors.GroupControl m_gpLocation;
        private System.Windows.Forms.Label m_lbExportName;
        private System.Windows.Forms.TextBox m_tbName;
        private System.Windows.Forms.Label m_lbExportPath;
        private System.Windows.Forms.Label m_lbPath;
        private System.Windows.Forms.Button m_btnBrowseExportPath;
        private DevExpress.XtraEditors.GroupControl m_gpCodec;
        private System.Windows.Forms.Button m_btnConfig;
        private DevExpress.XtraEditors.ListBoxControl m_listViewCodecs;
        private DevExpress.XtraEditors.GroupControl m_gpImageType;
        private System.Windows.Forms.RadioButton m_rbGreyscale;
        private System.Windows.Forms.RadioButton m_rbColor;
        private DevExpress.XtraEditors.GroupControl m_gpOptions;
        private DevExpress.XtraEditors.SpinEdit m_spFrameRateOutput;
        private System.Windows.Forms.Label m_lbFrameRateOutput;
        private System.Windows.Forms.CheckBox m_cbOverlay;
        private System.Windows.Forms.Button m_btnOK;
        private DevExpress.XtraEditors.SpinEdit m_spSlowMotionFactor;
        private System.Windows.Forms.Label m_lbSlowMotionFactor;
        private DevExpress.XtraEditors.GroupControl m_gpVideoFormat;
        private System.Windows.Forms.TextBox m_tbOutputResolutionY;
        private System.Windows.Forms.TextBox m_tbOutputResolutionX;
        private System.Windows.Forms.Label m_lbOutputResolutionUnit;
        private System.Windows.Forms.Label m_lbOutputResolutionSpacer;
        private System.Windows.Forms.Label m_lbOutputResolution;
        private System.Windows.Forms.CheckBox m_chkMultiView;
        private DevExpress.XtraEditors.GroupControl m_gpFootages;
        private System.Windows.Forms.CheckedListBox m_listBoxFootages;
        private DevExpress.XtraEditors.GroupControl m_gpPreview;
        private System.Windows.Forms.PictureBox m_pbPreview;
        private System.Windows.Forms.Label m_lbImageResolutionUnit;
        private System.Windows.Forms.Label m_lbPositionX;
        private System.Windows.Forms.TextBox m_tbImagePositionY;
        private System.Windows.Forms.TextBox m_tbImagePositionX;
        private System.Windows.Forms.Label m_lbPositionY;
        private System.Windows.Forms.Label m_lbPosition;
        private System.Windows.Forms.TextBox m_tbImageResolutionY;
        private System.Windows.Forms.TextBox m_tbImageResolutionX;
        private System.Windows.Forms.Label m_lbImageResolutionSpacer;
        private System.Windows.Forms.Label m_lbImageResolution;
        private System.Windows.Forms.CheckBox m_cbImageMaintainAspectRatio;
    }
}
