/*
 * Holds a bitmap overlay as a box with position and size, 100 by 100 at the origin by default. It
 * draws the bitmap stretched into that box and, while selected, a selection frame over it. The
 * overlay keeps its own copy of any bitmap it is given and disposes that copy when it is replaced
 * or when the overlay is disposed, so a caller may dispose its original right after handing it
 * over.
 */
using System;
using System.Drawing;

namespace Velsalor.Project
{
    /// <summary>
    /// A bitmap drawn over the footage, scaled into its box. The overlay owns a copy of the
    /// bitmap it is given.
    /// </summary>
    public class OverlayLogo : OverlayBase, IDisposable
    {
        #region Attributes

        private Bitmap m_image;

        #endregion

        public OverlayLogo() :
            base()
        {
            m_selectionFramePoints = 511;
            m_pos_x = 0;
            m_pos_y = 0;
            m_width = 100;
            m_height = 100;
            // The smallest size WidthMin and HeightMin report; the Width and Height setters here
            // take any value as given.
            m_width_min = 10;
            m_height_min = 10;
            m_type = Velsalor.Project.Overlay.Type.LOGO;
            // Starts unnamed and shown.
            m_name = "";
            m_isShown = true;
        }

        /// <summary>
        /// Setter overload of the name; the override below is the getter.
        /// </summary>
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

        /// <summary>
        /// Stores a copy of the bitmap and disposes the one it replaces; null removes the image.
        /// </summary>
        public void Image(Bitmap image)
        {
            if (m_image != null)
            {
                // The previous copy is disposed before it is dropped, so its resources are not
                // left for the finalizer.
                m_image.Dispose();
            }
            // new Bitmap(image) copies the pixels into a bitmap the overlay owns, independent of
            // the caller's.
            m_image = (image != null) ? new Bitmap(image) : null;
        }

        /// <summary>
        /// Returns the owned bitmap itself. A caller must not dispose it.
        /// </summary>
        public Bitmap Image()
        {
            return m_image;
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

        public override unsafe void Draw(Velsalor.Imaging.Image* image, int size_x, int size_y, Object param)
        {

        }

        public override void Draw(Graphics graphics, Int32 size_x, Int32 size_y, object param)
        {
            if (graphics != null)
            {
                if (m_image != null)
                {
                    // DrawImage scales the whole bitmap into the box, so its aspect ratio is not
                    // kept when the box's width and height differ from the bitmap's proportions.
                    graphics.DrawImage(m_image, new Rectangle(m_pos_x, m_pos_y, m_width, m_height));
                }
                // The frame is drawn after the image so it stays on top of it.
                if (m_isSelected)
                {
                    DrawSelectionFrame(graphics);
                }
            }
        }

        protected virtual void Dispose(Boolean disposing)
        {
            // Only the bitmap is released, and only when disposing; setting it to null makes a
            // second Dispose, or a later Draw, skip it.
            if (disposing && m_image != null)
            {
                m_image.Dispose();
                m_image = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Nothing is left for a finalizer once the bitmap is released.
            GC.SuppressFinalize(this);
        }
    }
}
