/*
 * Opaque 36-byte native value; its single int field fills four bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
[UnsafeValueType]
internal struct BrokenDownTime
{
	private int storage;
}
