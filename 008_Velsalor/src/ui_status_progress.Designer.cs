namespace Velsalor {
    partial class ui_status_progress {
        private System.ComponentModel.Container components;

        private void InitializeComponent() {
            this.m_progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.m_threadActualize = new System.ComponentModel.BackgroundWorker();
            this.m_lbMessage = new System.Windows.Forms.Label();
            this.m_lbCancelMessage = new System.Windows.Forms.Label();
            this.m_progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_progressBarMarquee.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_progressBar
            // 
            this.m_progressBar.EditValue = 50;
            this.m_progressBar.Location = new System.Drawing.Point(12, 36);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.m_progressBar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_progressBar.Properties.EndColor = System.Drawing.Color.Lime;
            this.m_progressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.m_progressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_progressBar.Properties.Maximum = 1000;
            this.m_progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.m_progressBar.Properties.ShowTitle = true;
            this.m_progressBar.Properties.StartColor = System.Drawing.Color.Lime;
            this.m_progressBar.Size = new System.Drawing.Size(487, 39);
            this.m_progressBar.TabIndex = 0;
            // 
            // m_threadActualize
            // 
            this.m_threadActualize.WorkerSupportsCancellation = true;
            this.m_threadActualize.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadActualize_DoWork);
            this.m_threadActualize.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadActualize_RunWorkerCompleted);
            // 
            // m_lbMessage
            // 
            this.m_lbMessage.ForeColor = System.Drawing.Color.Lime;
            this.m_lbMessage.Location = new System.Drawing.Point(9, 9);
            this.m_lbMessage.Name = "m_lbMessage";
            this.m_lbMessage.Size = new System.Drawing.Size(490, 18);
            this.m_lbMessage.TabIndex = 2;
            this.m_lbMessage.Text = "%MESSAGE%";
            this.m_lbMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_lbCancelMessage
            // 
            this.m_lbCancelMessage.ForeColor = System.Drawing.Color.Lime;
            this.m_lbCancelMessage.Location = new System.Drawing.Point(9, 83);
            this.m_lbCancelMessage.Name = "m_lbCancelMessage";
            this.m_lbCancelMessage.Size = new System.Drawing.Size(490, 18);
            this.m_lbCancelMessage.TabIndex = 3;
            this.m_lbCancelMessage.Text = "%CANCEL_MESSAGE%";
            this.m_lbCancelMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_progressBarMarquee
            // 
            this.m_progressBarMarquee.EditValue = 50;
            this.m_progressBarMarquee.Location = new System.Drawing.Point(12, 36);
            this.m_progressBarMarquee.Name = "m_progressBarMarquee";
            this.m_progressBarMarquee.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_progressBarMarquee.Properties.EndColor = System.Drawing.Color.Lime;
            this.m_progressBarMarquee.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.m_progressBarMarquee.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_progressBarMarquee.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            this.m_progressBarMarquee.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.m_progressBarMarquee.Properties.StartColor = System.Drawing.Color.Lime;
            this.m_progressBarMarquee.Size = new System.Drawing.Size(487, 39);
            this.m_progressBarMarquee.TabIndex = 4;
            this.m_progressBarMarquee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_progressBarMarquee_KeyDown);
            // 
            // ui_status_progress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(511, 110);
            this.ControlBox = false;
            this.Controls.Add(this.m_progressBarMarquee);
            this.Controls.Add(this.m_lbCancelMessage);
            this.Controls.Add(this.m_lbMessage);
            this.Controls.Add(this.m_progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ui_status_progress";
            this.Opacity = 0.7D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ui_status_progress_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_progressBarMarquee.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
