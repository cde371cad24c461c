// Stand-in for the C++ runtime's heap (operator new/delete, calloc/free). The program keeps native
// pointers in 32-bit ints, so on a 64-bit process all memory comes from a low arena below 2 GB:
// x86_64 maps it with MAP_32BIT, arm64 asks for a low address and checks what it gets. A 32-bit
// process, or a system without mmap, uses Marshal.AllocHGlobal. Blocks are zero-filled.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe partial class NativeHeap
{
    private const int PROT_READ = 1, PROT_WRITE = 2;
    private const int MAP_PRIVATE = 0x02, MAP_ANONYMOUS = 0x20, MAP_32BIT = 0x40, MAP_NORESERVE = 0x4000;
    private const long ChunkSize = 64L << 20;
    private const long LowLimit = 0x80000000L;
    // Each block has a 16-byte header: its size class and a marker.
    private const int HeaderSize = 16;
    private const uint Marker = 0x4E48EA9Bu;
    private const int SmallestClass = 4;  // 16 bytes

    [DllImport("libc", EntryPoint = "mmap", SetLastError = true)]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, long offset);

    [DllImport("libc", EntryPoint = "munmap", SetLastError = true)]
    private static extern int munmap(IntPtr addr, UIntPtr length);

    private static readonly object s_lock = new object();
    private static readonly Dictionary<int, Stack<IntPtr>> s_free = new Dictionary<int, Stack<IntPtr>>();
    private static byte* s_next;
    private static byte* s_end;
    private static long s_hint = 0x10000000L;
    private static bool? s_useArena;

    /// <summary>True when blocks come from the low arena.</summary>
    internal static bool UsesLowArena
    {
        get { lock (s_lock) { return UseArena(); } }
    }

    /// <summary>Allocates size bytes, zero-filled; never returns null.</summary>
    internal static void* Alloc(ulong size)
    {
        int sizeClass = SmallestClass;
        while ((1UL << sizeClass) < size + HeaderSize)
        {
            sizeClass++;
            if (sizeClass > 40)
                throw new OutOfMemoryException();
        }
        lock (s_lock)
        {
            byte* block;
            if (!UseArena())
            {
                block = (byte*)Marshal.AllocHGlobal(new IntPtr((long)size + HeaderSize));
            }
            else if (s_free.TryGetValue(sizeClass, out Stack<IntPtr> list) && list.Count > 0)
            {
                block = (byte*)list.Pop();
            }
            else
            {
                long blockSize = 1L << sizeClass;
                if (s_next == null || s_end - s_next < blockSize)
                    MapChunk(blockSize);
                block = s_next;
                s_next += blockSize;
            }
            *(int*)block = sizeClass;
            *(uint*)(block + 4) = Marker;
            Clear(block + HeaderSize, size);
            return block + HeaderSize;
        }
    }

    /// <summary>Frees a block of Alloc; null and pointers that Alloc did not give are ignored.</summary>
    internal static void Free(void* memory)
    {
        if (memory == null)
            return;
        byte* block = (byte*)memory - HeaderSize;
        lock (s_lock)
        {
            if (!UseArena())
            {
                if (*(uint*)(block + 4) == Marker)
                {
                    *(uint*)(block + 4) = 0u;
                    Marshal.FreeHGlobal((IntPtr)block);
                }
                return;
            }
            if ((ulong)block >= (ulong)LowLimit || *(uint*)(block + 4) != Marker)
                return;
            *(uint*)(block + 4) = 0u;
            int sizeClass = *(int*)block;
            if (!s_free.TryGetValue(sizeClass, out Stack<IntPtr> list))
                s_free[sizeClass] = list = new Stack<IntPtr>();
            list.Push((IntPtr)block);
        }
    }

    /// <summary>The usable size of a block of Alloc.</summary>
    internal static ulong BlockSize(void* memory)
    {
        return (1UL << *(int*)((byte*)memory - HeaderSize)) - HeaderSize;
    }

    private static void Clear(byte* p, ulong n)
    {
        while (n >= 8) { *(ulong*)p = 0; p += 8; n -= 8; }
        while (n > 0) { *p++ = 0; n--; }
    }

    private static bool UseArena()
    {
        if (s_useArena == null)
        {
            s_useArena = false;
            if (IntPtr.Size == 8 && Environment.OSVersion.Platform == PlatformID.Unix)
            {
                try
                {
                    MapChunk(0);
                    s_useArena = true;
                }
                catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException || e is OutOfMemoryException)
                {
                    s_useArena = false;
                }
            }
        }
        return s_useArena.Value;
    }

    private static void MapChunk(long atLeast)
    {
        long length = Math.Max(ChunkSize, atLeast);
        bool x64 = RuntimeInformation.ProcessArchitecture == Architecture.X64;
        IntPtr address;
        if (x64)
        {
            address = mmap(IntPtr.Zero, (UIntPtr)(ulong)length, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_32BIT, -1, 0);
        }
        else
        {
            // No MAP_32BIT elsewhere: ask for a low address and check the answer.
            address = mmap(new IntPtr(s_hint), (UIntPtr)(ulong)length, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE, -1, 0);
        }
        long value = address.ToInt64();
        if (value == -1L || value == 0L)
            throw new OutOfMemoryException("no low memory for the native heap");
        if (value + length > LowLimit)
        {
            munmap(address, (UIntPtr)(ulong)length);
            throw new OutOfMemoryException("the native heap got memory above 2 GB at 0x" + value.ToString("x"));
        }
        s_hint = value + length;
        s_next = (byte*)address;
        s_end = s_next + length;
    }
}
