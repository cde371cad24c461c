namespace Velsalor.Tracking {
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// A point followed through the footage. Its trajectory holds one point per image, in image
    /// order, with a negative coordinate where the image was not tracked. The data sets give each
    /// tracked image's position relative to the origin, in the reference's unit (pixels without
    /// a reference), and the change, velocity and acceleration since the tracked image before.
    /// </summary>
    public class TrackingMarker : Point {
        private readonly List<TrajectoryPoint> m_trajectory = new List<TrajectoryPoint>();
        private readonly List<TrackingObjectDataSet.TrackingMarker> m_data_sets = new List<TrackingObjectDataSet.TrackingMarker>();
        private bool m_data_sets_valid;
        private int m_roi_width;
        private int m_roi_height;
        private int m_origin_x;
        private int m_origin_y;
        private Reference m_reference;
        private Guid m_reference_guid;

        /// <summary>
        /// The search region starts at 20 x 20 pixels per scale step around the marker.
        /// </summary>
        public TrackingMarker(int x, int y, int drawing_size) : base(x, y, drawing_size) {
            m_type = Type.TrackingMarker;
            m_name = "Marker";
            m_roi_width = 20 * drawing_size;
            m_roi_height = 20 * drawing_size;
        }

        public TrackingMarker() {
            m_type = Type.TrackingMarker;
            m_name = "Marker";
            m_roi_width = 20;
            m_roi_height = 20;
        }

        public override bool Trackable {
            get { return true; }
        }

        public virtual int ROIWidth {
            get { return m_roi_width; }
            set { m_roi_width = value; }
        }

        public virtual int ROIHeight {
            get { return m_roi_height; }
            set { m_roi_height = value; }
        }

        public virtual int OriginX {
            get { return m_origin_x; }
            set { m_origin_x = value; m_data_sets_valid = false; }
        }

        public virtual int OriginY {
            get { return m_origin_y; }
            set { m_origin_y = value; m_data_sets_valid = false; }
        }

        /// <summary>
        /// The scale the values are given in; null for pixels.
        /// </summary>
        public virtual Reference Reference {
            get { return m_reference; }
            set { m_reference = value; m_data_sets_valid = false; }
        }

        /// <summary>
        /// The reference's GUID: the linked reference's own once linked, else the one read from
        /// the project file.
        /// </summary>
        public virtual Guid ReferenceGuid {
            get { return (m_reference != null) ? m_reference.Guid : m_reference_guid; }
            set { m_reference_guid = value; }
        }

        public override string Unit {
            get { return (m_reference != null) ? m_reference.Unit : "px"; }
        }

        public virtual void AddTrajectoryPoint(double x, double y, long time_marker) {
            m_trajectory.Add(new TrajectoryPoint(x, y, (ulong)time_marker));
            m_data_sets_valid = false;
        }

        /// <summary>
        /// The trajectory point of image index, or null outside the trajectory.
        /// </summary>
        public virtual TrajectoryPoint GetTrajectoryPoint(int index) {
            return (index >= 0 && index < m_trajectory.Count) ? m_trajectory[index] : null;
        }

        public virtual int NumberOfTrajectoryPoints() {
            return m_trajectory.Count;
        }

        public override ulong TimeMarkerAtIndex(int index) {
            TrajectoryPoint point = GetTrajectoryPoint(index);
            return (point != null) ? point.TimeMarker : base.TimeMarkerAtIndex(index);
        }

        /// <summary>
        /// The data set of image index, or null when that image was not tracked.
        /// </summary>
        public virtual TrackingObjectDataSet.TrackingMarker GetTrackingDataSet(int index) {
            if (!m_data_sets_valid) {
                ReCalculateDataSet();
            }
            return (index >= 0 && index < m_data_sets.Count) ? m_data_sets[index] : null;
        }

        /// <summary>
        /// Rebuilds the data sets from the trajectory. Time markers are microseconds; the first
        /// tracked image, and one with the same time as the image before, has no change.
        /// </summary>
        public override void ReCalculateDataSet() {
            foreach (TrackingObjectDataSet.TrackingMarker data_set in m_data_sets) {
                if (data_set != null) {
                    data_set.Dispose();
                }
            }
            m_data_sets.Clear();
            double scale = (m_reference != null) ? m_reference.Value : 1.0;
            TrackingObjectDataSet.TrackingMarker previous = null;
            foreach (TrajectoryPoint point in m_trajectory) {
                if (point.X < 0 || point.Y < 0) {
                    m_data_sets.Add(null);
                    continue;
                }
                TrackingObjectDataSet.TrackingMarker data_set = new TrackingObjectDataSet.TrackingMarker();
                data_set.X = (point.X - m_origin_x) * scale;
                data_set.Y = (point.Y - m_origin_y) * scale;
                data_set.TimeMarker = point.TimeMarker;
                double seconds = (previous != null) ? ((double)point.TimeMarker - (double)previous.TimeMarker) * 1.0e-6 : 0.0;
                if (seconds != 0.0) {
                    data_set.dX = data_set.X - previous.X;
                    data_set.dY = data_set.Y - previous.Y;
                    data_set.VX = data_set.dX / seconds;
                    data_set.VY = data_set.dY / seconds;
                    data_set.V = Math.Sqrt(data_set.VX * data_set.VX + data_set.VY * data_set.VY);
                    data_set.AX = (data_set.VX - previous.VX) / seconds;
                    data_set.AY = (data_set.VY - previous.VY) / seconds;
                    data_set.A = Math.Sqrt(data_set.AX * data_set.AX + data_set.AY * data_set.AY);
                }
                m_data_sets.Add(data_set);
                previous = data_set;
            }
            m_data_sets_valid = true;
        }

        /// <summary>
        /// Draws the marker where it is on the image shown (ImageNo): a cross at its tracked
        /// position there, or at its own position on an image it was not tracked on, inside the
        /// rectangle of its search region.
        /// </summary>
        public override int Draw(Bitmap image, int image_width, int image_height) {
            if (image == null) {
                return -1;
            }
            TrajectoryPoint point = GetTrajectoryPoint(m_image_no);
            bool tracked = point != null && point.X >= 0 && point.Y >= 0;
            float x = tracked ? (float)point.X : X;
            float y = tracked ? (float)point.Y : Y;
            int reach = 5 * m_drawing_size;
            using (Graphics graphics = Graphics.FromImage(image))
            using (Pen pen = new Pen(m_color, m_drawing_size)) {
                graphics.DrawLine(pen, x - reach, y, x + reach, y);
                graphics.DrawLine(pen, x, y - reach, x, y + reach);
                graphics.DrawRectangle(pen, x - m_roi_width / 2f, y - m_roi_height / 2f, m_roi_width, m_roi_height);
            }
            return 0;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                foreach (TrajectoryPoint point in m_trajectory) {
                    point.Dispose();
                }
                m_trajectory.Clear();
                m_data_sets.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
