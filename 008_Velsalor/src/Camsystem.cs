using System.Runtime.InteropServices;

namespace Velsalor
{
    /// <summary>
    /// The camera system's project and correction data under the names the device windows call
    /// them by (Camsystem.IsProjectOpen(m_camSystem) …). Each forwards to the global Module1's
    /// CamSystem functions; the current project is the one in the slot at +20.
    /// </summary>
    internal static unsafe class Camsystem
    {
        internal static void GetCurrentProject(CamSystem* system, ref Project.Project project)
        {
            project = (system != null) ? global::Module1.GetCurrentProject((gb*)((byte*)system + 20)) : null;
        }

        /// <summary>True while the camera system has a current project.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsProjectOpen(CamSystem* system)
        {
            return system != null && global::Module1.GetCurrentProject((gb*)((byte*)system + 20)) != null;
        }

        /// <summary>True when the current project holds a footage of that name.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsFootageExist(CamSystem* system, string name)
        {
            return system != null && global::Module1.FootageExists(system, name);
        }

        /// <summary>True when the FPN correction file of the camera with that serial number exists.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsFPNDataAvailable(CamSystem* system, string serial_number)
        {
            return global::Module1.FpnFileExists(system, serial_number);
        }

        /// <summary>Reads the camera's FPN correction data and its size; false when it cannot.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool LoadFPNData(CamSystem* system, string serial_number, ref int[] data, ref int res_x, ref int res_y)
        {
            return global::Module1.LoadFpnData(system, serial_number, ref data, ref res_x, ref res_y);
        }
    }

    /// <summary>
    /// Native memory for frame buffers and images, on the program's native heap.
    /// </summary>
    internal static unsafe class Package
    {
        /// <summary>A zero-filled block of size bytes.</summary>
        internal static void* Allocate(uint size)
        {
            return NativeHeap.Alloc(size);
        }

        /// <summary>Frees a block of Allocate; null is ignored.</summary>
        internal static void Free(void* memory)
        {
            NativeHeap.Free(memory);
        }

        /// <summary>Deletes an image with its pixel data; null is ignored.</summary>
        internal static void Free(Velsalor.Imaging.Image* image)
        {
            global::Module1.cof(image);
        }
    }
}
