/*
 * Tracks an angle over a sequence of images from three corner points, each either owned or a
 * referenced point; a referenced TrackingMarker supplies its trajectory position for each image.
 * Initialize sets how many images there are, and CalculateDataSet must run afterwards to fill one
 * entry per image, null where no angle exists. Draw and TimeMarkerAtIndex then read those entries
 * by image index. Draw places the legs where the points are on the image being shown and labels
 * them with that image's stored angle.
 */
namespace Velsalor.Tracking {
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// The angle at P2 between the legs to P1 and P3, per image. A leg end that is a marker moves
    /// with its trajectory; any other point stays where it is.
    /// </summary>
    public class Angle : TrackingObject {
        private readonly Point[] m_own = new Point[3];
        /// <summary>
        /// Referenced corners; a non-null entry takes precedence over both m_own and the stored
        /// guid at the same index.
        /// </summary>
        private readonly Point[] m_ref = new Point[3];
        /// <summary>
        /// Guids kept for corners without a reference; while a reference is set, the PnGuid getters
        /// return the referenced point's guid instead.
        /// </summary>
        private readonly Guid[] m_guids = new Guid[3];
        /// <summary>
        /// After CalculateDataSet, holds exactly one entry per image from 0 to m_images - 1, null
        /// for images without an angle, so an index into it is an image number.
        /// </summary>
        private readonly List<TrackingObjectDataSet.TrackingAngle> m_data_sets = new List<TrackingObjectDataSet.TrackingAngle>();
        /// <summary>
        /// Never negative (Initialize clamps it); CalculateDataSet loops over this many images.
        /// </summary>
        private int m_images;

