namespace Velsalor.Measurement {
    using System;
    using System.Drawing;
    using Velsalor.Tracking;

    /// <summary>
    /// Base of all measurements drawn on a footage; name, GUID, colour, line size and the links
    /// that make a measurement part of another one (TopLevel false and the parent's GUID) are
    /// DrawnObject's, which tracking objects share.
    /// </summary>
    public class Measurement : DrawnObject, IMeasurement {
        protected Type m_type;

        public Measurement() {
            m_type = Type.Measurement;
        }

        public virtual Type Type {
            get { return m_type; }
        }

        /// <summary>
        /// True when this measurement uses the given one, for example as one of its points or as
        /// its reference.
        /// </summary>
        public virtual bool IsReferenced(IMeasurement measurement) {
            return false;
        }

        public virtual void MoveAnchorPoint(AnchorPoint point, int new_x, int new_y, long image_no) {
            if (point != null) {
                point.X = new_x;
                point.Y = new_y;
            }
        }

        protected static double Length(Point p1, Point p2) {
            return Math.Sqrt(Math.Pow(p1.X - p2.X, 2.0) + Math.Pow(p1.Y - p2.Y, 2.0));
        }

        /// <summary>
        /// Draws a cross of 5 times the drawing size around the point, in this measurement's colour.
        /// </summary>
        protected void DrawCross(Bitmap image, Point point) {
            DrawCross(image, point.X, point.Y);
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
    }
}
