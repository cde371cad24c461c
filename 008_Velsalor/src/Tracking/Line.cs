namespace Velsalor.Tracking {
    using System;
    using System.Drawing;

    /// <summary>
    /// A line between two points. Each end is the line's own point or another tracking point it
    /// is linked to (by P1Guid/P2Guid in the project file); setting an end to null drops the link
    /// and keeps the own point.
    /// </summary>
    public class Line : TrackingObject {
        private readonly Point m_own_p1;
        private readonly Point m_own_p2;
        private Point m_ref_p1;
        private Point m_ref_p2;
        private Guid m_p1_guid;
        private Guid m_p2_guid;

        public Line(string name, int x1, int y1, int x2, int y2, int drawing_size) : this() {
            m_name = name;
            m_own_p1.X = x1;
            m_own_p1.Y = y1;
            m_own_p2.X = x2;
            m_own_p2.Y = y2;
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
            get { return m_ref_p1 ?? m_own_p1; }
            set { m_ref_p1 = value; }
        }

        public virtual Point P2 {
            get { return m_ref_p2 ?? m_own_p2; }
            set { m_ref_p2 = value; }
        }

        /// <summary>
        /// The GUID of the linked P1: the linked point's own once linked, else the one read from
        /// the file.
        /// </summary>
        public virtual Guid P1Guid {
            get { return (m_ref_p1 != null) ? m_ref_p1.Guid : m_p1_guid; }
            set { m_p1_guid = value; }
        }

        public virtual Guid P2Guid {
            get { return (m_ref_p2 != null) ? m_ref_p2.Guid : m_p2_guid; }
            set { m_p2_guid = value; }
        }

        public virtual bool IsP1Reference() {
            return m_ref_p1 != null;
        }

        public virtual bool IsP2Reference() {
            return m_ref_p2 != null;
        }

        public Point GetP1() {
            return P1;
        }

        public Point GetP2() {
            return P2;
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

        public override AnchorPoint AnchorPoint(int x, int y) {
            return P1.AnchorPoint(x, y) ?? P2.AnchorPoint(x, y);
        }

        public override int Draw(Bitmap image, int image_width, int image_height) {
            if (image == null) {
                return -1;
            }
            DrawLine(image, P1.X, P1.Y, P2.X, P2.Y);
            return 0;
        }
    }
}