        /// <summary>
        /// Starts as a right angle: P1 100 pixels above the vertex (x, y), P3 100 pixels right of it.
        /// </summary>
        public Angle(int x, int y, int drawing_size) : this() {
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

        public virtual Guid P1Guid {
            // The setter stores the guid even while a reference is set, but the getter ignores it
            // until the reference is removed.
            get { return (m_ref[0] != null) ? m_ref[0].Guid : m_guids[0]; }
            set { m_guids[0] = value; }
        }

        public virtual Guid P2Guid {
            get { return (m_ref[1] != null) ? m_ref[1].Guid : m_guids[1]; }
            set { m_guids[1] = value; }
        }

        public virtual Guid P3Guid {
            get { return (m_ref[2] != null) ? m_ref[2].Guid : m_guids[2]; }
            set { m_guids[2] = value; }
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

        public override bool Trackable {
            get { return true; }
        }

        public override string Unit {
            get { return "°"; }
        }

        public override int DrawingSize {
            get { return m_drawing_size; }
            set {
                m_drawing_size = value;
                foreach (Point point in m_own) {
                    point.DrawingSize = value;
                }
            }
        }

        public override int PositionX {
            get { return P2.X; }
            set { P2.X = value; }
        }

        public override int PositionY {
            get { return P2.Y; }
            set { P2.Y = value; }
        }

        /// <summary>
        /// Sets the number of images the data sets cover.
        /// </summary>
        public virtual void Initialize(int images) {
            // Only records the count; data sets computed before stay as they are until
            // CalculateDataSet runs again.
            m_images = Math.Max(0, images);
        }

        public virtual int NumberOfDataSets() {
            return m_data_sets.Count;
        }

        public virtual TrackingObjectDataSet.TrackingAngle GetTrackingDataSet(int index) {
            // An index out of range and an image without an angle both give null.
            return (index >= 0 && index < m_data_sets.Count) ? m_data_sets[index] : null;
        }

        public override ulong TimeMarkerAtIndex(int index) {
            TrackingObjectDataSet.TrackingAngle data_set = GetTrackingDataSet(index);
            // Images without a data set fall back to the base class's time marker for that index.
            return (data_set != null) ? data_set.TimeMarker : base.TimeMarkerAtIndex(index);
        }

        public override void ReCalculateDataSet() {
            CalculateDataSet();
        }

        /// <summary>
        /// Computes the angle in degrees (0 to 180) for each image; an image where a marker leg
        /// was not tracked, or a leg has no length, gets no data set. IndexStart and IndexStop
        /// (exclusive) then bound the images that have an angle; without any both are 0.
        /// </summary>
        public virtual void CalculateDataSet() {
            m_data_sets.Clear();
            // Reset first so a run that finds no angle at all leaves the empty range 0..0.
            m_index_start = 0;
            m_index_stop = 0;
            for (int index = 0; index < m_images; index++) {
                double x1, y1, x2, y2, x3, y3;
                // Starts as the reference time marker. Each marker corner found in its trajectory
                // overwrites it, so the data set carries the time of the last tracked marker among
                // P1, P3, P2 (in that order), or the reference when no corner is a marker.
                ulong time = m_time_marker_reference;
                // Short-circuit evaluation means the first corner that fails skips the others. The
                // image still gets a null placeholder so list indices stay equal to image numbers.
                if (!Position(P1, index, out x1, out y1, ref time) || !Position(P3, index, out x3, out y3, ref time) ||
                    !Position(P2, index, out x2, out y2, ref time)) {
                    m_data_sets.Add(null);
                    continue;
                }
                double ax = x1 - x2, ay = y1 - y2, bx = x3 - x2, by = y3 - y2;
                if ((ax == 0 && ay == 0) || (bx == 0 && by == 0)) {
                    m_data_sets.Add(null);
                    continue;
                }
                TrackingObjectDataSet.TrackingAngle data_set = new TrackingObjectDataSet.TrackingAngle();
                // The same formula as the angle measurement: |atan2(cross, dot)| in degrees.
                // Example: a = (50, 0) and b = (50, 50) give cross 2500 and dot 2500, so atan2 is
                // pi/4, which is 45 degrees.
                data_set.Angle = Math.Abs(Math.Atan2(ax * by - ay * bx, ax * bx + ay * by)) * 180.0 / Math.PI;
                data_set.TimeMarker = time;
                // m_index_stop is still 0 only before the first angle is found, so this records
                // the first image index with an angle. Example: angles on images 3 to 7 only give
                // start 3 and stop 8.
                if (m_index_stop == 0) {
                    m_index_start = index;
                }
                m_index_stop = index + 1;
                m_data_sets.Add(data_set);
            }
        }

        private static bool Position(Point point, int index, out double x, out double y, ref ulong time) {
            // Only a marker that has trajectory points is followed; a marker without any is used
            // like a plain point at its X and Y.
            TrackingMarker marker = point as TrackingMarker;
            if (marker != null && marker.NumberOfTrajectoryPoints() > 0) {
                TrajectoryPoint trajectory = marker.GetTrajectoryPoint(index);
                // A missing trajectory point becomes -1, and any negative coordinate counts as not
                // tracked on this image.
                x = (trajectory != null) ? trajectory.X : -1;
                y = (trajectory != null) ? trajectory.Y : -1;
                if (trajectory != null) {
                    time = trajectory.TimeMarker;
                }
                return x >= 0 && y >= 0;
            }
            // Anything else keeps the same position on every image and always succeeds.
            x = point.X;
            y = point.Y;
            return true;
        }

        public override AnchorPoint AnchorPoint(int x, int y) {
            // The first corner hit wins, in the order P1, P2, P3.
            return P1.AnchorPoint(x, y) ?? P2.AnchorPoint(x, y) ?? P3.AnchorPoint(x, y);
        }

        public override int Draw(Bitmap image, int image_width, int image_height) {
            if (image == null) {
                return -1;
            }
            // The legs are drawn where their points are on the image shown (ImageNo).
            double x1, y1, x2, y2, x3, y3;
            ulong time = 0;
            // If any corner is not tracked on the image shown, nothing is drawn, yet 0 is still
            // returned.
            if (!Position(P1, m_image_no, out x1, out y1, ref time) || !Position(P2, m_image_no, out x2, out y2, ref time) ||
                !Position(P3, m_image_no, out x3, out y3, ref time)) {
                return 0;
            }
            using (Graphics graphics = Graphics.FromImage(image))
            using (Pen pen = new Pen(m_color, m_drawing_size))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f + 4f * m_drawing_size, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(m_color)) {
                graphics.DrawLine(pen, (float)x2, (float)y2, (float)x1, (float)y1);
                graphics.DrawLine(pen, (float)x2, (float)y2, (float)x3, (float)y3);
                TrackingObjectDataSet.TrackingAngle data_set = GetTrackingDataSet(m_image_no);
                // The label needs a computed data set; without one for this image, for instance
                // before CalculateDataSet has run, the legs are drawn without a value.
                if (data_set != null) {
                    // The label sits below and right of the vertex, 5 pixels per drawing-size
                    // unit. The format "0.#" keeps at most one decimal, e.g. 45.0 shows as 45 and
                    // 45.26 as 45.3.
                    graphics.DrawString(data_set.Angle.ToString("0.#") + "°", font, brush, (float)x2 + 5 * m_drawing_size, (float)y2 + 5 * m_drawing_size);
                }
            }
            return 0;
        }
    }
}
