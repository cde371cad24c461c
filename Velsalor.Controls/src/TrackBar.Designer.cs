namespace Velsalor.Controls
{
    partial class TrackBar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrackBar));
            this.m_trackBarValue = new DevExpress.XtraEditors.TrackBarControl();
            this.m_spinValue = new DevExpress.XtraEditors.SpinEdit();
            this.m_btnDefault = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_trackBarValue
            // 
            this.m_trackBarValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarValue.EditValue = null;
            this.m_trackBarValue.Location = new System.Drawing.Point(0, 0);
            this.m_trackBarValue.Name = "m_trackBarValue";
            this.m_trackBarValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.m_trackBarValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_trackBarValue.Properties.TickFrequency = 10;
            this.m_trackBarValue.Size = new System.Drawing.Size(178, 45);
            this.m_trackBarValue.TabIndex = 0;
            this.m_trackBarValue.ValueChanged += new System.EventHandler(this.m_trackBarValue_ValueChanged);
            // 
            // m_spinValue
            // 
            this.m_spinValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_spinValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinValue.Location = new System.Drawing.Point(184, 12);
            this.m_spinValue.Name = "m_spinValue";
            this.m_spinValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_spinValue.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.m_spinValue.Properties.IsFloatValue = false;
            this.m_spinValue.Properties.Mask.EditMask = "N00";
            this.m_spinValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.m_spinValue.Size = new System.Drawing.Size(49, 20);
            this.m_spinValue.TabIndex = 1;
            this.m_spinValue.EditValueChanged += new System.EventHandler(this.m_spinValue_EditValueChanged);
            // 
            // m_btnDefault
            // 
            this.m_btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnDefault.Image = ((System.Drawing.Image)(resources.GetObject("m_btnDefault.Image")));
            this.m_btnDefault.Location = new System.Drawing.Point(239, 10);
            this.m_btnDefault.Name = "m_btnDefault";
            this.m_btnDefault.Size = new System.Drawing.Size(24, 24);
            this.m_btnDefault.TabIndex = 2;
            this.m_btnDefault.Click += new System.EventHandler(this.m_btnDefault_Click);
            // 
            // TrackBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_btnDefault);
            this.Controls.Add(this.m_trackBarValue);
            this.Controls.Add(this.m_spinValue);
            this.Name = "TrackBar";
            this.Size = new System.Drawing.Size(263, 45);
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TrackBarControl m_trackBarValue;
        private DevExpress.XtraEditors.SpinEdit m_spinValue;
        private DevExpress.XtraEditors.SimpleButton m_btnDefault;
    }
}
