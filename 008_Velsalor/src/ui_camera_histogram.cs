using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velsalor
{
    /// <summary>
    /// The distribution of the current frame's values: one curve per colour channel (blue, green,
    /// red) of a colour frame, one grey curve of a mono frame, each scaled to its highest count.
    /// Embedded in the camera, SSD and footage screens (TopLevel false, docked).
    /// </summary>
    public partial class ui_camera_histogram : Form
    {
        private readonly object m_lock = new object();
        private int[][] m_counts;

        public ui_camera_histogram()
        {
            Text = "Histogram";
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            BackColor = Color.Black;
            DoubleBuffered = true;
            ClientSize = new Size(276, 160);
            Paint += new PaintEventHandler(ui_camera_histogram_Paint);
            Resize += delegate { Invalidate(); };
        }

        /// <summary>
        /// Counts the values of the image as it is shown (the processed image once processed,
        /// else the display image) and draws them.
        /// </summary>
        public unsafe void ShowHistogram(Velsalor.Imaging.Image* image)
        {
            if (image == null)
                return;
            int[][] counts = Count(Module1.GetCurrentMat(image));
            lock (m_lock)
                m_counts = counts;
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new MethodInvoker(Invalidate));
            else if (!InvokeRequired)
                Invalidate();
        }

        /// <summary>The counts of the last ShowHistogram, one array of 256 per channel (B, G, R or grey).</summary>
        public int[][] Counts()
        {
            lock (m_lock)
                return m_counts;
        }

        internal static unsafe int[][] Count(cv.Mat* mat)
        {
            int rows = *(int*)((byte*)mat + 8), cols = *(int*)((byte*)mat + 12);
            if (*(int*)((byte*)mat + 16) == 0 || rows <= 0 || cols <= 0)
                return null;
            int channels = Module1.MatChannels(mat);
            int[][] counts = new int[channels][];
            for (int c = 0; c < channels; c++)
                counts[c] = new int[256];
            for (int y = 0; y < rows; y++)
            {
                byte* p = Module1.MatPtr(mat, y);
                for (int x = 0; x < cols * channels; x++)
                    counts[x % channels][p[x]]++;
            }
            return counts;
        }

        private void ui_camera_histogram_Paint(object sender, PaintEventArgs e)
        {
            int[][] counts = Counts();
            Rectangle area = ClientRectangle;
            area.Inflate(-10, -10);
            using (Pen frame = new Pen(Color.DimGray))
                e.Graphics.DrawRectangle(frame, area);
            if (counts == null || area.Width <= 0 || area.Height <= 0)
                return;
            Color[] colors = counts.Length >= 3 ? new[] { Color.Blue, Color.Lime, Color.Red } : new[] { Color.White };
            for (int c = 0; c < counts.Length && c < colors.Length; c++)
            {
                int max = 1;
                foreach (int n in counts[c])
                    max = Math.Max(max, n);
                PointF[] points = new PointF[256];
                for (int v = 0; v < 256; v++)
                    points[v] = new PointF(area.Left + v * area.Width / 255f, area.Bottom - (float)counts[c][v] / max * area.Height);
                using (Pen pen = new Pen(colors[c]))
                    e.Graphics.DrawLines(pen, points);
            }
        }
    }
}
