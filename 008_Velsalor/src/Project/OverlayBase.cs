/*
 * Abstract base for shapes drawn over an image: subclasses supply name, type, visibility,
 * selection state, geometry and the two Draw forms, and this class turns that geometry into
 * selection handles. A bit mask in m_selectionFramePoints picks which handles exist.
 * GetSelectionPoint hit-tests them, the SelectionFrame members give the box enclosing them, and
 * DrawSelectionFrame paints a dashed outline plus one square per handle. DrawingSize should be set
 * first, as it fixes the pen width and the handle diameter all of these use.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using Velsalor.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Velsalor.Project
{
    public abstract class OverlayBase
    {

        protected String m_name;
        protected Overlay.Type m_type;
        protected Boolean m_isShown;
        protected Boolean m_isSelected;
        protected Int32 m_pos_x;
        protected Int32 m_pos_y;
        protected Int32 m_width;
        protected Int32 m_height;
        protected Int32 m_width_min;
        protected Int32 m_height_min;
        /// <summary>
        /// Handle diameter at drawing size 1; DrawingSize multiplies it to get
        /// m_selection_point_diameter.
        /// </summary>
        protected float m_selection_point_diameter_default = 7;
        /// <summary>
        /// Stays 0 until DrawingSize is set, which makes the hit tolerance 0 and the handle
        /// squares' edge -1.
        /// </summary>
        protected float m_selection_point_diameter;
        /// <summary>
        /// Bits 0x001 to 0x100 are the nine grid handles row by row, left to right, with 0x010 the
        /// center; 0x200 turns on drawing of the variable points.
        /// </summary>
        protected Int32 m_selectionFramePoints;
        /// <summary>
        /// Extra handles at arbitrary positions; drawing and hit testing use their x and y as
        /// stored, without adding m_pos_x or m_pos_y.
        /// </summary>
        protected readonly List<Overlay.Point> m_variableSelectionPoints = new List<Overlay.Point>();
        /// <summary>
        /// Pen width for the selection frame and the factor that scales the handle diameter.
        /// </summary>
        protected Int32 m_drawing_size;

        public abstract String Name();

        public abstract Overlay.Type Type();

        public abstract Boolean IsShown();

        public abstract void Show(Boolean show);

        public abstract Boolean Selected();

        public abstract void Selected(Boolean enable);

        public abstract void PosX(int pos_x);

        public abstract int PosX();

        public abstract void PosY(int pos_y);

        public abstract int PosY();

        public abstract void Width(int width);

        public abstract int Width();

        public abstract void Height(int height);

        public abstract int Height();

        public abstract int WidthMin();

        public abstract int HeightMin();

        public unsafe abstract void Draw(Velsalor.Imaging.Image* image, int size_x, int size_y, object param);

        public abstract void Draw(System.Drawing.Graphics graphics, int size_x, int size_y, object param);

        /// <summary>
        /// Returns which handle lies under (coord_x, coord_y). A hit must fall within the floored
        /// half diameter of the handle center. Diameter 7 gives a tolerance of 3, so top-left
        /// matches x and y from -3 to 3. Only one row is tested, in the order top, middle, bottom.
        /// Variable points are tested when no row handle matched.
        /// </summary>
        public virtual Overlay.SelectionPoint GetSelectionPoint(int coord_x, int coord_y)
        {
            // This starting value, the mask's center bit cast to SelectionPoint, doubles as the
            // no-match marker: the check after the rows compares against the same expression to
            // learn whether a row handle was found. The center handle itself is never tested.
            Overlay.SelectionPoint result = (Overlay.SelectionPoint)(m_selectionFramePoints & 0x00000010);
            float tmpX, tmpY;
            // Row handles are tested against 0 to Width and 0 to Height rather than against
            // m_pos_x and m_pos_y, so they match the drawn handles only when coordinates are
            // measured from the overlay's top-left corner.
            float posX = this.Width();
            float posY = this.Height();
            float selPointDIameterHalf = (float)Math.Floor(m_selection_point_diameter * 0.5);

            tmpY = coord_y;
            // Because the rows form an else-if chain, a short overlay lets bands overlap: with
            // Height 4 and tolerance 3, y = 2 falls in the top band, so middle-row handles cannot
            // be hit there.
            if ((tmpY >= -1.0 * selPointDIameterHalf) && (tmpY <= selPointDIameterHalf)) // top row
            {
                if (0 != (m_selectionFramePoints & 0x00000001))
                {
                    tmpX = (float)(coord_x); // left
                    if ((tmpX >= -1.0 * selPointDIameterHalf) && (tmpX <= selPointDIameterHalf))
                    {
                        return Overlay.SelectionPoint.TOP_LEFT;
                    }
                }
                if (0 != (m_selectionFramePoints & 0x00000002))
                {
                   tmpX = (float)(coord_x); // center
                   double cx = posX * 0.5;
                   if ((tmpX >= cx - selPointDIameterHalf) && (tmpX <= selPointDIameterHalf + cx))
                   {
                       return Overlay.SelectionPoint.TOP_CENTER;
                   }
                }
                if (0 != (m_selectionFramePoints & 0x00000004))
                {
                    tmpX = (float)(coord_x); // right
                    if ((tmpX >= posX - selPointDIameterHalf) && (tmpX <= selPointDIameterHalf + posX))
                    {
                        // Right-hand handles set result instead of returning, and that change is
                        // also what keeps the variable-point loop from running.
                        result = Overlay.SelectionPoint.TOP_RIGHT;
                    }
                }
            }
            else if ((tmpY >= posY * 0.5 - selPointDIameterHalf) && (tmpY <= selPointDIameterHalf + posY * 0.5)) // middle row
            {
                // Example with Width 100, Height 50 and tolerance 3: (98, 24) misses the top band,
                // lands in the middle band 22 to 28, misses the left handle and, with bit 0x20
                // set, matches CENTER_RIGHT in 97 to 103.
                if (0 != (m_selectionFramePoints & 0x00000008))
                {
                    tmpX = (float)(coord_x); // left
                    if ((tmpX >= -1.0 * selPointDIameterHalf) && (tmpX <= selPointDIameterHalf))
                    {
                        return Overlay.SelectionPoint.CENTER_LEFT;
                    }
                }
                if (0 != (m_selectionFramePoints & 0x00000020))
                {
                    tmpX = (float)(coord_x); // right
                    if ((tmpX >= posX - selPointDIameterHalf) && (tmpX <= selPointDIameterHalf + posX))
                    {
                        result = Overlay.SelectionPoint.CENTER_RIGHT;
                    }
                }
            }
            else if ((tmpY >= posY - selPointDIameterHalf) && (tmpY <= selPointDIameterHalf + posY)) // bottom row
            {
                if (0 != (m_selectionFramePoints & 0x00000040))
                {
                    tmpX = (float)(coord_x); // left
                    if ((tmpX >= -1.0 * selPointDIameterHalf) && (tmpX <= selPointDIameterHalf))
                    {
                        return Overlay.SelectionPoint.BOTTOM_LEFT;
                    }
                }
                if (0 != (m_selectionFramePoints & 0x00000080))
                {
                    tmpX = (float)(coord_x); // center
                    double cx = posX * 0.5;
                    if ((tmpX >= cx - selPointDIameterHalf) && (tmpX <= selPointDIameterHalf + cx))
                    {
                        return Overlay.SelectionPoint.BOTTOM_CENTER;
                    }
                }
                if (0 != (m_selectionFramePoints & 0x00000100))
                {
                    tmpX = (float)(coord_x); // right
                    if ((tmpX >= posX - selPointDIameterHalf) && (tmpX <= selPointDIameterHalf + posX))
                    {
                        result = Overlay.SelectionPoint.BOTTOM_RIGHT;
                    }
                }
            }
            // Runs only when no row handle changed result, and it runs whatever bit 0x200 holds.
            if (result == (Overlay.SelectionPoint)(m_selectionFramePoints & 0x00000010))
            {
                // The loop does not stop at a hit; any matching point yields VARIABLE, and which
                // point matched is not reported.
                for (int i = 0; i < m_variableSelectionPoints.Count; ++i)
                {
                    Overlay.Point variablePoint = m_variableSelectionPoints[i];
                    float x = variablePoint.x;
                    tmpX = (float)(coord_x);
                    // A point matches only when both axes lie within the tolerance, a square band
                    // around it.
                    if ((tmpX >= x - selPointDIameterHalf) && (tmpX <= x + selPointDIameterHalf))
                    {
                        float y = variablePoint.y;
                        tmpY = (float)(coord_y);
                        if ((tmpY >= y - selPointDIameterHalf) && (tmpY <= y + selPointDIameterHalf))
                        {
                            result = Overlay.SelectionPoint.VARIABLE;
                        }
                    }
                }
            }
            return result;
        }

        public virtual uint SelectionFrameWidth()
        {
            // Adds one handle diameter so the frame also covers handles sticking out half a
            // diameter on each side: Width 100 with diameter 10.5 gives 110, the fraction dropped
            // by the uint cast.
            return (uint)((float)(this.Width()) + m_selection_point_diameter);
        }

        public virtual uint SelectionFrameHeight()
        {
            return (uint)((float)(this.Height()) + m_selection_point_diameter);
        }

        /// <summary>
        /// Shifted left by the floored half diameter: position 50 with diameter 7 gives 47, and
        /// position 0 gives -3.
        /// </summary>
        public virtual int SelectionFramePosX()
        {
            return m_pos_x - (int)Math.Floor(m_selection_point_diameter * 0.5);
        }

        public virtual int SelectionFramePosY()
        {
            return m_pos_y - (int)Math.Floor(m_selection_point_diameter * 0.5);
        }

        public virtual int DrawingSize 
        { 
            set 
            {
                m_drawing_size = value;
                // Value 2 gives diameter 14, tolerance 7 and a pen 2 wide. The diameter is
                // computed only here, so a later change to the default diameter has no effect
                // until the next set.
                m_selection_point_diameter = (float)((double)m_selection_point_diameter_default * value);
            } 
            get 
            { 
                return m_drawing_size; 
            } 
        }

        protected virtual void DrawSelectionFrame(Graphics graphics)
        {
            if (null != graphics)
            {
                // Unlike the hit test, drawing offsets every handle by m_pos_x and m_pos_y; a null
                // graphics draws nothing.
                float posX = m_pos_x;
                float posY = m_pos_y;
                float width = this.Width();
                float height = this.Height();
                // The pen width comes straight from m_drawing_size, so it tracks the handle
                // scaling.
                Pen pen = new Pen(Color.Lime, (float)m_drawing_size);
                // An ArgumentException from any drawing call is swallowed and ends this pass, so
                // handles after the failing call are not drawn.
                try
                {
                    float selPointDIameterHalf = (float)Math.Floor(m_selection_point_diameter * 0.5);
                    float rectEdgeLength;

                    // The outline is dash-dot; the style is switched back to solid before the
                    // handle squares are drawn.
                    pen.DashStyle = DashStyle.DashDot;
                    graphics.DrawRectangle(pen, posX, posY, width, height);
                    pen.DashStyle = DashStyle.Solid;

                    if (0 != (m_selectionFramePoints & 0x00000001))
                    {
                        // Each square has edge diameter - 1 and starts at its handle point minus
                        // the tolerance; with diameter 7 it spans 3 pixels either side of the
                        // point, the same band GetSelectionPoint accepts.
                        rectEdgeLength = m_selection_point_diameter - 1;
                        graphics.DrawRectangle(pen,
                            (float)(posX - selPointDIameterHalf), (float)(posY - selPointDIameterHalf),
                            rectEdgeLength, rectEdgeLength);
                    }
                    if (0 != (m_selectionFramePoints & 0x00000002))
                    {
                        rectEdgeLength = m_selection_point_diameter - 1;
                        graphics.DrawRectangle(pen,
                            (float)(width * 0.5 + posX - selPointDIameterHalf), (float)(posY - selPointDIameterHalf),
                            rectEdgeLength, rectEdgeLength);
                    }
                    if (0 != (m_selectionFramePoints & 0x00000004))
                    {
                        rectEdgeLength = m_selection_point_diameter - 1;
                        graphics.DrawRectangle(pen,
                            (float)(width + posX - selPointDIameterHalf), (float)(posY - selPointDIameterHalf),
                            rectEdgeLength, rectEdgeLength);
                    }
                    if (0 != (m_selectionFramePoints & 0x00000008))
                    {
                        rectEdgeLength = m_selection_point_diameter - 1;
                        graphics.DrawRectangle(pen,
                            (float)(posX - selPointDIameterHalf), (float)(height * 0.5 + posY - selPointDIameterHalf),
                            rectEdgeLength, rectEdgeLength);
                    }
                    if (0 != (m_selectionFramePoints & 0x00000010))
                    {
                        rectEdgeLength = m_selection_point_diameter - 1;
                        graphics.DrawRectangle(pen,
                            (float)(width * 0.5 + posX - selPointDIameterHalf), (float)(height * 0.5 + posY - selPointDIameterHalf),
                            rectEdgeLength, rectEdgeLength);
                    }
                    if (0 != (m_selectionFramePoints & 0x00000020))
                    {
                        rectEdgeLength = m_selection_point_diameter - 1;
                        graphics.DrawRectangle(pen,
                            (float)(width + posX - selPointDIameterHalf), (float)(height * 0.5 + posY - selPointDIameterHalf),
                            rectEdgeLength, rectEdgeLength);
                    }
                    if (0 != (m_selectionFramePoints & 0x00000040))
                    {
                        rectEdgeLength = m_selection_point_diameter - 1;
                        graphics.DrawRectangle(pen,
                            (float)(posX - selPointDIameterHalf), (float)(height + posY - selPointDIameterHalf),
                            rectEdgeLength, rectEdgeLength);
                    }
                    if (0 != (m_selectionFramePoints & 0x00000080))
                    {
                        rectEdgeLength = m_selection_point_diameter - 1;
                        graphics.DrawRectangle(pen,
                            (float)(width * 0.5 + posX - selPointDIameterHalf), (float)(height + posY - selPointDIameterHalf),
                            rectEdgeLength, rectEdgeLength);
                    }
                    if (0 != (m_selectionFramePoints & 0x00000100))
                    {
                        rectEdgeLength = m_selection_point_diameter - 1;
                        graphics.DrawRectangle(pen,
                            (float)(width + posX - selPointDIameterHalf), (float)(height + posY - selPointDIameterHalf),
                            rectEdgeLength, rectEdgeLength);
                    }
                    // Variable points are drawn only when bit 0x200 is set, at their stored
                    // coordinates.
                    if (0 != (m_selectionFramePoints & 0x00000200))
                    {
                        for (int i = 0; i < m_variableSelectionPoints.Count; ++i)
                        {
                            Overlay.Point variablePoint = m_variableSelectionPoints[i];
                            rectEdgeLength = m_selection_point_diameter - 1;
                            graphics.DrawRectangle(pen,
                                (float)(variablePoint.x - selPointDIameterHalf), (float)(variablePoint.y - selPointDIameterHalf),
                                rectEdgeLength, rectEdgeLength);
                        }
                    }
                }
                catch (System.ArgumentException e)
                {
                    // ignore
                }
            }
        }
    }
}
