namespace Velsalor.Measurement {
    using System;
    using System.Drawing;
    using Velsalor.Tracking;

    /// <summary>
    /// Base of all measurements drawn on a footage: name, GUID, colour, line size and the links
    /// that make a measurement part of another one (TopLevel false and the parent's GUID).
    /// </summary>
    public class Measurement : IMeasurement, IDisposable {
        protected Type m_type;
        protected string m_name;
        protected Guid m_guid;
        protected Color m_color;
        protected int m_drawing_size;
        protected bool m_top_level;
        protected bool m_selected;
        protected Guid m_parent_guid;

        public Measurement() {
            m_type = Type.Measurement;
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
        /// False while the measurement is a point of another one, which then draws it.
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
        /// True when this measurement uses the given one, for example as one of its points or as
        /// its reference.
        /// </summary>
        public virtual bool IsReferenced(IMeasurement measurement) {
            return false;
        }

        /// <summary>
        /// Returns the handle at (x, y), or null when none is within the drawing size.
        /// </summary>
        public virtual AnchorPoint AnchorPoint(int x, int y) {
            return null;
        }

        public virtual void MoveAnchorPoint(AnchorPoint point, int new_x, int new_y, long image_no) {
            if (point != null) {
                point.X = new_x;
                point.Y = new_y;
            }
        }

        public override string ToString() {
            return m_name;
        }

        /// <summary>
        /// Draws the measurement onto the image; returns 0, or -1 without an image.
        /// </summary>
        public virtual int Draw(Bitmap image, int image_width, int image_height) {
            return (image == null) ? -1 : 0;
        }

        protected static double Length(Point p1, Point p2) {
            return Math.Sqrt(Math.Pow(p1.X - p2.X, 2.0) + Math.Pow(p1.Y - p2.Y, 2.0));
        }

        protected void DrawLine(Bitmap image, Point p1, Point p2) {
            using (Graphics graphics = Graphics.FromImage(image))
            using (Pen pen = new Pen(m_color, m_drawing_size)) {
                graphics.DrawLine(pen, p1.X, p1.Y, p2.X, p2.Y);
            }
        }

        /// <summary>
        /// Draws a cross of 5 times the drawing size around the point, in this measurement's colour.
        /// </summary>
        protected void DrawCross(Bitmap image, Point point) {
            int reach = 5 * m_drawing_size;
            using (Graphics graphics = Graphics.FromImage(image))
            using (Pen pen = new Pen(m_color, m_drawing_size)) {
                graphics.DrawLine(pen, point.X - reach, point.Y, point.X + reach, point.Y);
                graphics.DrawLine(pen, point.X, point.Y - reach, point.X, point.Y + reach);
            }
        }

        /// <summary>
        /// Writes the text with its top left corner a cross's reach right of and below (x, y), in
        /// this measurement's colour; the letters are 8 pixels high plus 4 per drawing size.
        /// </summary>
        protected void DrawLabel(Bitmap image, string text, int x, int y) {
            int reach = 5 * m_drawing_size;
            using (Graphics graphics = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f + 4f * m_drawing_size, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(m_color)) {
                graphics.DrawString(text, font, brush, x + reach, y + reach);
            }
        }

        /// <summary>
        /// A value as a label shows: at most three decimals, in the current culture.
        /// </summary>
        protected static string Format(double value) {
            return value.ToString("0.###");
        }

        protected virtual void Dispose(bool disposing) {
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
