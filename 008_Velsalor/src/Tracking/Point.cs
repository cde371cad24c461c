/*
 * Represents a point tracking object at fixed integer coordinates that apply to every image. It
 * can be grabbed within a square of 5 pixels per drawing-size unit around itself, moved by
 * dragging that anchor, and drawn as a cross.
 */
namespace Velsalor.Tracking {
    using System;
    using System.Drawing;

    /// <summary>
    /// A fixed image position. X/Y and PositionX/PositionY name the same coordinates.
    /// </summary>
    public class Point : TrackingObject {
        protected int m_x;
        protected int m_y;

        /// <summary>
        /// Writes the fields directly rather than through the virtual X and Y setters.
        /// </summary>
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
            get { return X; }
            set { X = value; }
        }

        public override int PositionY {
            get { return Y; }
            set { Y = value; }
        }

        public override AnchorPoint AnchorPoint(int x, int y) {
            // The hit area is a square, not a circle: with drawing size 2, a click up to 10 pixels
            // off in both x and y, e.g. at (X + 10, Y - 10), still hits.
            int reach = 5 * m_drawing_size;
            return (Math.Abs(x - X) <= reach && Math.Abs(y - Y) <= reach) ? new AnchorPoint(X, Y) : null;
        }

        public override void MoveAnchorPoint(AnchorPoint point, int new_x, int new_y, long image_no) {
            // One position serves all images, so the move applies whatever image_no is given.
            X = new_x;
            Y = new_y;
        }

        public override int Draw(Bitmap image, int image_width, int image_height) {
            if (image == null) {
                return -1;
            }
            DrawCross(image, X, Y);
            return 0;
        }
    }
}
