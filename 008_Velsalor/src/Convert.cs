/*
 * Static conversions used across the program: text parsers that never throw on bad numbers,
 * mappings between camera, imaging and language enums and their codes, names or GDI+ formats, and
 * overloads that turn microseconds into seconds. Each parser returns 0 for an empty string without
 * parsing. It returns the type's maximum when the framework reports overflow, and 0 when the text
 * is not a number. The enum mappings fall back to a fixed default when no case matches, except the
 * name and GDI+ format mappings, which return null.
 */
using System.Windows.Forms;
using System;
using Velsalor.Device.Camera;
using System.IO.Ports;
using Velsalor.Project;
using Velsalor.Imaging;
using Velsalor.Resource;
using System.Drawing.Imaging;

namespace Velsalor
{
    using BayerFormat = Velsalor.Device.Camera.BayerFormat;
    using ColorFormat = Velsalor.Device.Camera.ColorFormat;

    /// <summary>
    /// The class hides System.Convert inside the Velsalor namespace, which is why every parser
    /// names the framework class in full; an unqualified Convert in this namespace reaches this
    /// class.
    /// </summary>
    class Convert
    {
        /// <summary>
        /// Text must not be null, since its Length is read before any parsing. Out-of-range input
        /// clamps upward whatever its sign: "40000" and "-40000" both return 32767.
        /// </summary>
        public static short ToInt16(String text)
        {
            short value = 0;
            if (text.Length > 0)
            {
                try
                {
                    value = System.Convert.ToInt16(text);
                }
                catch (System.OverflowException e)
                {
                    value = short.MaxValue;
                }
                catch (System.FormatException e)
                {
                    value = 0;
                }
            }
            return value;
        }

        /// <summary>
        /// Same rules at 32-bit width: "abc" gives 0 and "3000000000" gives int.MaxValue.
        /// </summary>
        public static int ToInt32(String text)
        {
            int value = 0;
            if (text.Length > 0)
            {
                try
                {
                    value = System.Convert.ToInt32(text);
                }
                catch (System.OverflowException e)
                {
                    value = int.MaxValue;
                }
                catch (System.FormatException e)
                {
                    value = 0;
                }
            }
            return value;
        }

        public static Int64 ToInt64(String text)
        {
            Int64 value = 0;
            if (text.Length > 0)
            {
                try
                {
                    value = System.Convert.ToInt64(text);
                }
                catch (System.OverflowException e)
                {
                    value = System.Int64.MaxValue;
                }
                catch (System.FormatException e)
                {
                    value = 0;
                }
            }
            return value;
        }

        /// <summary>
        /// A negative number such as "-5" is out of range for an unsigned type, so it takes the
        /// overflow branch and returns 65535, not 0.
        /// </summary>
        public static UInt16 ToUInt16(String text)
        {
            UInt16 value = 0;
            if (text.Length > 0)
            {
                try
                {
                    value = System.Convert.ToUInt16(text);
                }
                catch (System.OverflowException e)
                {
                    value = ushort.MaxValue;
                }
                catch (System.FormatException e)
                {
                    value = 0;
                }
            }
            return value;
        }

        /// <summary>
        /// The parsed value travels through an int before it is returned as UInt32.
        /// </summary>
        public static UInt32 ToUInt32(String text)
        {
            int value = 0;
            if (text.Length > 0)
            {
                try
                {
                    // In the default unchecked context, a value above int.MaxValue such as
                    // 4000000000 turns negative in this cast and becomes 4000000000 again in the
                    // cast on return.
                    value = (int)System.Convert.ToUInt32(text);
                }
                catch (System.OverflowException e)
                {
                    // The -1 stored here comes back from the final cast as UInt32.MaxValue, so
                    // overflow also ends at the type's maximum.
                    value = -1;
                }
                catch (System.FormatException e)
                {
                    value = 0;
                }
            }
            return (UInt32)value;
        }

        /// <summary>
        /// A negative number overflows here too and returns UInt64.MaxValue.
        /// </summary>
        public static UInt64 ToUInt64(String text)
        {
            UInt64 value = 0;
            if (text.Length > 0)
            {
                try
                {
                    value = System.Convert.ToUInt64(text);
                }
                catch (System.OverflowException e)
                {
                    value = UInt64.MaxValue;
                }
                catch (System.FormatException e)
                {
                    value = 0;
                }
            }
            return value;
        }

        public static double ToDouble(String text)
        {
            double value = 0;
            if (text.Length > 0)
            {
                try
                {
                    value = System.Convert.ToDouble(text);
                }
                catch (System.OverflowException e)
                {
                    value = double.MaxValue;
                }
                catch (System.FormatException e)
                {
                    value = 0;
                }
            }
            return value;
        }

        /// <summary>
        /// Maps a Bayer pattern to a numeric code; BAYER_NO and any unlisted value return 0.
        /// Chained with ToBayerFormat, a raw value of 2 becomes BAYER_RGGB and then 46.
        /// </summary>
        public static int ToImageBayer(BayerFormat bayer)
        {
            int result = 0;
            switch (bayer)
            {
                case BayerFormat.BAYER_GRBG:
                    {
                        result = 47;
                    } break;
                case BayerFormat.BAYER_GBRG:
                    {
                        result = 49;
                    } break;
                case BayerFormat.BAYER_RGGB:
                    {
                        result = 46;
                    } break;
                case BayerFormat.BAYER_BGGR:
                    {
                        result = 48;
                    } break;
                default: break;
            }
            return result;
        }


