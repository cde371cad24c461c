namespace Velsalor.Measurement {
    using System;

    /// <summary>
    /// A distance covered between two images: P1 is taken on image ImageNoP1 and P2 on image
    /// ImageNoP2, and FPS turns the image count into time.
    /// </summary>
    public class Velocity : Distance {
        private long m_image_no_p1;
        private long m_image_no_p2;
        private double m_fps;

        public Velocity(int x, int y, int drawing_size) : base(x, y, drawing_size) {
            m_type = Type.Velocity;
            m_name = "Velocity";
        }

        public Velocity() {
            m_type = Type.Velocity;
            m_name = "Velocity";
        }

        public virtual long ImageNoP1 {
            get { return m_image_no_p1; }
            set { m_image_no_p1 = value; }
        }

        public virtual long ImageNoP2 {
            get { return m_image_no_p2; }
            set { m_image_no_p2 = value; }
        }

        public virtual double FPS {
            get { return m_fps; }
            set { m_fps = value; }
        }

        /// <summary>
        /// Units per second; zero when both points lie on the same image or FPS is not set.
        /// </summary>
        public virtual double Speed {
            get {
                long images = Math.Abs(m_image_no_p2 - m_image_no_p1);
                return (images != 0 && m_fps > 0.0) ? Value * m_fps / images : 0.0;
            }
        }

        /// <summary>
        /// Draws the line from P1 to P2 with the speed beside it, for example "12.5 m/s".
        /// </summary>
        public override int Draw(System.Drawing.Bitmap image, int image_width, int image_height) {
            return Draw(image, image_width, image_height, Format(Speed) + " " + Unit + "/s");
        }
    }
}
