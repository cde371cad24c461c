using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using FFMpegCore;
using FFMpegCore.Pipes;

namespace Velsalor.Video
{
    /// <summary>
    /// Writes frames to an AVI file through ffmpeg (driven by FFMpegCore), which stands in for
    /// Windows' video codec manager: it runs on Linux and Windows, on x86_64 and arm64 alike.
    /// </summary>
    public static class VideoWriter
    {
        /// <summary>
        /// A codec the writer offers: its FOURCC, the codec's name in ffmpeg's codec list, the
        /// encoder that writes it and the pixel format it is given.
        /// </summary>
        public class Format
        {
            public readonly string Fourcc;
            public readonly string Codec;
            public readonly string Encoder;
            public readonly string PixelFormat;
            public readonly string Description;
            public readonly string Arguments;

            public Format(string fourcc, string codec, string encoder, string pixel_format, string description, string arguments)
            {
                Fourcc = fourcc;
                Codec = codec;
                Encoder = encoder;
                PixelFormat = pixel_format;
                Description = description;
                Arguments = arguments;
            }

            /// <summary>
            /// Chroma halved in both directions needs an even width and height.
            /// </summary>
            public bool EvenSize
            {
                get { return PixelFormat.EndsWith("420p"); }
            }
        }

        /// <summary>
        /// The codecs in the order the export dialogs list them; their settings store the index.
        /// </summary>
        public static readonly Format[] Formats =
        {
            new Format("MJPG", "mjpeg", "mjpeg", "yuvj420p", "Motion JPEG (MJPG)", "-q:v 2"),
            new Format("XVID", "mpeg4", "mpeg4", "yuv420p", "MPEG-4 Part 2 (XVID)", "-q:v 2 -vtag XVID"),
            new Format("H264", "h264", "libx264", "yuv420p", "H.264 / AVC (H264)", "-crf 18"),
            new Format("FFV1", "ffv1", "ffv1", "bgr0", "FFV1, lossless (FFV1)", ""),
            new Format("HFYU", "huffyuv", "huffyuv", "rgb24", "HuffYUV, lossless (HFYU)", ""),
            new Format("DIB ", "rawvideo", "rawvideo", "bgr24", "Full frames, uncompressed (DIB)", ""),
        };

        /// <summary>
        /// The names of the codecs the installed ffmpeg can encode; empty without ffmpeg.
        /// </summary>
        public static HashSet<string> EncodableCodecs()
        {
            HashSet<string> names = new HashSet<string>();
            try
            {
                foreach (FFMpegCore.Enums.Codec codec in FFMpeg.GetVideoCodecs())
                {
                    if (codec.EncodingSupported)
                    {
                        names.Add(codec.Name);
                    }
                }
            }
            catch (Exception)
            {
                // No ffmpeg on the path: nothing can be written.
            }
            return names;
        }

        /// <summary>
        /// The format of a FOURCC packed as Codecs packs it (first character in the low byte);
        /// 0 and unknown codes write uncompressed frames.
        /// </summary>
        public static Format Find(uint fourcc)
        {
            foreach (Format format in Formats)
            {
                uint code = 0;
                for (int n = 3; n >= 0; n--)
                {
                    code = (code << 8) | format.Fourcc[n];
                }
                if (code == fourcc)
                {
                    return format;
                }
            }
            return Formats[Formats.Length - 1];
        }

        /// <summary>
        /// Starts writing the frames to the file at the frame rate, each frame scaled to the size
        /// (made even where the codec needs it). The frames are read while the task runs, and
        /// each is disposed once it is written; the task's result is false when ffmpeg fails.
        /// </summary>
        public static Task<bool> Write(string file, uint fourcc, double framerate, Size size, IEnumerable<Bitmap> frames)
        {
            Format format = Find(fourcc);
            if (format.EvenSize)
            {
                size = new Size(size.Width + size.Width % 2, size.Height + size.Height % 2);
            }
            IEnumerator<Bitmap> source = frames.GetEnumerator();
            if (!source.MoveNext())
            {
                return Task.FromResult(false);
            }
            RawVideoPipeSource pipe = new RawVideoPipeSource(Wrap(source, size));
            pipe.FrameRate = framerate;
            return FFMpegArguments
                .FromPipeInput(pipe)
                .OutputToFile(file, true, options =>
                {
                    options.WithVideoCodec(format.Encoder).ForcePixelFormat(format.PixelFormat);
                    if (format.Arguments.Length > 0)
                    {
                        options.WithCustomArgument(format.Arguments);
                    }
                })
                .ProcessAsynchronously(false);
        }

        private static IEnumerable<IVideoFrame> Wrap(IEnumerator<Bitmap> source, Size size)
        {
            using (source)
            {
                do
                {
                    yield return new Frame(source.Current, size);
                } while (source.MoveNext());
            }
        }

        /// <summary>
        /// One frame as rows of blue, green and red bytes, top row first.
        /// </summary>
        private class Frame : IVideoFrame
        {
            private readonly Bitmap m_bitmap;
            private readonly Size m_size;

            public Frame(Bitmap bitmap, Size size)
            {
                m_bitmap = bitmap;
                m_size = size;
            }

            public int Width { get { return m_size.Width; } }
            public int Height { get { return m_size.Height; } }
            public string Format { get { return "bgr24"; } }

            public void Serialize(Stream stream)
            {
                byte[] data = Bytes();
                stream.Write(data, 0, data.Length);
            }

            public async Task SerializeAsync(Stream stream, CancellationToken token)
            {
                byte[] data = Bytes();
                await stream.WriteAsync(data, 0, data.Length, token).ConfigureAwait(false);
            }

            private byte[] Bytes()
            {
                using (Bitmap frame = new Bitmap(m_size.Width, m_size.Height, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(frame))
                    {
                        g.Clear(System.Drawing.Color.Black);
                        g.DrawImage(m_bitmap, 0, 0, m_bitmap.Width, m_bitmap.Height);
                    }
                    m_bitmap.Dispose();
                    int row = m_size.Width * 3;
                    byte[] data = new byte[row * m_size.Height];
                    BitmapData bits = frame.LockBits(new Rectangle(Point.Empty, m_size), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    try
                    {
                        for (int y = 0; y < m_size.Height; y++)
                        {
                            System.Runtime.InteropServices.Marshal.Copy(bits.Scan0 + y * bits.Stride, data, y * row, row);
                        }
                    }
                    finally
                    {
                        frame.UnlockBits(bits);
                    }
                    return data;
                }
            }
        }
    }
}
