// Stand-in for the C and C++ runtime functions that 006/Module1.cs declared as externs: heap
// (through NativeHeap), memmove, C strings, timing, memory status, pointer encoding, exception
// plumbing and the std::exception and error category objects. The FILE functions are in Stdio.cs.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

/// <summary>MEMORYSTATUSEX: 64 bytes.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _MEMORYSTATUSEX
{
    internal uint dwLength;
    internal uint dwMemoryLoad;
    internal ulong ullTotalPhys;
    internal ulong ullAvailPhys;
    internal ulong ullTotalPageFile;
    internal ulong ullAvailPageFile;
    internal ulong ullTotalVirtual;
    internal ulong ullAvailVirtual;
    internal ulong ullAvailExtendedVirtual;
}

/// <summary>GUID: 16 bytes.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _EXCEPTION_POINTERS { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _s__ThrowInfo { }

/// <summary>A C++ exception thrown through _CxxThrowException.</summary>
internal class NativeException : Exception
{
    internal NativeException(string message) : base(message) { }
}

internal partial class Module1
{
    // heap
    internal static unsafe void* @new(uint p0) => NativeHeap.Alloc(p0);
    internal static unsafe void delete(void* p0) => NativeHeap.Free(p0);
    internal static unsafe void* AllocateArray(uint p0) => NativeHeap.Alloc(p0);
    internal static unsafe void ReleaseNative(void* p0) => NativeHeap.Free(p0);
    /// <summary>calloc: count elements of size bytes, zeroed.</summary>
    internal static unsafe void* wrCalloc(uint count, uint size) => NativeHeap.Alloc((ulong)count * size);
    internal static unsafe void wrFree(void* p0) => NativeHeap.Free(p0);
    internal static unsafe void* NewArray(uint p0) => NativeHeap.Alloc(p0);
    internal static void ThrowBadAlloc() => throw new OutOfMemoryException("bad allocation");

    /// <summary>Copies p2 bytes from p1 to p0; the ranges may overlap.</summary>
    internal static unsafe void* memmove(void* p0, void* p1, uint p2)
    {
        byte* dst = (byte*)p0;
        byte* src = (byte*)p1;
        if (dst == src || p2 == 0u)
            return p0;
        if (dst > src && dst < src + p2)
        {
            for (long i = p2 - 1L; i >= 0; i--)
                dst[i] = src[i];
        }
        else
        {
            for (long i = 0; i < p2; i++)
                dst[i] = src[i];
        }
        return p0;
    }

    // C strings
    internal static unsafe sbyte* strrchr(sbyte* p0, int p1)
    {
        sbyte* found = null;
        for (sbyte* p = p0; ; p++)
        {
            if (*p == (sbyte)p1)
                found = p;
            if (*p == 0)
                return found;
        }
    }

    internal static unsafe uint strtoul(sbyte* p0, sbyte** p1, int p2)
    {
        sbyte* p = p0;
        // Only space, tab, newline and carriage return are skipped here, where the C function
        // skips every isspace character, vertical tab and form feed included; an overflow is
        // clamped to uint.MaxValue without errno being set.
        while (*p == ' ' || *p == '\t' || *p == '\n' || *p == '\r')
            p++;
        bool negative = false;
        if (*p == '+' || *p == '-')
            negative = *p++ == '-';
        if ((p2 == 0 || p2 == 16) && *p == '0' && (p[1] == 'x' || p[1] == 'X'))
        {
            p += 2;
            p2 = 16;
        }
        else if (p2 == 0)
            p2 = *p == '0' ? 8 : 10;
        ulong value = 0;
        sbyte* start = p;
        while (true)
        {
            int digit = *p >= '0' && *p <= '9' ? *p - '0' : *p >= 'a' && *p <= 'z' ? *p - 'a' + 10 : *p >= 'A' && *p <= 'Z' ? *p - 'A' + 10 : 99;
            if (digit >= p2)
                break;
            value = Math.Min(value * (ulong)p2 + (ulong)digit, 0x100000000UL);
            p++;
        }
        if (p1 != null)
            *p1 = p == start ? p0 : p;
        uint result = value > uint.MaxValue ? uint.MaxValue : (uint)value;
        return negative ? (uint)-(int)result : result;
    }

    internal static unsafe int atoi(sbyte* p0)
    {
        return (int)strtoul(p0, null, 10);
    }

    /// <summary>Splits p0 (or the rest kept in *p2) at any char of p1.</summary>
    internal static unsafe sbyte* strtok_s(sbyte* p0, sbyte* p1, sbyte** p2)
    {
        sbyte* p = p0 != null ? p0 : *p2;
        if (p == null)
            return null;
        while (*p != 0 && IsDelimiter(*p, p1))
            p++;
        if (*p == 0)
        {
            *p2 = p;
            return null;
        }
        sbyte* token = p;
        while (*p != 0 && !IsDelimiter(*p, p1))
            p++;
        if (*p != 0)
            *p++ = 0;
        *p2 = p;
        return token;
    }

    private static unsafe bool IsDelimiter(sbyte c, sbyte* delimiters)
    {
        for (sbyte* d = delimiters; *d != 0; d++)
            if (*d == c)
                return true;
        return false;
    }

    // time, console, memory
    internal static double _hypot(double p0, double p1) => Math.Sqrt(p0 * p0 + p1 * p1);
    internal static float sqrt(float x) => (float)Math.Sqrt(x);
    internal static void Sleep(uint p0) => Thread.Sleep((int)Math.Min(p0, int.MaxValue));
    internal static uint GetTickCount() => (uint)Environment.TickCount;
    internal static int _kbhit() => Console.IsInputRedirected || !Console.KeyAvailable ? 0 : 1;
    internal static int _getch() => Console.IsInputRedirected ? -1 : Console.ReadKey(true).KeyChar;

