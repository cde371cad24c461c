namespace Velsalor {
    using System;
    using System.Drawing;
    using Velsalor.Tracking;

    /// <summary>
    /// What a measurement (Measurement.Measurement) and a tracking object (Tracking.TrackingObject)
    /// have alike: name, GUID, colour, line size, the links that make one part of another
    /// (TopLevel false and the parent's GUID), position and size, handle, drawing and disposal.
    /// Each keeps its own Type, as the two enums number the same names differently.
    /// </summary>
    public abstract class DrawnObject : IDisposable {
        protected string m_name;
        protected Guid m_guid;
        protected Color m_color;
        protected int m_drawing_size;
        protected bool m_top_level;
        protected bool m_selected;
        protected Guid m_parent_guid;

        protected DrawnObject() {
            m_name = "";
            m_guid = Guid.NewGuid();
            m_color = Color.Blue;
            m_drawing_size = 1;
            m_top_level = true;
            m_parent_guid = Guid.Empty;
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
        /// False while the object is part of another one (a point of a measurement, a marker of
        /// an angle or reference), which then draws it.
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

        public virtual int PositionX { get; set; }

        public virtual int PositionY { get; set; }

        public virtual int Width {
            get { return 0; }
        }

        public virtual int Height {
            get { return 0; }
        }

        /// <summary>
        /// Returns the handle at (x, y), or null when none is within the drawing size.
        /// </summary>
        public virtual AnchorPoint AnchorPoint(int x, int y) {
            return null;
        }

        public override string ToString() {
            return m_name;
        }

        /// <summary>
        /// Draws the object onto the image; returns 0, or -1 without an image.
        /// </summary>
        public virtual int Draw(Bitmap image, int image_width, int image_height) {
            return (image == null) ? -1 : 0;
        }

        protected void DrawLine(Bitmap image, int x1, int y1, int x2, int y2) {
            using (Graphics graphics = Graphics.FromImage(image))
            using (Pen pen = new Pen(m_color, m_drawing_size)) {
                graphics.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        /// <summary>
        /// Draws a cross of 5 times the drawing size around (x, y), in this object's colour.
        /// </summary>
        protected void DrawCross(Bitmap image, int x, int y) {
            int reach = 5 * m_drawing_size;
            using (Graphics graphics = Graphics.FromImage(image))
            using (Pen pen = new Pen(m_color, m_drawing_size)) {
                graphics.DrawLine(pen, x - reach, y, x + reach, y);
                graphics.DrawLine(pen, x, y - reach, x, y + reach);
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
