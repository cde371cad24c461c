/*
 * Nested opaque native layouts: each struct fixes its byte size through StructLayout, and its one
 * long field spans only the first eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct tagVARIANT
{
	private long storage;

	/// <summary>
	/// Explicit layout puts the field at offset zero, while Size keeps all 24 bytes reserved.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct VariantData
	{
		[FieldOffset(0)]
		private long storage;

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct VariantWrapper
		{
			private long storage;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[NativeCppClass]
			internal struct VariantRecord
			{
				[FieldOffset(0)]
				private long storage;

				[StructLayout(LayoutKind.Sequential, Size = 16)]
				[NativeCppClass]
				internal struct VariantBlock
				{
					private long storage;
				}
			}
		}
	}
}
