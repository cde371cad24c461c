// Stand-in for the GenICam reference library (GenApi 3.0, GCBase 3.0): opaque node map, node,
// node vector and string types, and the functions the program declares. A gcstring holds a
// pointer to a NUL-terminated copy of its characters.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GenApi_3_0
{
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass]
    public struct CNodeMapRef { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    public struct INode { }
    /// <summary>first +0, last +4 of INode* elements.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass]
    public struct node_vector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass]
    public struct fw { }
}

namespace GenICam_3_0
{
    /// <summary>+0 pointer to the characters.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] [NativeCppClass]
    public struct gcstring { }
}

internal partial class Module1
{
    internal static unsafe GenICam_3_0.gcstring* GcStringConstruct(GenICam_3_0.gcstring* p0)
    {
        *(int*)p0 = (int)CopyCString((sbyte*)null);
        return p0;
    }

    internal static unsafe GenICam_3_0.gcstring* GcStringConstruct(GenICam_3_0.gcstring* p0, sbyte* p1)
    {
        *(int*)p0 = (int)CopyCString(p1);
        return p0;
    }

    internal static unsafe GenICam_3_0.gcstring* GcStringConstruct(GenICam_3_0.gcstring* p0, char* p1)
    {
        string text = p1 == null ? "" : new string(p1);
        IntPtr ansi = Marshal.StringToHGlobalAnsi(text);
        *(int*)p0 = (int)CopyCString((sbyte*)ansi);
        Marshal.FreeHGlobal(ansi);
        return p0;
    }

    internal static unsafe GenICam_3_0.gcstring* GcStringAssign(GenICam_3_0.gcstring* p0, GenICam_3_0.gcstring* p1)
    {
        if (p0 != p1)
        {
            sbyte* copy = CopyCString((sbyte*)*(int*)p1);
            delete((void*)*(int*)p0);
            *(int*)p0 = (int)copy;
        }
        return p0;
    }

    internal static unsafe sbyte* GcStringCStr(GenICam_3_0.gcstring* p0) => (sbyte*)*(int*)p0;

    internal static unsafe void GcStringDestroy(GenICam_3_0.gcstring* p0)
    {
        delete((void*)*(int*)p0);
        *(int*)p0 = 0;
    }

    internal static unsafe bool GcStringEquals(GenICam_3_0.gcstring* p0, sbyte* p1)
    {
        sbyte* text = (sbyte*)*(int*)p0;
        return new string(text) == (p1 == null ? "" : new string(p1));
    }

    private static unsafe sbyte* CopyCString(sbyte* text)
    {
        uint length = text == null ? 0u : StringLength(text);
        sbyte* copy = (sbyte*)@new(length + 1u);
        if (length != 0u)
            memmove(copy, text, length);
        copy[length] = 0;
        return copy;
    }

    // With no GenICam library there is no node map to load: the node map stays empty.
    internal static unsafe GenApi_3_0.CNodeMapRef* NodeMapRefConstruct(GenApi_3_0.CNodeMapRef* p0, GenICam_3_0.gcstring* p1) => p0;
    /// <summary>
    /// This loads nothing and reports nothing, whatever the gcstring holds: no file is opened and
    /// no XML is parsed, so a bad path or bad XML raises no error here, unlike GenApi, whose node
    /// map loading throws on such input.
    /// </summary>
    internal static unsafe void LoadNodeMapXml(GenApi_3_0.fw* p0, GenICam_3_0.gcstring* p1) { }
    internal static unsafe void DestroyGenApiObject(GenApi_3_0.fw* p0) { }

    internal static unsafe GenApi_3_0.node_vector* NodeVectorConstruct(GenApi_3_0.node_vector* p0)
    {
        *(int*)p0 = 0;
        *(int*)((nint)p0 + 4) = 0;
        *(int*)((nint)p0 + 8) = 0;
        return p0;
    }

    internal static unsafe void NodeVectorDestroy(GenApi_3_0.node_vector* p0)
    {
        delete((void*)*(int*)p0);
        NodeVectorConstruct(p0);
    }

    internal static unsafe GenApi_3_0.INode** NodeVectorAt(GenApi_3_0.node_vector* p0, uint p1)
    {
        if (p1 >= NodeVectorSize(p0))
            throw new IndexOutOfRangeException();
        return (GenApi_3_0.INode**)((nint)(*(int*)p0) + p1 * 4u);
    }

    internal static unsafe uint NodeVectorSize(GenApi_3_0.node_vector* p0)
    {
        return (uint)(*(int*)((nint)p0 + 4) - *(int*)p0) / 4u;
    }
}
