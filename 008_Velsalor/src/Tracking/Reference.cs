/*
 * Models a calibration line whose known real length, ReferenceValue in Unit, gives a
 * units-per-pixel scale: Value divides that length by the segment's pixel length. Both
 * constructors start with a value of 1.0 and the unit "m" before setting the type, and they
 * dispose the base object before rethrowing if that step fails. Draw adds a label beside the line
 * only after the base drawing returns 0.
 */
namespace Velsalor.Tracking {
    using System;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class Reference : Line {
        protected double m_reference_value;
        protected string m_unit;
        /// <summary>
        /// The default segment is horizontal and 200 pixels long, so a new reference reads 1.0 /
        /// 200 = 0.005 units per pixel.
        /// </summary>
        public Reference(int x1, int y1, int drawing_size) : base("Reference", x1, y1, x1 + 200, y1, drawing_size) {
            this.m_reference_value = 1.0;
            this.m_unit = "m";
            try {
                this.m_type = Type.Reference;
            }
            catch {
                base.Dispose(true);
                throw;
            }
        }

        public Reference() {
            this.m_reference_value = 1.0;
            this.m_unit = "m";
            try {
                this.m_name = "Reference";
                this.m_type = Type.Reference;
            }
            catch {
                base.Dispose(true);
                throw;
            }
        }

        private double CalculateDistance() {
            Point point = base.GetP1();
            Point point2 = base.GetP2();
            int num = Math.Abs(point.X - point2.X);
            // Euclidean pixel length between the two ends; for example, ends (0,0) and (30,40)
            // give 50.
            return Math.Sqrt(Math.Pow((double) Math.Abs(point.Y - point2.Y), 2.0) + Math.Pow((double) num, 2.0));
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // The finally block makes the base disposal run even if releasing this class's
                // resources throws.
                try {
                    this.ReleaseResources();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }

        private void ReleaseResources() {
        }

        public virtual string Unit {
            get {
                return this.m_unit;
            }
            set {
                this.m_unit = value;
            }
        }

        public virtual double Value {
            get {
                double num2;
                double num = 0.0;
                num2 = this.CalculateDistance();
                // When both ends coincide the distance is 0, and Value returns 0 instead of
                // dividing by zero; a value of 2.5 over 50 pixels gives 0.05.
                if (num2 != 0.0) {
                    num = this.m_reference_value / num2;
                }
                return num;
            }
        }

        public virtual double ReferenceValue {
            get {
                return this.m_reference_value;
            }
            set {
                this.m_reference_value = value;
            }
        }

        /// <summary>
        /// Draws the line with its known length and unit beside its middle, for example "2.5 m".
        /// </summary>
        public override int Draw(Bitmap image, int image_width, int image_height) {
            int result = base.Draw(image, image_width, image_height);
            if (result == 0) {
                // The label's offset and font grow with the drawing size; a size of 2 gives a
                // 10-pixel offset and a 16-pixel font.
                int reach = 5 * this.m_drawing_size;
                using (Graphics graphics = Graphics.FromImage(image))
                using (Font font = new Font(FontFamily.GenericSansSerif, 8f + 4f * this.m_drawing_size, GraphicsUnit.Pixel))
                using (Brush brush = new SolidBrush(this.m_color)) {
                    // The "0.###" format keeps at most three decimals, so 1.23456 is shown as
                    // "1.235 m".
                    graphics.DrawString(this.m_reference_value.ToString("0.###") + " " + this.m_unit, font, brush, (P1.X + P2.X) / 2 + reach, (P1.Y + P2.Y) / 2 + reach);
                }
            }
            return result;
        }
    }
}