        /// <summary>
        /// Any language other than the two listed yields "Unknown", so this never returns null.
        /// </summary>
        public static String ToString(Language language)
        {
            String result = null;
            switch (language)
            {
                case Language.ENGLISH:
                    {
                        result = "English";
                    } break;
                case Language.CHINESE:
                    {
                        result = "Chinese";
                    } break;
                default:
                    {
                        result = "Unknown";
                    } break;
            }
            return result;
        }

        /// <summary>
        /// Only four formats have a name here; BMP_8Bit and any other value return null, which
        /// callers must handle.
        /// </summary>
        public static String ToString(Velsalor.Imaging.ImageFormat format)
        {
            String result = null;
            switch (format)
            {
                case Velsalor.Imaging.ImageFormat.BMP: result = "bmp"; break;
                case Velsalor.Imaging.ImageFormat.PNG: result = "png"; break;
                case Velsalor.Imaging.ImageFormat.GIF: result = "gif"; break;
                case Velsalor.Imaging.ImageFormat.JPG: result = "jpg"; break;
                default: break;
            }
            return result;
        }


        /// <summary>
        /// Each overload multiplies by 10^-6, so 2500 microseconds gives about 0.0025 seconds;
        /// integer inputs become double first, which rounds 64-bit values above 2^53.
        /// </summary>
        public static double FromUStoS(double @in)
        {
            return Math.Pow(10, -6.0) * @in;
        }

        public static double FromUStoS(UInt64 @in)
        {
            return Math.Pow(10, -6.0) * @in;
        }

        public static double FromUStoS(UInt32 @in)
        {
            return Math.Pow(10, -6.0) * @in;
        }

        public static double FromUStoS(UInt16 @in)
        {
            return Math.Pow(10, -6.0) * @in;
        }

        public static double FromUStoS(Int64 @in)
        {
            return Math.Pow(10, -6.0) * @in;
        }

        public static double FromUStoS(Int32 @in)
        {
            return Math.Pow(10, -6.0) * @in;
        }

        public static double FromUStoS(Int16 @in)
        {
            return Math.Pow(10, -6.0) * @in;
        }

        //Camera
        public static Velsalor.Device.Camera.ImageFormat ToImageFormat(int bits_per_pixel)
        {
            // Only 8 and 10 bits per pixel are recognized; any other depth, for example 12, yields
            // IMAGE_8_BIT.
            Velsalor.Device.Camera.ImageFormat result = Velsalor.Device.Camera.ImageFormat.IMAGE_8_BIT;
            switch (bits_per_pixel)
            {
                case 8: result = Velsalor.Device.Camera.ImageFormat.IMAGE_8_BIT; break;
                case 10: result = Velsalor.Device.Camera.ImageFormat.IMAGE_10_BIT; break;
                default: break;
            }
            return result;
        }

        /// <summary>
        /// BMP and BMP_8Bit both map to the GDI+ Bmp format, so the 8-bit distinction is not
        /// carried over; an unlisted format returns null.
        /// </summary>
        public static System.Drawing.Imaging.ImageFormat ToImageFormat(Velsalor.Imaging.ImageFormat format)
        {
            System.Drawing.Imaging.ImageFormat result = null;
            switch (format)
            {
                case Velsalor.Imaging.ImageFormat.BMP: 
                case Velsalor.Imaging.ImageFormat.BMP_8Bit: 
                    {
                        result = System.Drawing.Imaging.ImageFormat.Bmp;
                    } break;
                case Velsalor.Imaging.ImageFormat.PNG:
                    {
                        result = System.Drawing.Imaging.ImageFormat.Png;
                    } break;
                case Velsalor.Imaging.ImageFormat.GIF:
                    {
                        result = System.Drawing.Imaging.ImageFormat.Gif;
                    } break;
                case Velsalor.Imaging.ImageFormat.JPG:
                    {
                        result = System.Drawing.Imaging.ImageFormat.Jpeg;
                    } break;
                default: break;
            }
            return result;
        }

        /// <summary>
        /// 0 means mono and 1 color; any other number also gives SENSOR_MONO, so bad input cannot
        /// be told apart from mono.
        /// </summary>
        public static ColorFormat ToColorFormat(int color)
        {
            ColorFormat result = ColorFormat.SENSOR_MONO;
            switch (color)
            {
                case 0: result = ColorFormat.SENSOR_MONO; break;
                case 1: result = ColorFormat.SENSOR_COLOR; break;
                default: break;
            }
            return result;
        }

        /// <summary>
        /// Raw values 0 to 3 pick the patterns in the order GRBG, GBRG, RGGB, BGGR; anything else
        /// gives BAYER_NO, which ToImageBayer then maps to 0.
        /// </summary>
        public static BayerFormat ToBayerFormat(Int32 bayer)
        {
            BayerFormat result = BayerFormat.BAYER_NO;
            switch (bayer)
            {
                case 0: result = BayerFormat.BAYER_GRBG; break;
                case 1: result = BayerFormat.BAYER_GBRG; break;
                case 2: result = BayerFormat.BAYER_RGGB; break;
                case 3: result = BayerFormat.BAYER_BGGR; break;
                default: break;
            }
            return result;
        }
    }
}
