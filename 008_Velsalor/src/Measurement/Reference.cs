namespace Velsalor.Measurement {
    using System;

    /// <summary>
    /// Calibration line: the real length in ReferenceValue divided by the drawn pixel length gives
    /// real units per pixel. Distances and velocities measured against it use that scale.
    /// </summary>
    public class Reference : Line {
        protected double m_reference_value;
        protected string m_unit;

        /// <summary>
        /// The line starts as a horizontal segment 200 pixels long, so Value is initially 1.0 / 200
        /// = 0.005.
        /// </summary>
        public Reference(int x, int y, int drawing_size) : base(x, y, drawing_size) {
            m_type = Type.Reference;
            m_name = "Reference";
            m_reference_value = 1.0;
            m_unit = "m";
        }

        public Reference() {
            m_type = Type.Reference;
            m_name = "Reference";
            m_reference_value = 1.0;
            m_unit = "m";
        }

        public virtual string Unit {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public virtual double ReferenceValue {
            get { return m_reference_value; }
            set { m_reference_value = value; }
        }

        /// <summary>
        /// Units per pixel; zero when both ends coincide.
        /// </summary>
        public virtual double Value {
            get {
                double length = PixelLength;
                return (length != 0.0) ? m_reference_value / length : 0.0;
            }
        }

        /// <summary>
        /// Draws the line with its known length and unit beside it, for example "2.5 m".
        /// </summary>
        public override int Draw(System.Drawing.Bitmap image, int image_width, int image_height) {
            return Draw(image, image_width, image_height, Format(m_reference_value) + " " + m_unit);
        }
    }
}
