using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Velsalor
{
    public partial class ui_projectexplorer_detail_footage
    {
        /// <summary>
        /// Shows the footage's first image, scaled to fit the picture box, in grey (a footage
        /// stores one byte per pixel). A footage whose file cannot be read keeps the box empty.
        /// </summary>
        private unsafe void CreatePreview()
        {
            int width = m_footage.ResolutionX();
            int height = m_footage.ResolutionY();
            if (width <= 0 || height <= 0 || m_footage.NumberOfImages() == 0 || !m_footage.Open())
            {
                return;
            }
            byte[] pixels = new byte[width * height];
            UInt64 time_marker = 0;
            bool read;
            fixed (byte* image = pixels)
            {
                read = m_footage.GetImage(0, (SByte*)image, &time_marker);
            }
            if (!read)
            {
                return;
            }
            using (Bitmap frame = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                BitmapData data = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                byte[] row = new byte[data.Stride];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        byte grey = pixels[y * width + x];
                        row[3 * x] = grey;
                        row[3 * x + 1] = grey;
                        row[3 * x + 2] = grey;
                    }
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
                }
                frame.UnlockBits(data);
                double scale = Math.Min((double)m_pbPreview.Width / width, (double)m_pbPreview.Height / height);
                Size size = new Size(Math.Max(1, (int)(width * scale)), Math.Max(1, (int)(height * scale)));
                m_pbPreview.Image = new Bitmap(frame, size);
            }
        }
    }
}
