/*
 * Reserves 152 bytes as a sequential value type with no fields, so its contents cannot be reached
 * through any C# member and only raw pointers or native code read or write them.
 */
#region Using Directives

using Velsalor.Resource;
using Velsalor.Logging;
using Velsalor.Device;

using System.Runtime.InteropServices;

#endregion

namespace Velsalor.Device.Camera {
    [StructLayout (LayoutKind.Sequential, Size=152)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
   	public unsafe struct SequenceParameterSSD {
    }
} // namespace Velsalor.Device.Camera
