/*
 * Opaque eight-byte native value, wholly covered by its single long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace b
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct LanguageSupport
	{
		private long storage;
	}
}
