/*
 * Defines the short-based enums for image handling: bit depth, saved file format, colour and Bayer
 * layout, and which grabbed images a range covers.
 */
using System.Drawing;
using Velsalor.IO;
using Velsalor.Resource;
using Velsalor.Logging;
using Velsalor.Project;
using Velsalor.UI;
using Velsalor.Device.Camera;
using Velsalor.Tracking;
using Velsalor.Measurement;
using Velsalor.Project.Overlay;
using Velsalor.Video;
using Velsalor.Device.Camera.ImageProcessing;

namespace Velsalor
{
    #region NameSpace: Velsalor.Imaging
    namespace Imaging
    {
        #region Velsalor.Imaging.Enums
        public enum BitDepth : short
        {
            BIT_8 = 0, // 0 => 8 Bit
            BIT_10 = 1  // 1 => 10 Bit
        }

        public enum ImageFormat : short
        {
            BMP = 0,
            PNG = 1,
            GIF = 2,
            JPG = 3,
            /// <summary>
            /// Takes 4 by following JPG; the mixed-case names below are aliases with the same
            /// values.
            /// </summary>
            BMP_8Bit,
            // The names the options dialog uses.
            Bmp = BMP,
            Png = PNG,
            Gif = GIF,
            Jpg = JPG,
            Bmp8bitGreyscale = BMP_8Bit
        }

        public enum ColorFormat : short
        {
            MONO = 0,
            COLOR = 1
        }

        public enum BayerFormat : short
        {
            /// <summary>
            /// These values differ from Device.Camera.BayerFormat, where GRBG is 0 and BGGR is 3,
            /// so a numeric cast between the two does not keep the pattern.
            /// </summary>
            BGGR = 0,
            GBRG = 1,
            RGGB = 2,
            GRBG = 3,
        }

        public enum ImageRange : short
        {
            Current = 0,    // Grabed Image
            All = 1,        // All Grabed Images
            EveryX = 2      // Every x Images
        }
        #endregion Velsalor.Imaging.Enums
    }
    #endregion NameSpace: Velsalor.Imaging
}
