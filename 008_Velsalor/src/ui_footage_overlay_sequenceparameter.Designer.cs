namespace Velsalor
{
    partial class ui_footage_overlay_sequenceparameter
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }


        #region Vom Komponenten-Designer generierter Code

	    /// <summary> 
	    /// Erforderliche Methode für die Designerunterstützung. 
	    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	    /// </summary>
        private void InitializeComponent()
        {
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
            this.m_lbColor = new System.Windows.Forms.Label();
            this.m_btnFont = new System.Windows.Forms.Button();
            this.m_lbFont = new System.Windows.Forms.Label();
            this.m_lbTimeStamp = new System.Windows.Forms.Label();
            this.m_cbNumberOfImages = new System.Windows.Forms.CheckBox();
            this.m_cbSpeed = new System.Windows.Forms.CheckBox();
            this.m_cbExposureTime = new System.Windows.Forms.CheckBox();
            this.m_cbResolution = new System.Windows.Forms.CheckBox();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.m_lbPositionX = new System.Windows.Forms.Label();
            this.m_lbPositionY = new System.Windows.Forms.Label();
            this.m_tbPositionX = new System.Windows.Forms.TextBox();
            this.m_tbPositionY = new System.Windows.Forms.TextBox();
            this.m_lbName = new System.Windows.Forms.Label();
            this.m_lbResolution = new System.Windows.Forms.Label();
            this.m_lbExposureTime = new System.Windows.Forms.Label();
            this.m_lbSpeed = new System.Windows.Forms.Label();
            this.m_lbNumberOfImages = new System.Windows.Forms.Label();
            this.m_cbTimeStamp = new System.Windows.Forms.CheckBox();
            this.m_fontDialog = new System.Windows.Forms.FontDialog();
            this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(265, 304);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 6;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Enabled = false;
            this.m_btnOk.Location = new System.Drawing.Point(184, 304);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 5;
            this.m_btnOk.Text = "%OK%";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.m_colorPicker, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.m_lbColor, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.m_btnFont, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.m_lbFont, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.m_lbTimeStamp, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.m_cbNumberOfImages, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_cbSpeed, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_cbExposureTime, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_cbResolution, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_tbName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_lbPositionX, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_lbPositionY, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_tbPositionX, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_tbPositionY, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_lbName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_lbResolution, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_lbExposureTime, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_lbSpeed, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_lbNumberOfImages, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_cbTimeStamp, 1, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(334, 286);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // m_colorPicker
            // 
            this.m_colorPicker.EditValue = System.Drawing.Color.Empty;
            this.m_colorPicker.Location = new System.Drawing.Point(134, 255);
			this.m_colorPicker.Name = "m_colorPicker";
			this.m_colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_colorPicker.Properties.ShowWebColors = false;
            this.m_colorPicker.Size = new System.Drawing.Size(144, 20);
            this.m_colorPicker.TabIndex = 37;
            // 
            // m_lbColor
            // 
            this.m_lbColor.AutoSize = true;
            this.m_lbColor.Location = new System.Drawing.Point(3, 252);
            this.m_lbColor.Name = "m_lbColor";
            this.m_lbColor.Size = new System.Drawing.Size(60, 13);
            this.m_lbColor.TabIndex = 36;
            this.m_lbColor.Text = "%COLOR%";
            // 
            // m_btnFont
            // 
            this.m_btnFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnFont.Location = new System.Drawing.Point(134, 227);
            this.m_btnFont.Name = "m_btnFont";
            this.m_btnFont.Size = new System.Drawing.Size(197, 22);
            this.m_btnFont.TabIndex = 35;
            this.m_btnFont.Text = "%CURRENT_FONT%";
            this.m_btnFont.UseVisualStyleBackColor = true;
            this.m_btnFont.Click += new System.EventHandler(this.m_btnFont_Click);
            // 
            // m_lbFont
            // 
            this.m_lbFont.AutoSize = true;
            this.m_lbFont.Location = new System.Drawing.Point(3, 224);
            this.m_lbFont.Name = "m_lbFont";
            this.m_lbFont.Size = new System.Drawing.Size(52, 13);
            this.m_lbFont.TabIndex = 34;
            this.m_lbFont.Text = "%FONT%";
            // 
            // m_lbTimeStamp
            // 
            this.m_lbTimeStamp.AutoSize = true;
            this.m_lbTimeStamp.Location = new System.Drawing.Point(3, 196);
            this.m_lbTimeStamp.Name = "m_lbTimeStamp";
            this.m_lbTimeStamp.Size = new System.Drawing.Size(86, 13);
            this.m_lbTimeStamp.TabIndex = 32;
            this.m_lbTimeStamp.Text = "%TIMESTAMP%";
            // 
            // m_cbNumberOfImages
            // 
            this.m_cbNumberOfImages.AutoSize = true;
            this.m_cbNumberOfImages.Location = new System.Drawing.Point(134, 171);
            this.m_cbNumberOfImages.Name = "m_cbNumberOfImages";
            this.m_cbNumberOfImages.Size = new System.Drawing.Size(15, 14);
            this.m_cbNumberOfImages.TabIndex = 30;
            this.m_cbNumberOfImages.UseVisualStyleBackColor = true;
            // 
            // m_cbSpeed
            // 
            this.m_cbSpeed.AutoSize = true;
            this.m_cbSpeed.Location = new System.Drawing.Point(134, 143);
            this.m_cbSpeed.Name = "m_cbSpeed";
            this.m_cbSpeed.Size = new System.Drawing.Size(15, 14);
            this.m_cbSpeed.TabIndex = 29;
            this.m_cbSpeed.UseVisualStyleBackColor = true;
            // 
            // m_cbExposureTime
            // 
            this.m_cbExposureTime.AutoSize = true;
            this.m_cbExposureTime.Location = new System.Drawing.Point(134, 115);
            this.m_cbExposureTime.Name = "m_cbExposureTime";
            this.m_cbExposureTime.Size = new System.Drawing.Size(15, 14);
            this.m_cbExposureTime.TabIndex = 28;
            this.m_cbExposureTime.UseVisualStyleBackColor = true;
            // 
            // m_cbResolution
            // 
            this.m_cbResolution.AutoSize = true;
            this.m_cbResolution.Location = new System.Drawing.Point(134, 87);
            this.m_cbResolution.Name = "m_cbResolution";
            this.m_cbResolution.Size = new System.Drawing.Size(15, 14);
            this.m_cbResolution.TabIndex = 27;
            this.m_cbResolution.UseVisualStyleBackColor = true;
            // 
            // m_tbName
            // 
            this.m_tbName.Location = new System.Drawing.Point(134, 3);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Size = new System.Drawing.Size(189, 20);
            this.m_tbName.TabIndex = 9;
            this.m_tbName.TextChanged += new System.EventHandler(this.m_tbName_TextChanged);
            // 
            // m_lbPositionX
            // 
            this.m_lbPositionX.AutoSize = true;
            this.m_lbPositionX.Location = new System.Drawing.Point(3, 28);
            this.m_lbPositionX.Name = "m_lbPositionX";
            this.m_lbPositionX.Size = new System.Drawing.Size(87, 13);
            this.m_lbPositionX.TabIndex = 12;
            this.m_lbPositionX.Text = "%POSITION_X%";
            // 
            // m_lbPositionY
            // 
            this.m_lbPositionY.AutoSize = true;
            this.m_lbPositionY.Location = new System.Drawing.Point(3, 56);
            this.m_lbPositionY.Name = "m_lbPositionY";
            this.m_lbPositionY.Size = new System.Drawing.Size(87, 13);
            this.m_lbPositionY.TabIndex = 14;
            this.m_lbPositionY.Text = "%POSITION_Y%";
            // 
            // m_tbPositionX
            // 
            this.m_tbPositionX.Location = new System.Drawing.Point(134, 31);
            this.m_tbPositionX.Name = "m_tbPositionX";
            this.m_tbPositionX.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX.TabIndex = 13;
            // 
            // m_tbPositionY
            // 
            this.m_tbPositionY.Location = new System.Drawing.Point(134, 59);
            this.m_tbPositionY.Name = "m_tbPositionY";
            this.m_tbPositionY.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY.TabIndex = 15;
            // 
            // m_lbName
            // 
            this.m_lbName.AutoSize = true;
            this.m_lbName.Location = new System.Drawing.Point(3, 0);
            this.m_lbName.Name = "m_lbName";
            this.m_lbName.Size = new System.Drawing.Size(54, 13);
            this.m_lbName.TabIndex = 5;
            this.m_lbName.Text = "%NAME%";
            // 
            // m_lbResolution
            // 
            this.m_lbResolution.AutoSize = true;
            this.m_lbResolution.Location = new System.Drawing.Point(3, 84);
            this.m_lbResolution.Name = "m_lbResolution";
            this.m_lbResolution.Size = new System.Drawing.Size(93, 13);
            this.m_lbResolution.TabIndex = 19;
            this.m_lbResolution.Text = "%RESOLUTION%";
            // 
            // m_lbExposureTime
            // 
            this.m_lbExposureTime.AutoSize = true;
            this.m_lbExposureTime.Location = new System.Drawing.Point(3, 112);
            this.m_lbExposureTime.Name = "m_lbExposureTime";
            this.m_lbExposureTime.Size = new System.Drawing.Size(108, 13);
            this.m_lbExposureTime.TabIndex = 20;
            this.m_lbExposureTime.Text = "%EXPOSURETIME%";
            // 
            // m_lbSpeed
            // 
            this.m_lbSpeed.AutoSize = true;
            this.m_lbSpeed.Location = new System.Drawing.Point(3, 140);
            this.m_lbSpeed.Name = "m_lbSpeed";
            this.m_lbSpeed.Size = new System.Drawing.Size(59, 13);
            this.m_lbSpeed.TabIndex = 21;
            this.m_lbSpeed.Text = "%SPEED%";
            // 
            // m_lbNumberOfImages
            // 
            this.m_lbNumberOfImages.AutoSize = true;
            this.m_lbNumberOfImages.Location = new System.Drawing.Point(3, 168);
            this.m_lbNumberOfImages.Name = "m_lbNumberOfImages";
            this.m_lbNumberOfImages.Size = new System.Drawing.Size(125, 13);
            this.m_lbNumberOfImages.TabIndex = 22;
            this.m_lbNumberOfImages.Text = "%NUMBEROFIMAGES%";
            // 
            // m_cbTimeStamp
            // 
            this.m_cbTimeStamp.AutoSize = true;
            this.m_cbTimeStamp.Location = new System.Drawing.Point(134, 199);
            this.m_cbTimeStamp.Name = "m_cbTimeStamp";
            this.m_cbTimeStamp.Size = new System.Drawing.Size(15, 14);
            this.m_cbTimeStamp.TabIndex = 33;
            this.m_cbTimeStamp.UseVisualStyleBackColor = true;
            // 
            // m_fontDialog
            // 
            this.m_fontDialog.AllowScriptChange = false;
            this.m_fontDialog.AllowSimulations = false;
            this.m_fontDialog.AllowVerticalFonts = false;
            this.m_fontDialog.ShowEffects = false;
            // 
            // ui_footage_overlay_sequenceparameter
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 339);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_footage_overlay_sequenceparameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%OVERLAY_SEQUENCEINFO%";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label m_lbName;
        private System.Windows.Forms.Label m_lbResolution;
        private System.Windows.Forms.Label m_lbExposureTime;
        private System.Windows.Forms.Label m_lbSpeed;
        private System.Windows.Forms.Label m_lbNumberOfImages;
        private System.Windows.Forms.Label m_lbPositionX;
        private System.Windows.Forms.Label m_lbPositionY;
        private System.Windows.Forms.TextBox m_tbName;
        private System.Windows.Forms.TextBox m_tbPositionX;
        private System.Windows.Forms.TextBox m_tbPositionY;
        private System.Windows.Forms.CheckBox m_cbNumberOfImages;
        private System.Windows.Forms.CheckBox m_cbSpeed;
        private System.Windows.Forms.CheckBox m_cbExposureTime;
        private System.Windows.Forms.CheckBox m_cbResolution;
        private System.Windows.Forms.Label m_lbTimeStamp;
        private System.Windows.Forms.CheckBox m_cbTimeStamp;
        private System.Windows.Forms.Label m_lbFont;
        private System.Windows.Forms.Button m_btnFont;
        private System.Windows.Forms.Label m_lbColor;
        private DevExpress.XtraEditors.ColorPickEdit m_colorPicker;
        private System.Drawing.Font m_font;
        private System.Drawing.Color m_color;
        private System.Windows.Forms.FontDialog m_fontDialog;
		private Velsalor.Project.OverlaySequenceParameter m_overlay;
    }
}
