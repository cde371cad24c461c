namespace Velsalor.Measurement {
    using System;
    using System.Drawing;
    using Velsalor.Tracking;

    /// <summary>
    /// A single image position. X/Y and PositionX/PositionY name the same coordinates.
    /// </summary>
    public class Point : Measurement {
        private int m_x;
        private int m_y;

        public Point(int x, int y, int drawing_size) : this() {
            m_x = x;
            m_y = y;
            m_drawing_size = drawing_size;
        }

        public Point() {
            m_type = Type.Point;
            m_name = "Point";
        }

        public virtual int X {
            get { return m_x; }
            set { m_x = value; }
        }

        public virtual int Y {
            get { return m_y; }
            set { m_y = value; }
        }

        public override int PositionX {
            get { return m_x; }
            set { m_x = value; }
        }

        public override int PositionY {
            get { return m_y; }
            set { m_y = value; }
        }

        /// <summary>
        /// The point itself is the handle, hit within its cross of 5 times the drawing size.
        /// </summary>
        public override AnchorPoint AnchorPoint(int x, int y) {
            int reach = 5 * m_drawing_size;
            return (Math.Abs(x - m_x) <= reach && Math.Abs(y - m_y) <= reach) ? new AnchorPoint(m_x, m_y) : null;
        }

        public override void MoveAnchorPoint(AnchorPoint point, int new_x, int new_y, long image_no) {
            m_x = new_x;
            m_y = new_y;
        }

        /// <summary>
        /// Draws a cross of 5 times the drawing size around the point.
        /// </summary>
        public override int Draw(Bitmap image, int image_width, int image_height) {
            if (image == null) {
                return -1;
            }
            DrawCross(image, this);
            return 0;
        }
    }
}
