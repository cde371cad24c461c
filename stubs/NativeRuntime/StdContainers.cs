// Stand-in for the C++ runtime's std::vector growth (MSVC, 32-bit layout: first +0, last +4, end
// of storage +8). Elements are moved bitwise; the program's strings and pointers allow that.
using System;

internal partial class Module1
{
    /// <summary>Makes room for count more elements of elementSize bytes.</summary>
    private static unsafe void VectorReserveMore(void* vector, uint elementSize, uint count)
    {
        uint first = (uint)*(int*)vector;
        uint last = (uint)*(int*)((nint)vector + 4);
        uint end = (uint)*(int*)((nint)vector + 8);
        uint size = (last - first) / elementSize;
        uint capacity = (end - first) / elementSize;
        if (capacity - size >= count)
            return;
        if ((ulong)(size + count) * elementSize >= 0x7FFFFFFFUL)
            ThrowLengthError(null);
        uint newCapacity = Math.Max(size + count, capacity + capacity / 2u);
        byte* memory = (byte*)@new(newCapacity * elementSize);
        if (size > 0u)
            memmove(memory, (void*)first, size * elementSize);
        delete((void*)first);
        *(int*)vector = (int)memory;
        *(int*)((nint)vector + 4) = (int)(memory + size * elementSize);
        *(int*)((nint)vector + 8) = (int)(memory + newCapacity * elementSize);
    }

    /// <summary>vector&lt;CameraBase*&gt;: room for count more 4-byte elements.</summary>
    internal static unsafe void CameraVectorReserve(std.fy* vector, uint count) => VectorReserveMore(vector, 4u, count);

    /// <summary>vector&lt;wstring&gt;: room for count more 24-byte elements.</summary>
    internal static unsafe void WStringVectorReserve(std.hk* vector, uint count) => VectorReserveMore(vector, 24u, count);

    /// <summary>Orphans all iterators: this runtime keeps no iterator debugging, so nothing to do.</summary>
    internal static unsafe void OrphanAll(std._Container_base0* container) { }
}
