namespace Velsalor.Device.Buffering
{
    /// <summary>
    /// Frame buffers (RawImageData) on the program's native heap: zero-filled blocks, freed with
    /// FreeMem.
    /// </summary>
    internal static unsafe class BufferManager
    {
        internal static void* AllocMem(uint size)
        {
            return NativeHeap.Alloc(size);
        }

        /// <summary>Null is ignored.</summary>
        internal static void FreeMem(void* memory)
        {
            NativeHeap.Free(memory);
        }
    }
}
