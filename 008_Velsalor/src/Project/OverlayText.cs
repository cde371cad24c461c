/*
 * A text overlay that draws its string inside the rectangle given by its position and size, using
 * a solid brush of its color and its own font, with a selection frame on top when it is selected.
 * It owns its Font: the setter disposes the old one and keeps a clone of the argument, and Dispose
 * disposes the current one. Both constructors start at 100 x 50 with a 10 x 10 minimum, black text
 * and 25-point Arial. The overlay is shown from the start.
 */
using System;
using System.Drawing;

namespace Velsalor.Project
{
    public class OverlayText : OverlayBase, IDisposable
    {
        #region Attributes

        private String m_text = "";
        private Color m_color;
        private Font m_font;

        #endregion

        /// <summary>
        /// The unsigned positions are cast to Int32. Values above Int32.MaxValue would wrap to
        /// negative.
        /// </summary>
        public OverlayText(String name, String text, UInt32 pos_x, UInt32 pos_y) :
            base()
        {
            m_text = text;
            m_selectionFramePoints = 511;
            m_pos_x = (Int32)pos_x;
            m_pos_y = (Int32)pos_y;
            m_width = 100;
            m_height = 50;
            m_width_min = 10;
            m_height_min = 10;
            m_type = Velsalor.Project.Overlay.Type.TEXT;
            m_color = System.Drawing.Color.Black;
            m_font = new Font("Arial", 25);
            m_name = name;
            m_isShown = true;
        }

        public OverlayText() :
            base()
        {
            m_selectionFramePoints = 511;
            m_pos_x = 0;
            m_pos_y = 0;
            m_width = 100;
            m_height = 50;
            m_width_min = 10;
            m_height_min = 10;
            m_type = Velsalor.Project.Overlay.Type.TEXT;
            m_color = System.Drawing.Color.Black;
            m_font = new Font("Arial", 25);
            m_name = "";
            m_isShown = true;
        }

        private void Cleanup()
        {
            if (m_font != null)
            {
                ((IDisposable)m_font).Dispose();
            }
        }

        public void Name(String name)
        {
            m_name = name;
        }

        public override String Name()
        {
            return m_name;
        }

        public override Overlay.Type Type()
        {
            return m_type;
        }

        public override Boolean IsShown()
        {
            return m_isShown;
        }

        public override void Show(Boolean show)
        {
            m_isShown = show;
        }

        public void Text(String text)
        {
            m_text = text;
        }

        public String Text()
        {
            return m_text;
        }

        public override void PosX(Int32 pos_x)
        {
            m_pos_x = pos_x;
        }

        public override Int32 PosX()
        {
            return m_pos_x;
        }

        public override void PosY(Int32 pos_y)
        {
            m_pos_y = pos_y;
        }

        public override Int32 PosY()
        {
            return m_pos_y;
        }

        public void Color(Color color)
        {
            m_color = color;
        }

        public Color Color()
        {
            return m_color;
        }

        /// <summary>
        /// The old font is disposed first. A clone is stored so the caller can keep using or
        /// dispose the font it passed.
        /// </summary>
        public void Font(Font font)
        {
            if (m_font != null)
            {
                ((IDisposable)m_font).Dispose();
            }
            m_font = (Font)font.Clone();
        }

        /// <summary>
        /// Returns the font the overlay owns. It is disposed when the font is replaced or the
        /// overlay is disposed.
        /// </summary>
        public Font Font()
        {
            return m_font;
        }

        public override void Width(Int32 width)
        {
            m_width = width;
        }

        public override Int32 Width()
        {
            return m_width;
        }

        public override void Height(Int32 height)
        {
            m_height = height;
        }

        public override Int32 Height()
        {
            return m_height;
        }

        public override Int32 WidthMin()
        {
            return m_width_min;
        }

        public override Int32 HeightMin()
        {
            return m_height_min;
        }

        public override Boolean Selected()
        {
            return m_isSelected;
        }

        public override void Selected(Boolean enable)
        {
            m_isSelected = enable;
        }

        /// <summary>
        /// This overload draws nothing. Text is rendered only through the Graphics overload.
        /// </summary>
        public override unsafe void Draw(Velsalor.Imaging.Image* image, int size_x, int size_y, Object param)
        {

        }

        /// <summary>
        /// Does nothing when graphics is null. Positions are converted to float for the layout
        /// rectangle.
        /// </summary>
        public override void Draw(Graphics graphics, Int32 size_x, Int32 size_y, object param)
        {
            if (graphics != null)
            {
                float pos_x = (float)m_pos_x;
                float pos_y = (float)m_pos_y;

                {
                    Brush brush = new SolidBrush(m_color);
                    try
                    {
                        RectangleF rect = new RectangleF(pos_x, pos_y, m_width, m_height);
                        // DrawString wraps the text inside the rectangle. An ArgumentException is
                        // ignored, so the brush is still disposed and the selection frame is still
                        // drawn.
                        graphics.DrawString(m_text, m_font, brush, rect);
                    }
                    catch (ArgumentException)
                    {
                    }
                    if (brush != null)
                    {
                        ((IDisposable)brush).Dispose();
                    }
                }
                // Drawn after the text, so the frame sits on top of it.
                if (m_isSelected)
                {
                    DrawSelectionFrame(graphics);
                }
            }
        }
        
        /// <summary>
        /// With disposing true, Cleanup disposes the owned font.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
