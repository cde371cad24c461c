namespace Velsalor.Measurement {
    using System;
    using System.Drawing;
    using Velsalor.Tracking;

    /// <summary>
    /// A line between two points. Each end is either the line's own point or another Point
    /// measurement it refers to; setting an end to null drops the reference and keeps the own
    /// point.
    /// </summary>
    public class Line : Measurement {
        private readonly Point m_own_p1;
        private readonly Point m_own_p2;
        private Point m_ref_p1;
        private Point m_ref_p2;

        /// <summary>
        /// The line starts as a horizontal segment 200 pixels long from (x, y).
        /// </summary>
        public Line(int x, int y, int drawing_size) : this() {
            m_own_p1.X = x;
            m_own_p1.Y = y;
            m_own_p2.X = x + 200;
            m_own_p2.Y = y;
            DrawingSize = drawing_size;
        }

        public Line() {
            m_type = Type.Line;
            m_name = "Line";
            m_own_p1 = new Point();
            m_own_p2 = new Point();
            m_own_p1.TopLevel = false;
            m_own_p2.TopLevel = false;
        }

        public virtual Point P1 {
            get { return (m_ref_p1 != null) ? m_ref_p1 : m_own_p1; }
            set { m_ref_p1 = value; }
        }

        public virtual Point P2 {
            get { return (m_ref_p2 != null) ? m_ref_p2 : m_own_p2; }
            set { m_ref_p2 = value; }
        }

        public virtual bool IsP1Reference() {
            return m_ref_p1 != null;
        }

        public virtual bool IsP2Reference() {
            return m_ref_p2 != null;
        }

        public override int DrawingSize {
            get { return m_drawing_size; }
            set {
                m_drawing_size = value;
                m_own_p1.DrawingSize = value;
                m_own_p2.DrawingSize = value;
            }
        }

        public override int PositionX {
            get { return P1.X; }
            set { P1.X = value; }
        }

        public override int PositionY {
            get { return P1.Y; }
            set { P1.Y = value; }
        }

        /// <summary>
        /// Length of the line in pixels.
        /// </summary>
        public virtual double PixelLength {
            get { return Length(P1, P2); }
        }

        public override bool IsReferenced(IMeasurement measurement) {
            return (measurement != null) && (measurement == m_ref_p1 || measurement == m_ref_p2);
        }

        public override AnchorPoint AnchorPoint(int x, int y) {
            AnchorPoint point = P1.AnchorPoint(x, y);
            return (point != null) ? point : P2.AnchorPoint(x, y);
        }

        /// <summary>
        /// Moves the end the handle belongs to; a handle matching neither end moves nothing.
        /// </summary>
        public override void MoveAnchorPoint(AnchorPoint point, int new_x, int new_y, long image_no) {
            if (point == null) {
                return;
            }
            Point end = (point.X == P1.X && point.Y == P1.Y) ? P1 : ((point.X == P2.X && point.Y == P2.Y) ? P2 : null);
            if (end != null) {
                end.MoveAnchorPoint(point, new_x, new_y, image_no);
            }
        }

        /// <summary>
        /// Draws the line with a cross at each end, its points included, since they are not drawn
        /// on their own.
        /// </summary>
        public override int Draw(Bitmap image, int image_width, int image_height) {
            return Draw(image, image_width, image_height, null);
        }

        /// <summary>
        /// Draws the line, and writes the label beside its middle unless it is null.
        /// </summary>
        protected int Draw(Bitmap image, int image_width, int image_height, string label) {
            if (image == null) {
                return -1;
            }
            DrawLine(image, P1.X, P1.Y, P2.X, P2.Y);
            DrawCross(image, P1);
            DrawCross(image, P2);
            if (label != null) {
                DrawLabel(image, label, (P1.X + P2.X) / 2, (P1.Y + P2.Y) / 2);
            }
            return 0;
        }
    }
}