    /// <summary>Fills the status from /proc/meminfo where there is one.</summary>
    internal static unsafe int GlobalMemoryStatusEx(_MEMORYSTATUSEX* p0)
    {
        // Unlike the Windows function, this one never checks or writes dwLength, leaves
        // ullAvailExtendedVirtual unset, repeats the physical figures for the page file and always
        // reports 2 GiB of virtual space; without a readable /proc/meminfo the memory figures are
        // zero and it still returns 1.
        if (p0 == null)
            return 0;
        ulong total = 0, available = 0;
        try
        {
            foreach (string line in File.ReadAllLines("/proc/meminfo"))
            {
                string[] parts = line.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2 && parts[0] == "MemTotal")
                    total = ulong.Parse(parts[1]) * 1024UL;
                if (parts.Length >= 2 && parts[0] == "MemAvailable")
                    available = ulong.Parse(parts[1]) * 1024UL;
            }
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
        p0->ullTotalPhys = total;
        p0->ullAvailPhys = available;
        p0->ullTotalPageFile = total;
        p0->ullAvailPageFile = available;
        p0->ullTotalVirtual = 0x80000000UL;
        p0->ullAvailVirtual = 0x80000000UL;
        p0->dwMemoryLoad = total == 0 ? 0u : (uint)(100UL - available * 100UL / total);
        return 1;
    }

    // pointer encoding: the pointers stay as they are
    internal static unsafe void* DecodePointer(void* Ptr) => Ptr;
    internal static unsafe void* EncodePointer(void* Ptr) => Ptr;

    // C runtime start and end
    internal static void _cexit() { }
    internal static void __security_init_cookie() { }
    /// <summary>
    /// _amsg_exit and _purecall throw a managed InvalidOperationException here, where the C runtime
    /// ends the process.
    /// </summary>
    internal static void _amsg_exit(int p0) => throw new InvalidOperationException("C runtime error " + p0);
    internal static void terminate() => Environment.FailFast("terminate called");
    internal static int _purecall() => throw new InvalidOperationException("pure virtual function call");
    internal static unsafe void* _getFiberPtrId() => (void*)Thread.CurrentThread.ManagedThreadId;

    // exception plumbing
    internal static int __CxxQueryExceptionSize() => 16;
    internal static unsafe int __CxxDetectRethrow(void* p0) => 0;
    internal static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3) => 0;
    internal static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1) => 0;
    internal static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1) { }
    internal static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0) => 0;

    internal static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1)
    {
        // The throw info is ignored and any non-null object is read as a std::exception, so the
        // NativeException carries its message whatever C++ type was thrown.
        throw new NativeException(p0 == null ? "C++ exception" : ExceptionMessage((std.exception*)p0));
    }

    /// <summary>An exception_ptr is two pointers; the copy takes both.</summary>
    internal static unsafe void __ExceptionPtrCopy(void* p0, void* p1)
    {
        *(long*)p0 = p1 == null ? 0L : *(long*)p1;
    }

    internal static unsafe void ThrowLengthError(sbyte* p0) => throw new ArgumentException(p0 == null ? "string too long" : new string(p0));
    internal static unsafe void ThrowOutOfRange(sbyte* p0) => throw new ArgumentOutOfRangeException(null, p0 == null ? "invalid string position" : new string(p0));

    /// <summary>std::exception(const char* const&amp;): +4 a copy of the message, +8 owns it.</summary>
    internal static unsafe std.exception* ExceptionConstruct(std.exception* p0, sbyte** p1)
    {
        *(int*)p0 = 0;
        *(int*)((nint)p0 + 4) = 0;
        *(int*)((nint)p0 + 8) = 0;
        if (p1 != null && *p1 != null)
        {
            *(int*)((nint)p0 + 4) = (int)CopyCString(*p1);
            *(int*)((nint)p0 + 8) = 1;
        }
        return p0;
    }

    internal static unsafe std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1)
    {
        sbyte* message = (sbyte*)*(int*)((nint)p1 + 4);
        return ExceptionConstruct(p0, &message);
    }

    internal static unsafe void ExceptionDestroy(std.exception* p0)
    {
        if (*(int*)((nint)p0 + 8) != 0)
            delete((void*)*(int*)((nint)p0 + 4));
        *(int*)((nint)p0 + 4) = 0;
        *(int*)((nint)p0 + 8) = 0;
    }

    internal static unsafe string ExceptionMessage(std.exception* p0)
    {
        sbyte* message = (sbyte*)*(int*)((nint)p0 + 4);
        return message == null ? "Unknown exception" : new string(message);
    }

    // error categories and locale ids hold no state here
    internal static unsafe std._Generic_error_category* GenericErrorCategoryConstruct(std._Generic_error_category* p0) => p0;
    internal static unsafe void GenericErrorCategoryDestroy(std._Generic_error_category* p0) { }
    internal static unsafe std._Iostream_error_category* IostreamErrorCategoryConstruct(std._Iostream_error_category* p0) => p0;
    internal static unsafe void IostreamErrorCategoryDestroy(std._Iostream_error_category* p0) { }
    internal static unsafe std._System_error_category* SystemErrorCategoryConstruct(std._System_error_category* p0) => p0;
    internal static unsafe void SystemErrorCategoryDestroy(std._System_error_category* p0) { }

    private static int s_localeIds;

    internal static unsafe std.locale.id* LocaleIdConstruct(std.locale.id* p0, uint p1)
    {
        *(int*)p0 = p1 != 0u ? (int)p1 : Interlocked.Increment(ref s_localeIds);
        return p0;
    }
}
