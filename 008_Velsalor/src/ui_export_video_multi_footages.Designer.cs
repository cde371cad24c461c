#pragma warning disable 1591

namespace Velsalor
{
	partial class ui_export_video_multi_footages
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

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
            this.m_gpFootages = new DevExpress.XtraEditors.GroupControl();
            this.m_listViewFootages = new System.Windows.Forms.ListView();
            this.m_col_lv_footages_name = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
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
            ((System.ComponentModel.ISupportInitialize)(this.m_gpFootages)).BeginInit();
            this.m_gpFootages.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.Enabled = false;
            this.m_btnOK.Location = new System.Drawing.Point(236, 668);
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
            this.m_btnCancel.Location = new System.Drawing.Point(317, 668);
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
            this.m_gpImageType.Location = new System.Drawing.Point(5, 478);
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
            this.m_gpCodec.Location = new System.Drawing.Point(5, 306);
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
            this.m_gpLocation.Location = new System.Drawing.Point(5, 172);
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
            this.m_spFrameRateOutput.Location = new System.Drawing.Point(165, 44);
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
            this.m_gpOptions.Location = new System.Drawing.Point(5, 553);
            this.m_gpOptions.Name = "m_gpOptions";
            this.m_gpOptions.Size = new System.Drawing.Size(394, 106);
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
            this.m_spSlowMotionFactor.Location = new System.Drawing.Point(165, 75);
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
            this.m_spSlowMotionFactor.TabIndex = 12;
            // 
            // m_lbSlowMotionFactor
            // 
            this.m_lbSlowMotionFactor.AutoSize = true;
            this.m_lbSlowMotionFactor.Location = new System.Drawing.Point(5, 78);
            this.m_lbSlowMotionFactor.Name = "m_lbSlowMotionFactor";
            this.m_lbSlowMotionFactor.Size = new System.Drawing.Size(147, 13);
            this.m_lbSlowMotionFactor.TabIndex = 13;
            this.m_lbSlowMotionFactor.Text = "%SLOWMOTION_FACTOR%";
            // 
            // m_gpFootages
            // 
            this.m_gpFootages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpFootages.Controls.Add(this.m_listViewFootages);
            this.m_gpFootages.Location = new System.Drawing.Point(5, 12);
            this.m_gpFootages.Name = "m_gpFootages";
            this.m_gpFootages.Size = new System.Drawing.Size(394, 154);
            this.m_gpFootages.TabIndex = 19;
            this.m_gpFootages.Text = "%FOOTAGES%";
            // 
            // m_listViewFootages
            // 
            this.m_listViewFootages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_col_lv_footages_name});
            this.m_listViewFootages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listViewFootages.FullRowSelect = true;
            this.m_listViewFootages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_listViewFootages.HideSelection = false;
            this.m_listViewFootages.Location = new System.Drawing.Point(2, 21);
            this.m_listViewFootages.Name = "m_listViewFootages";
            this.m_listViewFootages.Size = new System.Drawing.Size(390, 131);
            this.m_listViewFootages.TabIndex = 0;
            this.m_listViewFootages.UseCompatibleStateImageBehavior = false;
            this.m_listViewFootages.View = System.Windows.Forms.View.Details;
            this.m_listViewFootages.SelectedIndexChanged += new System.EventHandler(this.m_listViewFootages_SelectedIndexChanged);
            // 
            // m_col_lv_footages_name
            // 
            this.m_col_lv_footages_name.Text = "Name";
            // 
            // ui_export_video_multi_footages
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 703);
            this.ControlBox = false;
            this.Controls.Add(this.m_gpFootages);
            this.Controls.Add(this.m_gpLocation);
            this.Controls.Add(this.m_gpCodec);
            this.Controls.Add(this.m_gpImageType);
            this.Controls.Add(this.m_gpOptions);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_export_video_multi_footages";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%EXPORT_VIDEOS%";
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
            ((System.ComponentModel.ISupportInitialize)(this.m_gpFootages)).EndInit();
            this.m_gpFootages.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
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
		private DevExpress.XtraEditors.ListBoxControl m_listViewCodecs;
        private System.Windows.Forms.Button m_btnConfig;
        private DevExpress.XtraEditors.GroupControl m_gpFootages;
		private System.Windows.Forms.ListView m_listViewFootages;
        private System.Windows.Forms.ColumnHeader m_col_lv_footages_name;
		private DevExpress.XtraEditors.SpinEdit m_spSlowMotionFactor;
		private System.Windows.Forms.Label m_lbSlowMotionFactor;
	}
}
#pragma warning restore 1591
