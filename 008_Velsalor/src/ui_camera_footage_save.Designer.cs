namespace Velsalor {
    partial class ui_camera_footage_save {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.m_lbTitle = new System.Windows.Forms.Label();
            this.m_tbTitle = new System.Windows.Forms.TextBox();
            this.m_lbHint = new System.Windows.Forms.Label();
            this.m_lbDescription = new System.Windows.Forms.Label();
            this.m_tbDescription = new System.Windows.Forms.TextBox();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lbTitle
            // 
            this.m_lbTitle.Location = new System.Drawing.Point(12, 15);
            this.m_lbTitle.Name = "m_lbTitle";
            this.m_lbTitle.Size = new System.Drawing.Size(90, 18);
            this.m_lbTitle.TabIndex = 0;
            this.m_lbTitle.Text = "%TITLE%";
            // 
            // m_tbTitle
            // 
            this.m_tbTitle.Location = new System.Drawing.Point(108, 12);
            this.m_tbTitle.Name = "m_tbTitle";
            this.m_tbTitle.Size = new System.Drawing.Size(300, 20);
            this.m_tbTitle.TabIndex = 1;
            this.m_tbTitle.TextChanged += new System.EventHandler(this.m_tbTitle_TextChanged);
            // 
            // m_lbHint
            // 
            this.m_lbHint.Location = new System.Drawing.Point(108, 36);
            this.m_lbHint.Name = "m_lbHint";
            this.m_lbHint.Size = new System.Drawing.Size(300, 18);
            this.m_lbHint.TabIndex = 2;
            this.m_lbHint.Text = "%HINT%";
            // 
            // m_lbDescription
            // 
            this.m_lbDescription.Location = new System.Drawing.Point(12, 60);
            this.m_lbDescription.Name = "m_lbDescription";
            this.m_lbDescription.Size = new System.Drawing.Size(90, 18);
            this.m_lbDescription.TabIndex = 3;
            this.m_lbDescription.Text = "%DESCRIPTION%";
            // 
            // m_tbDescription
            // 
            this.m_tbDescription.Location = new System.Drawing.Point(108, 57);
            this.m_tbDescription.Multiline = true;
            this.m_tbDescription.Name = "m_tbDescription";
            this.m_tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_tbDescription.Size = new System.Drawing.Size(300, 80);
            this.m_tbDescription.TabIndex = 4;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Location = new System.Drawing.Point(252, 149);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 5;
            this.m_btnOk.Text = "%OK%";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(333, 149);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 6;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // ui_camera_footage_save
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 184);
            this.Controls.Add(this.m_lbTitle);
            this.Controls.Add(this.m_tbTitle);
            this.Controls.Add(this.m_lbHint);
            this.Controls.Add(this.m_lbDescription);
            this.Controls.Add(this.m_tbDescription);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ui_camera_footage_save";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%SAVE_FOOTAGE%";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label m_lbTitle;
        private System.Windows.Forms.TextBox m_tbTitle;
        private System.Windows.Forms.Label m_lbHint;
        private System.Windows.Forms.Label m_lbDescription;
        private System.Windows.Forms.TextBox m_tbDescription;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnCancel;
    }
}
