/*
 * Gives a native C++ object a fixed 16-byte managed layout. Construct passes both pointers
 * unchanged to Module1.NativeObjectCopy.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace cv
{
    [StructLayout(LayoutKind.Sequential, Size=16)]
    [NativeCppClass]
    internal struct NativeObject
    {
        public unsafe static void Construct(NativeObject* first, NativeObject* second)
        {
            Module1.NativeObjectCopy(first, second);
        }
    }
}
