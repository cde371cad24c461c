namespace Velsalor
{
    using System.Drawing;
    
    partial class ui_miniature_view : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        
        public ui_miniature_view()
        {
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
        
        private void DisposeComponents()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null)
                container.Dispose();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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
            this.SuspendLayout();
            // 
            // ui_miniature_view
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(150, 214);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ui_miniature_view";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ui_miniature_view";
            this.TopMost = true;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ui_miniature_view_Paint);
            this.ResumeLayout(false);

        }
        #endregion
        
        public void DrawImageBorder(System.Drawing.Rectangle rect)
        {
            m_rect = rect;
            this.Invalidate(true);
        }
    }
}
