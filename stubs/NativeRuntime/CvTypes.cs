// Stand-in for OpenCV core: the cv types the program reaches by pointer, declared with the 32-bit
// sizes that the program's offset code reads. The Mat functions are in OpenCvCore.cs.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace cv
{
    /// <summary>cv::Mat: flags +0, dims +4, rows +8, cols +12, data +16, datastart +20,
    /// dataend +24, datalimit +28, allocator +32, u +36, size.p +40, step.p +44, step.buf +48.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)] [NativeCppClass] [UnsafeValueType]
    internal struct Mat { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass]
    internal struct MatStep { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass]
    internal struct Size { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass]
    internal struct bt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass]
    internal struct Point { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass]
    internal struct Point2f { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass]
    internal struct Rect { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass]
    internal struct Scalar { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass]
    internal struct Vec4d { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass]
    internal struct Matx12f { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass]
    internal struct Matx21f { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass]
    internal struct Matx12d { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass]
    internal struct Matx21d { }
    /// <summary>InputArray: flags +0, object +4, size +8.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass]
    internal struct _InputArray { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass]
    internal struct _OutputArray { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass]
    internal struct _InputOutputArray { }
    /// <summary>cv::String: characters +0, length +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass]
    internal struct String { }
}
