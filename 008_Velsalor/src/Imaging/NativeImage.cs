using System;
using System.Drawing;
using Velsalor.Project;
using BayerFormat = Velsalor.Device.Camera.BayerFormat;
using ColorFormat = Velsalor.Device.Camera.ColorFormat;
using ImageFormat = Velsalor.Device.Camera.ImageFormat;

namespace Velsalor
{
    /// <summary>
    /// The windows' names for the native image (Velsalor.Imaging.Image) and its Module1 functions:
    /// created for a footage's resolution, filled with one of its frames, given the footage's
    /// processing parameters (0..100 each, 0 changes nothing) and processed by ApplyProcessing,
    /// then shown as a bitmap turned and mirrored as the footage is shown.
    /// </summary>
    internal static unsafe class NativeImage
    {
        /// <summary>An image of x by y pixels, colour (a Bayer mosaic) or mono, 8 bits.</summary>
        internal static Velsalor.Imaging.Image* Create(int x, int y, bool color, int bayer)
        {
            Velsalor.Imaging.Image* img = Module1.CreateImage();
            Module1.InitImage(img, x, y, color ? ColorFormat.SENSOR_COLOR : ColorFormat.COLOR_FORMAT_MONO, ImageFormat.IMAGE_8_BIT, (BayerFormat)bayer);
            return img;
        }

        /// <summary>An image for the footage's frames.</summary>
        internal static Velsalor.Imaging.Image* Create(Footage footage)
        {
            return Create(footage.ResolutionX(), footage.ResolutionY(), footage.ColorMode() != 0, footage.BayerFormat());
        }

        internal static void Delete(Velsalor.Imaging.Image* img)
        {
            Module1.DeleteImage(img);
        }

        /// <summary>
        /// Reads the footage's image image_no into the raw pixels and makes the display pixels of
        /// them: a mosaic takes each pixel's colours from its 2 x 2 cell. False when the image is
        /// not read.
        /// </summary>
        internal static bool Read(Velsalor.Imaging.Image* img, Footage footage, uint image_no, out ulong time_marker)
        {
            time_marker = 0;
            if (img == null || footage == null || image_no >= footage.NumberOfImages())
                return false;
            cv.Mat* raw = (cv.Mat*)((byte*)img + 340);
            ulong marker = 0;
            if (*(int*)((byte*)raw + 16) == 0 || !footage.GetImage(image_no, (sbyte*)Module1.MatPtr(raw, 0), &marker))
                return false;
            time_marker = marker;
            Demosaic(img);
            return true;
        }

        /// <summary>Copies 8-bit pixels (width * height bytes) into the raw pixels and makes the display pixels.</summary>
        internal static void Fill(Velsalor.Imaging.Image* img, byte[] pixels)
        {
            cv.Mat* raw = (cv.Mat*)((byte*)img + 340);
            int rows = *(int*)((byte*)raw + 8), cols = *(int*)((byte*)raw + 12);
            for (int y = 0; y < rows; y++)
                System.Runtime.InteropServices.Marshal.Copy(pixels, y * cols, (IntPtr)Module1.MatPtr(raw, y), cols);
            Demosaic(img);
        }

        /// <summary>
        /// Offsets of the red, the two green and the blue pixel in a 2 x 2 cell, per
        /// Device.Camera.BayerFormat (GRBG, GBRG, RGGB, BGGR), as x + 2 * y.
        /// </summary>
        static readonly int[][] BayerCells =
        {
            new[] { 1, 0, 3, 2 },
            new[] { 2, 0, 3, 1 },
            new[] { 0, 1, 2, 3 },
            new[] { 3, 1, 2, 0 },
        };

        internal static void Demosaic(Velsalor.Imaging.Image* img)
        {
            Demosaic(img, false);
        }

        /// <summary>
        /// Makes the grey display pixels of a mono image whose raw pixels are a mosaic (its Bayer
        /// format one of Device.Camera.BayerFormat's four): each pixel the luminance
        /// (0.299 R + 0.587 G + 0.114 B) of its 2 x 2 cell's colours. Without a mosaic, or with
        /// less than two rows or columns, as Demosaic.
        /// </summary>
        internal static void DemosaicGrey(Velsalor.Imaging.Image* img)
        {
            Demosaic(img, true);
        }

        /// <summary>
        /// The display pixels from the raw ones: copied into each channel for a mono image (unless
        /// grey), without a mosaic or with less than two rows or columns; else each pixel the
        /// colours of its 2 x 2 cell, or their luminance when grey.
        /// </summary>
        static void Demosaic(Velsalor.Imaging.Image* img, bool grey)
        {
            cv.Mat* raw = (cv.Mat*)((byte*)img + 340);
            cv.Mat* display = (cv.Mat*)((byte*)img + 56);
            int rows = *(int*)((byte*)raw + 8), cols = *(int*)((byte*)raw + 12);
            int bayer = *(int*)((byte*)img + 440);
            if ((!grey && Module1.IsMono(img)) || bayer < 0 || bayer >= BayerCells.Length || rows < 2 || cols < 2)
            {
                int channels = Module1.MatChannels(display);
                for (int y = 0; y < rows; y++)
                {
                    byte* from = Module1.MatPtr(raw, y), to = Module1.MatPtr(display, y);
                    for (int x = 0; x < cols; x++)
                        for (int c = 0; c < channels; c++)
                            to[x * channels + c] = from[x];
                }
                return;
            }
            int[] cell = BayerCells[bayer];
            for (int y = 0; y < rows; y++)
            {
                byte* to = Module1.MatPtr(display, y);
                int y0 = Math.Min(y & ~1, rows - 2);
                for (int x = 0; x < cols; x++)
                {
                    int x0 = Math.Min(x & ~1, cols - 2);
                    byte r = At(raw, x0, y0, cell[0]);
                    int g = (At(raw, x0, y0, cell[1]) + At(raw, x0, y0, cell[2])) / 2;
                    byte b = At(raw, x0, y0, cell[3]);
                    if (grey)
                    {
                        to[x] = (byte)((299 * r + 587 * g + 114 * b) / 1000);
                        continue;
                    }
                    to[x * 3] = b;
                    to[x * 3 + 1] = (byte)g;
                    to[x * 3 + 2] = r;
                }
            }
        }

