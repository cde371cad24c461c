/*
 * Keeps a three-point angle measurement whose corners are either points it owns or Point
 * measurements it links to. Each P accessor returns the linked point when one is set and the owned
 * one otherwise, so when a linked point moves, this angle follows it. Value works out the angle at
 * P2 from those points on every read rather than storing it. Draw paints both legs from the
 * vertex, a cross at each corner and that value beside the vertex.
 */
namespace Velsalor.Measurement {
    using System;
    using System.Drawing;
    using Velsalor.Tracking;

    /// <summary>
    /// The angle at P2 between the legs to P1 and P3. As with Line, each point is the angle's own
    /// or another Point measurement it refers to.
    /// </summary>
    public class Angle : Measurement {
        /// <summary>
        /// Owned corner points, created in the parameterless constructor so no entry is ever null;
        /// each is used for any corner whose m_ref entry is null.
        /// </summary>
        private readonly Point[] m_own = new Point[3];
        /// <summary>
        /// Referenced corners; a null entry means the owned point at the same index is in use. The
        /// P setters write only here, never into m_own, so clearing a reference brings the owned
        /// point back with its old coordinates.
        /// </summary>
        private readonly Point[] m_ref = new Point[3];

        /// <summary>
        /// Starts as a right angle: P1 100 pixels above the vertex (x, y), P3 100 pixels right of it.
        /// </summary>
        public Angle(int x, int y, int drawing_size) : this() {
            // Runs after the parameterless constructor has created the owned points, so their
            // coordinates can be written here. Example: vertex (200, 300) gives P1 (200, 200), P2
            // (200, 300) and P3 (300, 300).
            m_own[0].X = x;
            m_own[0].Y = y - 100;
            m_own[1].X = x;
            m_own[1].Y = y;
            m_own[2].X = x + 100;
            m_own[2].Y = y;
            DrawingSize = drawing_size;
        }

        public Angle() {
            m_type = Type.Angle;
            m_name = "Angle";
            for (int i = 0; i < 3; i++) {
                m_own[i] = new Point();
                m_own[i].TopLevel = false;
            }
        }

        public virtual Point P1 {
            get { return m_ref[0] ?? m_own[0]; }
            set { m_ref[0] = value; }
        }

        public virtual Point P2 {
            get { return m_ref[1] ?? m_own[1]; }
            set { m_ref[1] = value; }
        }

        public virtual Point P3 {
            get { return m_ref[2] ?? m_own[2]; }
            set { m_ref[2] = value; }
        }

        public virtual bool IsP1Reference() {
            return m_ref[0] != null;
        }

        public virtual bool IsP2Reference() {
            return m_ref[1] != null;
        }

        public virtual bool IsP3Reference() {
            return m_ref[2] != null;
        }

        public override int DrawingSize {
            get { return m_drawing_size; }
            set {
                m_drawing_size = value;
                // Only the owned points take the new size; referenced points keep their own, as
                // they are separate measurements.
                foreach (Point point in m_own) {
                    point.DrawingSize = value;
                }
            }
        }

        public override int PositionX {
            // The angle's position is its vertex, so setting it moves P2 only; when P2 is a
            // reference, that other Point measurement itself is moved.
            get { return P2.X; }
            set { P2.X = value; }
        }

        public override int PositionY {
            get { return P2.Y; }
            set { P2.Y = value; }
        }

        /// <summary>
        /// The angle in degrees, 0 to 180; zero when a leg has no length.
        /// </summary>
        public virtual double Value {
            get {
                // The legs as vectors from the vertex: a = P1 - P2 and b = P3 - P2.
                double ax = P1.X - P2.X, ay = P1.Y - P2.Y, bx = P3.X - P2.X, by = P3.Y - P2.Y;
                if ((ax == 0 && ay == 0) || (bx == 0 && by == 0)) {
                    return 0.0;
                }
                // atan2 of the cross and dot products gives the signed angle between the legs in
                // -pi..pi, and its absolute value lies in 0..pi. Example: a = (0, -100) and b =
                // (100, 0) give cross 0*0 - (-100)*100 = 10000 and dot 0, so atan2 is pi/2, which
                // is 90 degrees.
                return Math.Abs(Math.Atan2(ax * by - ay * bx, ax * bx + ay * by)) * 180.0 / Math.PI;
            }
        }

        public override bool IsReferenced(IMeasurement measurement) {
            // True only when the measurement is one of the three referenced corners; owned points
            // never count.
            return (measurement != null) && Array.IndexOf(m_ref, measurement) >= 0;
        }

        public override AnchorPoint AnchorPoint(int x, int y) {
            // The first corner within reach wins, in the order P1, P2, P3, so where corners
            // overlap P1 is the one picked.
            AnchorPoint point = P1.AnchorPoint(x, y) ?? P2.AnchorPoint(x, y);
            return point ?? P3.AnchorPoint(x, y);
        }

        public override int Draw(Bitmap image, int image_width, int image_height) {
            if (image == null) {
                return -1;
            }
            // Both legs start at the vertex, and the label is placed at the vertex as well.
            DrawLine(image, P2.X, P2.Y, P1.X, P1.Y);
            DrawLine(image, P2.X, P2.Y, P3.X, P3.Y);
            DrawCross(image, P1);
            DrawCross(image, P2);
            DrawCross(image, P3);
            DrawLabel(image, Format(Value) + "°", P2.X, P2.Y);
            return 0;
        }
    }
}
