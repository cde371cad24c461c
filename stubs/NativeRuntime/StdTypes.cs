// Stand-in for the C++ runtime (MSVC STL): the std types the program reaches by pointer, declared
// with the 32-bit sizes that the program's offset code reads. std::string is std.VectorProxy
// (006/std/stdext.h.cs); the functions that work on them are in StdString.cs, StdContainers.cs
// and StdStream.cs.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>std::string: 16-byte inline buffer or heap pointer at +0, size +16, capacity +20.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] [UnsafeValueType]
    public struct BasicString { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] [UnsafeValueType]
    public struct bm { }
    /// <summary>std::wstring: 8-char inline buffer or heap pointer at +0, size +16, capacity +20.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] [UnsafeValueType]
    public struct WideString { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] [UnsafeValueType]
    public struct bq { }
    /// <summary>String iterators: one pointer.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct bh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct bg { }
    /// <summary>String value holders (the string's storage part): 24 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass]
    public struct fe { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass]
    public struct fi { }
    /// <summary>Allocators and empty helpers: one byte.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct fd { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct ff { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct fl { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct dg { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct dh { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct gf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct gk { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct hq { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct _Ignore { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct _Container_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct _Iterator_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct _Scalar_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct forward_iterator_tag { }
    /// <summary>vector&lt;CameraBase*&gt;: first +0, last +4, end of storage +8.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] [UnsafeValueType]
    public struct fy { }
    /// <summary>vector&lt;wstring&gt;: first +0, last +4, end of storage +8; 24-byte elements.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] [UnsafeValueType]
    public struct hk { }
    /// <summary>list&lt;CameraBase*&gt;: head node +0, count +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] [UnsafeValueType]
    public struct gg { }
    /// <summary>The tracker container of ui_footage: opaque.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass]
    public struct jd { }

    // iostream and locale
    /// <summary>basic_streambuf&lt;wchar_t&gt;: see StdStream.cs for the slots.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)] [NativeCppClass] [UnsafeValueType]
    public struct cc { }
    /// <summary>basic_stringbuf&lt;wchar_t&gt;: a streambuf (+0), seekhigh +56, state +60.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)] [NativeCppClass] [UnsafeValueType]
    public struct hp { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] [NativeCppClass] [UnsafeValueType]
    public struct ce { }
    [StructLayout(LayoutKind.Sequential, Size = 176)] [NativeCppClass] [UnsafeValueType]
    public struct hj { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] [NativeCppClass] [UnsafeValueType]
    public struct ios_base { }
    [StructLayout(LayoutKind.Sequential, Size = 72)] [NativeCppClass] [UnsafeValueType]
    public struct em { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct ds { }
    [StructLayout(LayoutKind.Sequential, Size = 176)] [NativeCppClass] [UnsafeValueType]
    public struct dp { }
    [StructLayout(LayoutKind.Sequential, Size = 176)] [NativeCppClass] [UnsafeValueType]
    public struct fa { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] [NativeCppClass] [UnsafeValueType]
    public struct fb { }
    public static class locale
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
        public struct id { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct _Facet_base { }
    /// <summary>Facet list node: next +0, facet +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass]
    public struct _Fac_node { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass]
    public struct _Fac_tidy_reg_t { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct _Generic_error_category { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct _Iostream_error_category { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct _System_error_category { }
    /// <summary>std::exception: vtable +0, message +4, owns-message flag +8.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass]
    public struct exception { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass]
    public struct runtime_error { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass]
    public struct exception_ptr { }
}
