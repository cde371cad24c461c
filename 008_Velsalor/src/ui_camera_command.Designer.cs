namespace Velsalor
{
    partial class ui_camera_command
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.m_lbCommand = new System.Windows.Forms.Label();
            this.m_txbCommand = new System.Windows.Forms.TextBox();
            this.m_txbAnswer = new System.Windows.Forms.TextBox();
            this.m_lbResult = new System.Windows.Forms.Label();
            this.m_btnSendCMD = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lbCommand
            // 
            this.m_lbCommand.AutoSize = true;
            this.m_lbCommand.Location = new System.Drawing.Point(12, 9);
            this.m_lbCommand.Name = "m_lbCommand";
            this.m_lbCommand.Size = new System.Drawing.Size(79, 13);
            this.m_lbCommand.TabIndex = 7;
            this.m_lbCommand.Text = "%COMMAND%";
            // 
            // m_txbCommand
            // 
            this.m_txbCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txbCommand.Location = new System.Drawing.Point(12, 25);
            this.m_txbCommand.Name = "m_txbCommand";
            this.m_txbCommand.Size = new System.Drawing.Size(348, 20);
            this.m_txbCommand.TabIndex = 8;
            this.m_txbCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txbCommand_KeyDown);
            // 
            // m_txbAnswer
            // 
            this.m_txbAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txbAnswer.Location = new System.Drawing.Point(12, 81);
            this.m_txbAnswer.Multiline = true;
            this.m_txbAnswer.Name = "m_txbAnswer";
            this.m_txbAnswer.ReadOnly = true;
            this.m_txbAnswer.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_txbAnswer.Size = new System.Drawing.Size(429, 221);
            this.m_txbAnswer.TabIndex = 9;
            // 
            // m_lbResult
            // 
            this.m_lbResult.AutoSize = true;
            this.m_lbResult.Location = new System.Drawing.Point(9, 65);
            this.m_lbResult.Name = "m_lbResult";
            this.m_lbResult.Size = new System.Drawing.Size(66, 13);
            this.m_lbResult.TabIndex = 10;
            this.m_lbResult.Text = "%RESULT%";
            // 
            // m_btnSendCMD
            // 
            this.m_btnSendCMD.Location = new System.Drawing.Point(366, 23);
            this.m_btnSendCMD.Name = "m_btnSendCMD";
            this.m_btnSendCMD.Size = new System.Drawing.Size(75, 23);
            this.m_btnSendCMD.TabIndex = 11;
            this.m_btnSendCMD.Text = "%SEND%";
            this.m_btnSendCMD.UseVisualStyleBackColor = true;
            this.m_btnSendCMD.Click += new System.EventHandler(this.m_btnSendCMD_Click);
            // 
            // ui_camera_command
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(453, 314);
            this.Controls.Add(this.m_btnSendCMD);
            this.Controls.Add(this.m_lbResult);
            this.Controls.Add(this.m_txbAnswer);
            this.Controls.Add(this.m_txbCommand);
            this.Controls.Add(this.m_lbCommand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_camera_command";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "%CAMERA_COMMAND%";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lbCommand;
        private System.Windows.Forms.TextBox m_txbCommand;
        private System.Windows.Forms.TextBox m_txbAnswer;
        private System.Windows.Forms.Label m_lbResult;
        private System.Windows.Forms.Button m_btnSendCMD;
    }
}
