namespace Velsalor.Measurement {
    using System;

    /// <summary>
    /// A line whose length is given in the units of a Reference, or in pixels without one.
    /// </summary>
    public class Distance : Line {
        private Reference m_reference;

        public Distance(int x, int y, int drawing_size) : base(x, y, drawing_size) {
            m_type = Type.Distance;
            m_name = "Distance";
        }

        public Distance() {
            m_type = Type.Distance;
            m_name = "Distance";
        }

        public virtual Reference Reference {
            get { return m_reference; }
            set { m_reference = value; }
        }

        /// <summary>
        /// The length in the reference's unit, or in pixels without a reference.
        /// </summary>
        public virtual double Value {
            get { return (m_reference != null) ? PixelLength * m_reference.Value : PixelLength; }
        }

        public virtual string Unit {
            get { return (m_reference != null) ? m_reference.Unit : "px"; }
        }

        /// <summary>
        /// Draws the line with its length beside it, for example "1.25 m" or "250 px".
        /// </summary>
        public override int Draw(System.Drawing.Bitmap image, int image_width, int image_height) {
            return Draw(image, image_width, image_height, Format(Value) + " " + Unit);
        }

        public override bool IsReferenced(IMeasurement measurement) {
            return base.IsReferenced(measurement) || ((measurement != null) && (measurement == m_reference));
        }
    }
}
