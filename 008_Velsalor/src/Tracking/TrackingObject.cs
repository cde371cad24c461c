namespace Velsalor.Tracking {
    using System;
    using System.Drawing;

    /// <summary>
    /// Base of all tracking objects of a footage. IndexStart and IndexStop bound the tracked
    /// images (stop exclusive); IndexReference and TimeMarkerReference name the image and time
    /// that times are measured from.
    /// </summary>
    public class TrackingObject : ITracking, IDisposable {
        protected Type m_type;
        protected string m_name;
        protected Guid m_guid;
        protected Color m_color;
        protected int m_drawing_size;
        protected bool m_top_level;
        protected bool m_selected;
        protected Guid m_parent_guid;
        protected int m_index_start;
        protected int m_index_stop;
        protected int m_index_reference;
        protected ulong m_time_marker_reference;
        protected int m_image_no;

        public TrackingObject() {
            m_type = Type.TrackingObject;
            m_name = "";
            m_guid = Guid.NewGuid();
            m_color = Color.Blue;
            m_drawing_size = 1;
            m_top_level = true;
            m_parent_guid = Guid.Empty;
        }

        public virtual Type Type {
            get { return m_type; }
        }

        public virtual string Name {
            get { return m_name; }
            set { m_name = value; }
        }

        public virtual Guid Guid {
            get { return m_guid; }
            set { m_guid = value; }
        }

        public virtual Color Color {
            get { return m_color; }
            set { m_color = value; }
        }

        public virtual int DrawingSize {
            get { return m_drawing_size; }
            set { m_drawing_size = value; }
        }

        /// <summary>
        /// False while the object is part of another one (a marker of an angle or reference).
        /// </summary>
        public virtual bool TopLevel {
            get { return m_top_level; }
            set { m_top_level = value; }
        }

        public virtual Guid ParentGuid {
            get { return m_parent_guid; }
            set { m_parent_guid = value; }
        }

        public virtual bool Selected {
            get { return m_selected; }
            set { m_selected = value; }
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

        public virtual int PositionX { get; set; }

        public virtual int PositionY { get; set; }

        public virtual int Width {
            get { return 0; }
        }

        public virtual int Height {
            get { return 0; }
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

        public virtual AnchorPoint AnchorPoint(int x, int y) {
            return null;
        }

        public virtual void MoveAnchorPoint(AnchorPoint point, int new_x, int new_y, long image_no) {
        }

        public override string ToString() {
            return m_name;
        }

        public virtual int Draw(Bitmap image, int image_width, int image_height) {
            return (image == null) ? -1 : 0;
        }

        protected static double Length(double x1, double y1, double x2, double y2) {
            return Math.Sqrt(Math.Pow(x1 - x2, 2.0) + Math.Pow(y1 - y2, 2.0));
        }

        protected void DrawLine(Bitmap image, Point p1, Point p2) {
            using (Graphics graphics = Graphics.FromImage(image))
            using (Pen pen = new Pen(m_color, m_drawing_size)) {
                graphics.DrawLine(pen, p1.X, p1.Y, p2.X, p2.Y);
            }
        }

        protected virtual void Dispose(bool disposing) {
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
