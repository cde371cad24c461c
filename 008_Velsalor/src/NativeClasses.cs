// The program's native classes. Their members are statics of Module1 that reach the fields by
// byte offset, in the 32-bit layout; the sizes here are those the offsets imply.
// Module1.ObjectsAndProcessing.cs has their constructors.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The camera system. +4 std.fy vector of CameraBase*, +16 ga project list, +20 gb current project,
/// +24 gc drive list, +28 byte: the current project has unsaved changes, +32 gd logging, +36 ge
/// synchronization group.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)] [NativeCppClass] [UnsafeValueType]
public partial struct CamSystem { }

/// <summary>
/// The frame grabber library's core object: +0 int, +4 the board handle (freed with PHX_Destroy),
/// +8 int.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] [UnsafeValueType]
public struct CPhxCore { }

namespace Velsalor.Device
{
    /// <summary>The base of the frame grabbers: the vtable slot and one int.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] [UnsafeValueType]
    public struct FrameGrabberBase { }

    /// <summary>
    /// The CoaXPress frame grabber: FrameGrabberBase at +0, name/vendor/model GcHandleSlot +8/+12/+16,
    /// state flags +21 to +24, frame count +36, +152 board handle, +212 ImageBufferSlot, +224 camera
    /// handle, +256 ConfigSlot, +272 and +276 MutexSlot. CreateFG allocates 280 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 280)] [NativeCppClass] [UnsafeValueType]
    public struct FrameGrabberAS { }

    /// <summary>The grabber's interrupt kinds.</summary>
    public enum fIntrptType
    {
        FrameEnd = 0,
        FrameStart = 1,
        BufferReady = 2,
        Error = 3
    }
}

namespace Velsalor.Device.Camera
{
    /// <summary>
    /// The camera base: +16 SSD present, +20 CameraMode, +28 CommandMode, +32 to +37 capability
    /// flags, +40 busy, +44 trigger mode, +48 trigger position, +52 trigger queue, +56 to +68 ROI,
    /// +72 sensitivity, +76 sync mode, +80 buffer count, +84/+88 sensor position, +100/+104 sensor
    /// increment, +119 acquisition suspended, +120 monitorable, +128 fn model name, +192 sensor
    /// format, +196 to +228 the list roots, +264/+268/+272 firmware version.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 280)] [NativeCppClass] [UnsafeValueType]
    public struct CameraBase { }

    /// <summary>
    /// Sprinter/Runner camera: CameraBase at +0, +436 hl TcpClient, +440 hm NetworkStream, +444 hn
    /// Mutex, +448 waiting flag, +449 abort flag, +452 SSD backup mode, +456 number of sequences,
    /// +460/+464/+468 minimum firmware version.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 472)] [NativeCppClass] [UnsafeValueType]
    public struct Camera1900 { }

    /// <summary>A camera-memory sequence's parameters; like SequenceParameterSSD, 152 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 152)] [NativeCppClass] [UnsafeValueType]
    public struct SequenceParameter { }
}

namespace Velsalor.Imaging
{
    /// <summary>
    /// An image: seven 56-byte cv::Mat at +0, +56, +112, +168, +224, +280 and +340, +396 processed,
    /// +428 bit depth, +432 display type, +436 mono, +437 processed valid, +440 Bayer, +444/+445
    /// mirror, +448 rotation, +456 brightness, +464 to +480 colour gains, +488 gamma, +496
    /// contrast, +504 saturation, +508 hue, +512 to +568 view geometry, +740 to +752 edge detection.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 760)] [NativeCppClass] [UnsafeValueType]
    public struct Image { }
}
