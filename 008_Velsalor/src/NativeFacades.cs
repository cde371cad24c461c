using System;
using Velsalor.Device.Camera;

namespace Velsalor
{
    /// <summary>
    /// The camera system's functions as the windows call them (Camsystem.X(system, ...)); each is
    /// the Module1 function of the same job.
    /// </summary>
    internal static unsafe class Camsystem
    {
        public static bool IsFootageExist(CamSystem* system, string name)
        {
            return Module1.FootageExists(system, name);
        }

        /// <summary>project gets the current project, or null; 0 when there is one, else -1.</summary>
        public static int GetCurrentProject(CamSystem* system, ref Velsalor.Project.Project project)
        {
            project = Module1.GetCurrentProject((gb*)((byte*)system + 20));
            return project != null ? 0 : -1;
        }

        public static bool IsProjectOpen(CamSystem* system)
        {
            return Module1.GetCurrentProject((gb*)((byte*)system + 20)) != null;
        }

        public static bool IsFPNDataAvailable(CamSystem* system, string serial_number)
        {
            return Module1.FpnFileExists(system, serial_number);
        }

        public static bool LoadFPNData(CamSystem* system, string serial_number, ref int[] data, ref int rx, ref int ry)
        {
            return Module1.LoadFpnData(system, serial_number, ref data, ref rx, ref ry);
        }
    }

    /// <summary>
    /// Frees the windows' native objects: images of Module1.CreateImage, sequence parameter
    /// blocks, and footage ranges.
    /// </summary>
    internal static unsafe class NativeHeap
    {
        public static void DeleteImage(Velsalor.Imaging.Image* image)
        {
            Module1.DeleteImage(image);
        }

        public static void Delete(SequenceParameter* parameter)
        {
            Module1.delete(parameter);
        }

        public static void Delete(SequenceParameterSSD* parameter)
        {
            Module1.delete(parameter);
        }

        public static void Release(ref FootageRange range)
        {
            Module1.ReleaseFootageRange(ref range);
        }
    }

    /// <summary>Pixel buffers of the drive download, from the native heap.</summary>
    internal static unsafe class Package
    {
        public static void* Allocate(uint size)
        {
            return Module1.@new(size);
        }

        public static void Free(void* buffer)
        {
            Module1.delete(buffer);
        }

        /// <summary>Deletes an image with its pixel data.</summary>
        public static void Free(Velsalor.Imaging.Image* image)
        {
            Module1.DeleteImage(image);
        }
    }
}

namespace Velsalor.Device.Buffering
{
    /// <summary>The raw image buffers of Imaging.RawImageData, from the native heap.</summary>
    internal static unsafe class BufferManager
    {
        public static void* AllocMem(uint size)
        {
            return Module1.@new(size);
        }

        public static void FreeMem(void* buffer)
        {
            Module1.delete(buffer);
        }
    }
}
