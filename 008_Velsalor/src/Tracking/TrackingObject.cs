namespace Velsalor.Tracking {
    using System;
    using System.Drawing;

    /// <summary>
    /// Base of all tracking objects of a footage. IndexStart and IndexStop bound the tracked
    /// images (stop exclusive); IndexReference and TimeMarkerReference name the image and time
    /// that times are measured from. Name, GUID, colour, line size, parent links, position and
    /// drawing are DrawnObject's, which measurements share.
    /// </summary>
    public class TrackingObject : DrawnObject, ITracking {
        protected Type m_type;
        protected int m_index_start;
        protected int m_index_stop;
        protected int m_index_reference;
        protected ulong m_time_marker_reference;
        protected int m_image_no;

        public TrackingObject() {
            m_type = Type.TrackingObject;
        }

        public virtual Type Type {
            get { return m_type; }
        }

        public virtual int IndexStart {
            get { return m_index_start; }
            set { m_index_start = value; }
        }

        public virtual int IndexStop {
            get { return m_index_stop; }
            set { m_index_stop = value; }
        }

        public virtual int IndexReference {
            get { return m_index_reference; }
            set { m_index_reference = value; }
        }

        public virtual ulong TimeMarkerReference {
            get { return m_time_marker_reference; }
            set { m_time_marker_reference = value; }
        }

        /// <summary>
        /// The image shown, which Draw uses to place objects that move over time.
        /// </summary>
        public virtual int ImageNo {
            get { return m_image_no; }
            set { m_image_no = value; }
        }

        /// <summary>
        /// True for objects whose data is followed from image to image.
        /// </summary>
        public virtual bool Trackable {
            get { return false; }
        }

        /// <summary>
        /// The unit of the object's values: pixels unless a reference gives another.
        /// </summary>
        public virtual string Unit {
            get { return "px"; }
        }

        /// <summary>
        /// The time marker of the image at index; the reference time when the object keeps no
        /// times of its own.
        /// </summary>
        public virtual ulong TimeMarkerAtIndex(int index) {
            return m_time_marker_reference;
        }

        public virtual void ReCalculateDataSet() {
        }

        public virtual void MoveAnchorPoint(AnchorPoint point, int new_x, int new_y, long image_no) {
        }

        protected static double Length(double x1, double y1, double x2, double y2) {
            return Math.Sqrt(Math.Pow(x1 - x2, 2.0) + Math.Pow(y1 - y2, 2.0));
        }
    }
}
