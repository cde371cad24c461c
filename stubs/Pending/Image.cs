// Placeholder for the native image type, only so that the overlays' Draw(Image*, ...) compile
// before the native layer is in this branch. The native branch declares the real
// Velsalor.Imaging.Image (760 bytes, in 008_Velsalor/src/NativeClasses.cs); on merging it, delete
// this file and its line in Velsalor.csproj.
using System.Runtime.InteropServices;

namespace Velsalor.Imaging
{
    [StructLayout(LayoutKind.Sequential, Size = 760)]
    public struct Image { }
}
