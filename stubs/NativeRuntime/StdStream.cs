// Stand-in for the C++ runtime's stream buffers, ios_base and locale facets (MSVC, 32-bit). A
// basic_streambuf<wchar_t> keeps here: +4 eback, +8 pbase, +20 gptr, +24 pptr, +36 egptr, +40
// epptr (direct pointers); basic_stringbuf adds +56 seekhigh and +60 state, which the program's
// own functions read. ios_base keeps its format flags at +16.
using System;

internal partial class Module1
{
    internal static unsafe char* StreamBufEback(std.cc* b) => (char*)*(int*)((nint)b + 4);   // eback
    internal static unsafe char* StreamBufGptr(std.cc* b) => (char*)*(int*)((nint)b + 20);  // gptr
    internal static unsafe char* StreamBufPptr(std.cc* b) => (char*)*(int*)((nint)b + 24);  // pptr
    internal static unsafe char* StreamBufEgptr(std.cc* b) => (char*)*(int*)((nint)b + 36);  // egptr
    internal static unsafe char* StreamBufEpptr(std.cc* b) => (char*)*(int*)((nint)b + 40);  // epptr
    internal static unsafe char* pbase(std.cc* b) => (char*)*(int*)((nint)b + 8);

    /// <summary>gbump: moves the read position by count chars.</summary>
    internal static unsafe void StreamBufGbump(std.cc* b, int count)
    {
        *(int*)((nint)b + 20) += count * 2;
    }

    /// <summary>setg: eback, gptr, egptr.</summary>
    internal static unsafe void StreamBufSetg(std.cc* b, char* first, char* next, int last)
    {
        *(int*)((nint)b + 4) = (int)first;
        *(int*)((nint)b + 20) = (int)next;
        *(int*)((nint)b + 36) = last;
    }

    internal static unsafe void StreamBufSetg(std.cc* b, int first, int next, int last)
    {
        *(int*)((nint)b + 4) = first;
        *(int*)((nint)b + 20) = next;
        *(int*)((nint)b + 36) = last;
    }

    /// <summary>setp: pbase and pptr, epptr.</summary>
    internal static unsafe void StreamBufSetp(std.cc* b, int first, int last)
    {
        *(int*)((nint)b + 8) = first;
        *(int*)((nint)b + 24) = first;
        *(int*)((nint)b + 40) = last;
    }

    /// <summary>ios_base::setf(flags, mask); returns the old flags.</summary>
    internal static unsafe int IosBaseSetf(std.ios_base* ios, int flags, int mask)
    {
        int old = *(int*)((nint)ios + 16);
        *(int*)((nint)ios + 16) = (old & ~mask) | (flags & mask);
        return old;
    }

    // Stream objects own no runtime resources here: their constructors and destructors only
    // clear the object.
    internal static unsafe void BasicIosDestroy(std.ce* stream) { }
    internal static unsafe void StringStreamDestroy(std.hj* stream) { }
    internal static unsafe void IosBaseDestroy(std.em* p0) { }
    internal static unsafe void StreamDestroy(std.fa* p0) { }
    internal static unsafe void StreamBufDestroy(std.fb* p0) { }

    internal static unsafe std.ds* IosbConstruct(std.ds* p0, uint p1)
    {
        *(int*)p0 = (int)p1;
        return p0;
    }

    internal static unsafe std.fa* StreamConstruct(std.fa* p0, int p1, int p2)
    {
        for (int i = 0; i < sizeof(std.fa); i += 4)
            *(int*)((nint)p0 + i) = 0;
        return p0;
    }

    internal static unsafe std.dp* StringStreamConstruct(std.dp* p0, std.VectorProxy* p1)
    {
        for (int i = 0; i < sizeof(std.dp); i += 4)
            *(int*)((nint)p0 + i) = 0;
        return p0;
    }

    /// <summary>Destroys a locale facet node: the facet is not owned by the node.</summary>
    internal static unsafe void FacNodeDestructor(std._Fac_node* node) { }
}
