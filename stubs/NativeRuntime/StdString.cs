// Stand-in for the C++ runtime's std::string and std::wstring (MSVC, 32-bit layout): 24 bytes,
// the characters inline at +0 while the capacity at +20 is below 16 bytes' worth (15 chars or 7
// wide chars), otherwise a heap pointer at +0; the size at +16. The program's string functions
// read this layout by offset; these are the runtime's own members it calls.
using System;

internal partial class Module1
{
    // The shared implementation; charSize is 1 for std::string and 2 for std::wstring.
    private static unsafe uint StrSize(void* s) => (uint)*(int*)((nint)s + 16);
    private static unsafe uint StrCapacity(void* s) => (uint)*(int*)((nint)s + 20);
    private static uint StrBufChars(int charSize) => 16u / (uint)charSize;

    private static unsafe byte* StrData(void* s, int charSize)
    {
        return StrCapacity(s) >= StrBufChars(charSize) ? (byte*)*(int*)s : (byte*)s;
    }

    private static unsafe void StrTerminate(void* s, int charSize, uint size)
    {
        *(int*)((nint)s + 16) = (int)size;
        byte* end = StrData(s, charSize) + size * (uint)charSize;
        for (int i = 0; i < charSize; i++)
            end[i] = 0;
    }

    /// <summary>_Tidy: frees heap storage (keeping the first newSize chars when built) and goes back to the inline buffer.</summary>
    private static unsafe void StrTidy(void* s, int charSize, bool built, uint newSize)
    {
        if (built && StrCapacity(s) >= StrBufChars(charSize))
        {
            byte* heap = (byte*)*(int*)s;
            if (newSize > 0u)
                memmove(s, heap, newSize * (uint)charSize);
            delete(heap);
        }
        *(int*)((nint)s + 20) = (int)StrBufChars(charSize) - 1;
        StrTerminate(s, charSize, newSize);
    }

    /// <summary>Makes room for newSize chars, keeping the first keep chars.</summary>
    private static unsafe void StrReserve(void* s, int charSize, uint newSize, uint keep)
    {
        if ((ulong)newSize * (ulong)charSize >= 0x7FFFFFFFUL)
            ThrowLengthError(null);
        uint capacity = StrCapacity(s);
        if (newSize <= capacity)
            return;
        uint newCapacity = Math.Max(newSize | (StrBufChars(charSize) - 1u), capacity + capacity / 2u);
        byte* memory = (byte*)@new((newCapacity + 1u) * (uint)charSize);
        byte* old = StrData(s, charSize);
        if (keep > 0u)
            memmove(memory, old, keep * (uint)charSize);
        if (capacity >= StrBufChars(charSize))
            delete(old);
        *(int*)s = (int)memory;
        *(int*)((nint)s + 20) = (int)newCapacity;
    }

    private static unsafe void* StrAssign(void* s, int charSize, void* chars, uint count)
    {
        // The source may lie inside this string, so it is copied out first.
        byte[] copy = new byte[count * (uint)charSize];
        if (count > 0u)
            fixed (byte* c = copy)
                memmove(c, chars, (uint)copy.Length);
        StrReserve(s, charSize, count, 0u);
        if (count > 0u)
            fixed (byte* c = copy)
                memmove(StrData(s, charSize), c, (uint)copy.Length);
        StrTerminate(s, charSize, count);
        return s;
    }

    private static unsafe void* StrAssignSub(void* s, int charSize, void* right, uint offset, uint count)
    {
        uint size = StrSize(right);
        // An offset past the end, and a size too long for StrReserve, end in ThrowOutOfRange and
        // ThrowLengthError, which throw the .NET ArgumentOutOfRangeException and ArgumentException
        // here, where the C++ library throws std::out_of_range and std::length_error.
        if (offset > size)
            ThrowOutOfRange(null);
        count = Math.Min(count, size - offset);
        return StrAssign(s, charSize, StrData(right, charSize) + offset * (uint)charSize, count);
    }

    private static unsafe void* StrAppend(void* s, int charSize, void* chars, uint count)
    {
        uint size = StrSize(s);
        byte[] copy = new byte[count * (uint)charSize];
        if (count > 0u)
            fixed (byte* c = copy)
                memmove(c, chars, (uint)copy.Length);
        StrReserve(s, charSize, size + count, size);
        if (count > 0u)
            fixed (byte* c = copy)
                memmove(StrData(s, charSize) + size * (uint)charSize, c, (uint)copy.Length);
        StrTerminate(s, charSize, size + count);
        return s;
    }

