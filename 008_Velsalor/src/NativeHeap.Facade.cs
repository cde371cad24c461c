using Velsalor.Device;
using Velsalor.Device.Camera;

/// <summary>
/// The names the camera tab frees its native objects by: an image (Module1.DeleteImage), a sequence
/// parameter block, and a footage range (a managed object; the reference is dropped). Each is
/// safe on null.
/// </summary>
internal static unsafe partial class NativeHeap
{
    internal static void DeleteImage(Velsalor.Imaging.Image* image)
    {
        if (image != null)
            Module1.DeleteImage(image);
    }

    internal static void Delete(SequenceParameter* parameter)
    {
        if (parameter != null)
            Free(parameter);
    }

    internal static void Delete(SequenceParameterSSD* parameter)
    {
        if (parameter != null)
            Free(parameter);
    }

    internal static void Release(ref Velsalor.FootageRange range)
    {
        range = null;
    }
}
