namespace Velsalor.Controls
{
  partial class ImageNavigator
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.m_lbCurrentPosition = new System.Windows.Forms.Label();
      this.m_lbMarkerBegin = new System.Windows.Forms.Label();
      this.m_lbMarkerEnd = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // m_lbCurrentPosition
      // 
      this.m_lbCurrentPosition.AutoSize = true;
      this.m_lbCurrentPosition.Location = new System.Drawing.Point(11, 9);
      this.m_lbCurrentPosition.Name = "m_lbCurrentPosition";
      this.m_lbCurrentPosition.Size = new System.Drawing.Size(60, 13);
      this.m_lbCurrentPosition.TabIndex = 0;
      this.m_lbCurrentPosition.Text = "CURRENT";
      this.m_lbCurrentPosition.Visible = false;
      this.m_lbCurrentPosition.MouseEnter += new System.EventHandler(this.m_lbCurrentPosition_MouseEnter);
      this.m_lbCurrentPosition.MouseLeave += new System.EventHandler(this.m_lbCurrentPosition_MouseLeave);
      // 
      // m_lbMarkerBegin
      // 
      this.m_lbMarkerBegin.AutoSize = true;
      this.m_lbMarkerBegin.Location = new System.Drawing.Point(11, 32);
      this.m_lbMarkerBegin.Name = "m_lbMarkerBegin";
      this.m_lbMarkerBegin.Size = new System.Drawing.Size(40, 13);
      this.m_lbMarkerBegin.TabIndex = 1;
      this.m_lbMarkerBegin.Text = "BEGIN";
      this.m_lbMarkerBegin.Visible = false;
      this.m_lbMarkerBegin.MouseEnter += new System.EventHandler(this.m_lbMarkerBegin_MouseEnter);
      this.m_lbMarkerBegin.MouseLeave += new System.EventHandler(this.m_lbMarkerBegin_MouseLeave);
      // 
      // m_lbMarkerEnd
      // 
      this.m_lbMarkerEnd.AutoSize = true;
      this.m_lbMarkerEnd.Location = new System.Drawing.Point(11, 58);
      this.m_lbMarkerEnd.Name = "m_lbMarkerEnd";
      this.m_lbMarkerEnd.Size = new System.Drawing.Size(30, 13);
      this.m_lbMarkerEnd.TabIndex = 2;
      this.m_lbMarkerEnd.Text = "END";
      this.m_lbMarkerEnd.Visible = false;
      this.m_lbMarkerEnd.MouseEnter += new System.EventHandler(this.m_lbMarkerEnd_MouseEnter);
      this.m_lbMarkerEnd.MouseLeave += new System.EventHandler(this.m_lbMarkerEnd_MouseLeave);
      // 
      // ImageNavigator
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Silver;
      this.Controls.Add(this.m_lbMarkerEnd);
      this.Controls.Add(this.m_lbMarkerBegin);
      this.Controls.Add(this.m_lbCurrentPosition);
      this.Name = "ImageNavigator";
      this.Size = new System.Drawing.Size(235, 79);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageNavigator_MouseDown);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImageNavigator_MouseMove);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label m_lbCurrentPosition;
    private System.Windows.Forms.Label m_lbMarkerBegin;
    private System.Windows.Forms.Label m_lbMarkerEnd;
  }
}