    private static unsafe int StrCompare(void* s, int charSize, uint offset, uint n0, void* chars, uint count)
    {
        uint size = StrSize(s);
        if (offset > size)
            ThrowOutOfRange(null);
        n0 = Math.Min(n0, size - offset);
        uint n = Math.Min(n0, count);
        byte* left = StrData(s, charSize) + offset * (uint)charSize;
        for (uint i = 0; i < n; i++)
        {
            uint l = charSize == 1 ? left[i] : ((ushort*)left)[i];
            uint r = charSize == 1 ? ((byte*)chars)[i] : ((ushort*)chars)[i];
            if (l != r)
                return l < r ? -1 : 1;
        }
        return n0 < count ? -1 : n0 > count ? 1 : 0;
    }

    // std::string as std.VectorProxy
    internal static unsafe void TidyString(std.VectorProxy* s, bool built, uint newSize) => StrTidy(s, 1, built, newSize);
    internal static unsafe void ResetStorage(std.VectorProxy* s, bool built, uint newSize) => StrTidy(s, 1, built, newSize);
    internal static unsafe std.VectorProxy* AssignSubstring(std.VectorProxy* s, std.VectorProxy* right, uint offset, uint count) => (std.VectorProxy*)StrAssignSub(s, 1, right, offset, count);
    internal static unsafe std.VectorProxy* AssignRange(std.VectorProxy* s, std.VectorProxy* right, uint offset, uint count) => (std.VectorProxy*)StrAssignSub(s, 1, right, offset, count);
    internal static unsafe std.VectorProxy* SetFromCString(std.VectorProxy* s, sbyte* chars, uint count) => (std.VectorProxy*)StrAssign(s, 1, chars, count);
    internal static unsafe int CompareRange(std.VectorProxy* s, uint offset, uint n0, sbyte* chars, uint count) => StrCompare(s, 1, offset, n0, chars, count);

    internal static unsafe std.VectorProxy* ConstructString(std.VectorProxy* s)
    {
        *(int*)((nint)s + 16) = 0;
        *(int*)((nint)s + 20) = 0;
        StrTidy(s, 1, false, 0u);
        return s;
    }

    internal static unsafe std.VectorProxy* AppendString(std.VectorProxy* s, std.VectorProxy* right) => (std.VectorProxy*)StrAppend(s, 1, StrData(right, 1), StrSize(right));
    internal static unsafe std.VectorProxy* AppendString(std.VectorProxy* s, sbyte* chars) => (std.VectorProxy*)StrAppend(s, 1, chars, StringLength(chars));
    internal static unsafe sbyte* GetCString(std.VectorProxy* s) => (sbyte*)StrData(s, 1);

    // std::string as std.BasicString and std.bm
    internal static unsafe void TidyBasicString(std.BasicString* s, bool built, uint newSize) => StrTidy(s, 1, built, newSize);
    internal static unsafe std.BasicString* AssignBasicString(std.BasicString* s, sbyte* chars, uint count) => (std.BasicString*)StrAssign(s, 1, chars, count);
    internal static unsafe std.BasicString* AssignBasicString(std.BasicString* s, std.BasicString* right, uint offset, uint count) => (std.BasicString*)StrAssignSub(s, 1, right, offset, count);
    internal static unsafe void StringTidy(std.bm* s, bool built, uint newSize) => StrTidy(s, 1, built, newSize);
    internal static unsafe std.bm* StringAssign(std.bm* s, sbyte* chars, uint count) => (std.bm*)StrAssign(s, 1, chars, count);

    /// <summary>Assigns the chars of the iterator range [first, last).</summary>
    internal static unsafe void StringConstructRange(std.bm* s, std.bh first, std.bh last, std.forward_iterator_tag tag)
    {
        sbyte* begin = (sbyte*)*(int*)&first;
        sbyte* end = (sbyte*)*(int*)&last;
        StrAssign(s, 1, begin, (uint)(end - begin));
    }

    // std::wstring as std.WideString and std.bq
    internal static unsafe void TidyWideString(std.WideString* s, bool built, uint newSize) => StrTidy(s, 2, built, newSize);
    internal static unsafe std.WideString* AssignWideString(std.WideString* s, std.WideString* right, uint offset, uint count) => (std.WideString*)StrAssignSub(s, 2, right, offset, count);
    internal static unsafe void WStringTidy(std.bq* s, bool built, uint newSize) => StrTidy(s, 2, built, newSize);
    internal static unsafe std.bq* WStringAssign(std.bq* s, char* chars, uint count) => (std.bq*)StrAssign(s, 2, chars, count);
    internal static unsafe std.bq* WStringAssign(std.bq* s, std.bq* right, uint offset, uint count) => (std.bq*)StrAssignSub(s, 2, right, offset, count);
    /// <summary>Assigns all of right to s (s already constructed empty).</summary>
    internal static unsafe std.bq* WStringAssign(std.bq* s, std.bq* right) => (std.bq*)StrAssignSub(s, 2, right, 0u, uint.MaxValue);
    internal static unsafe int WStringCompare(std.bq* s, uint offset, uint n0, char* chars, uint count) => StrCompare(s, 2, offset, n0, chars, count);
}
