using Velsalor.Imaging;

namespace Velsalor
{
    /// <summary>
    /// The image processing settings of a native image, under the names the windows call them
    /// by; they are kept in the image until Module1.bwp applies them.
    /// </summary>
    internal static unsafe class NativeImage
    {
        internal static void SetBrightness(Image* img, int brightness)
        {
            global::Module1.bvn(img, brightness);
        }

        internal static void SetGamma(Image* img, double gamma)
        {
            global::Module1.bvj(img, gamma);
        }

        internal static void SetContrast(Image* img, int contrast)
        {
            global::Module1.bvl(img, contrast);
        }

        internal static bool IsMonochrome(Image* img)
        {
            return global::Module1.bwi(img);
        }

        /// <summary>
        /// The native image keeps no false colour setting: monochrome images stay grey.
        /// </summary>
        internal static void SetFalseColor(Image* img, int false_color)
        {
        }

        internal static void SetColorBalance(Image* img, double red, double green, double blue)
        {
            global::Module1.bvp(img, red, blue, green);
        }

        internal static void SetSaturation(Image* img, int saturation)
        {
            global::Module1.bvq(img, saturation);
        }

        internal static void SetHue(Image* img, int hue)
        {
            global::Module1.bvr(img, hue);
        }

        internal static void SetEdgeDetection(Image* img, bool active, int lower_threshold, bool l2_gradient)
        {
            global::Module1.bwt(img, active, lower_threshold, l2_gradient);
        }
    }
}
