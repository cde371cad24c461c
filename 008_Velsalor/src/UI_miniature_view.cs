/*
 * Paints the miniature form black across its client area, then fills m_rect in lime;
 * DrawImageBorder sets m_rect and invalidates the form to trigger this repaint.
 */
namespace Velsalor
{
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class ui_miniature_view
        : global::System.Windows.Forms.Form
    {
        private System.Drawing.Rectangle m_rect;
        
        private void ui_miniature_view_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            System.Drawing.Rectangle clip_rect = this.ClientRectangle;
            graphics.FillRectangle(Brushes.Black, clip_rect);
            // Filled after the black background so the lime area stays on top.
            graphics.FillRectangle(Brushes.Lime, m_rect);
        }
    }
}