        static byte At(cv.Mat* raw, int x0, int y0, int offset)
        {
            return *Module1.MatPtr(raw, y0 + offset / 2, x0 + offset % 2);
        }

        /// <summary>Brightness 0..100 adds up to full white.</summary>
        internal static void SetBrightness(Velsalor.Imaging.Image* img, int brightness)
        {
            Module1.SetBrightness(img, (int)Math.Round(2.55 * brightness));
        }

        /// <summary>Gamma 0..100 lightens the dark tones, as the export does (exponent 1 / (1 + gamma / 25)).</summary>
        internal static void SetGamma(Velsalor.Imaging.Image* img, double gamma)
        {
            Module1.SetGamma(img, gamma > 0 ? 1.0 + gamma / 25.0 : 1.0);
        }

        /// <summary>Contrast 0..100 stretches around the middle grey up to twice.</summary>
        internal static void SetContrast(Velsalor.Imaging.Image* img, int contrast)
        {
            Module1.SetContrast(img, 1.0 + contrast / 100.0);
        }

        internal static bool IsMonochrome(Velsalor.Imaging.Image* img)
        {
            return Module1.IsMono(img);
        }

        /// <summary>False colour palette of a mono image: 0 none, 1 rainbow, 2 hot.</summary>
        internal static void SetFalseColor(Velsalor.Imaging.Image* img, int false_color)
        {
            *(int*)((byte*)img + Module1.FalseColorOffset) = false_color;
            Module1.EnableFalseColor(img, false_color != 0);
        }

        /// <summary>Red, green and blue 0..100 raise their channel's gain up to twice.</summary>
        internal static void SetColorBalance(Velsalor.Imaging.Image* img, double red, double green, double blue)
        {
            Module1.SetColorGains(img, 1.0 + red / 100.0, 1.0 + blue / 100.0, 1.0 + green / 100.0);
        }

        internal static void SetSaturation(Velsalor.Imaging.Image* img, int saturation)
        {
            Module1.SetSaturation(img, saturation);
        }

        internal static void SetHue(Velsalor.Imaging.Image* img, int hue)
        {
            Module1.SetHue(img, hue);
        }

        internal static void SetEdgeDetection(Velsalor.Imaging.Image* img, bool active, int lower_threshold, bool l2_gradient)
        {
            Module1.SetEdgeDetection(img, active, lower_threshold, l2_gradient);
        }

        /// <summary>All processing parameters, set by UI.Export.ImageProcessing, then the processing pass.</summary>
        internal static void Process(Velsalor.Imaging.Image* img, ProcessingParameter param)
        {
            if (img == null)
                return;
            if (param != null)
                Velsalor.UI.Export.ImageProcessing(img, param);
            Module1.ProcessImage(img);
        }

        /// <summary>
        /// A copy of the processed image (or the display image when it is not processed), mirrored
        /// and then turned clockwise by rotation (0, 90, 180, 270); null while the image holds no
        /// pixels.
        /// </summary>
        internal static Bitmap ToBitmap(Velsalor.Imaging.Image* img, bool mirror_horizontal, bool mirror_vertical, double rotation)
        {
            if (img == null || *(int*)((byte*)img + 72) == 0 || (*((byte*)img + 437) == 0 && Module1.MatChannels((cv.Mat*)((byte*)img + 56)) != 3))
                return null;
            // The pixels are copied from the Mat that WrapBitmap would wrap (the processed one once
            // processed): a bitmap over foreign 24-bit rows is not read right by Mono's GDI+.
            cv.Mat* mat = *((byte*)img + 437) != 0 ? (cv.Mat*)((byte*)img + 280) : (cv.Mat*)((byte*)img + 56);
            int rows = *(int*)((byte*)mat + 8), cols = *(int*)((byte*)mat + 12);
            Bitmap bmp = new Bitmap(cols, rows, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Imaging.BitmapData to = bmp.LockBits(new Rectangle(0, 0, cols, rows), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            for (int y = 0; y < rows; y++)
                Buffer.MemoryCopy(Module1.MatPtr(mat, y), (byte*)to.Scan0 + (long)y * to.Stride, to.Stride, cols * 3);
            bmp.UnlockBits(to);
            if (mirror_horizontal) bmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
            if (mirror_vertical) bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
            int turn = (((int)Math.Round(rotation) % 360) + 360) % 360;
            if (turn == 90) bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            else if (turn == 180) bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            else if (turn == 270) bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
            return bmp;
        }
    }
}
