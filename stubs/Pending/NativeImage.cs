// Placeholder for the native image setters that UI.Export.ImageProcessing calls, only so that
// UI/Export.cs compiles before the native layer is in this branch. They change nothing: the
// export reads its frames through Export.ReadFrame, which applies the processing itself. When the
// native branch brings the real NativeImage facade, delete this file and its line in
// Velsalor.csproj.
namespace Velsalor
{
    internal static unsafe class NativeImage
    {
        internal static void SetBrightness(Velsalor.Imaging.Image* img, int brightness) { }
        internal static void SetGamma(Velsalor.Imaging.Image* img, double gamma) { }
        internal static void SetContrast(Velsalor.Imaging.Image* img, int contrast) { }
        internal static bool IsMonochrome(Velsalor.Imaging.Image* img) { return true; }
        internal static void SetFalseColor(Velsalor.Imaging.Image* img, int false_color) { }
        internal static void SetColorBalance(Velsalor.Imaging.Image* img, double red, double green, double blue) { }
        internal static void SetSaturation(Velsalor.Imaging.Image* img, int saturation) { }
        internal static void SetHue(Velsalor.Imaging.Image* img, int hue) { }
        internal static void SetEdgeDetection(Velsalor.Imaging.Image* img, bool active, int lower_threshold, bool l2_gradient) { }
    }
}
