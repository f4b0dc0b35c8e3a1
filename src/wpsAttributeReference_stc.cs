/*
 * Wraps a fixed 132-byte block whose copying and destruction are both passed, by raw pointer, to
 * Module1 routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Size pins the unmanaged layout at 132 bytes even though no fields are declared.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 132), NativeCppClass, MiscellaneousBits(65), DebugInfoInPDB]
internal struct wpsAttributeReference_stc
{
	[SpecialName]
	public static unsafe void CopyConstruct(wpsAttributeReference_stc* self, wpsAttributeReference_stc* source)
	{
		Module1.CopyWpsAttributeReference(self, source);
	}

	[SpecialName]
	public static unsafe void Destruct(wpsAttributeReference_stc* self)
	{
		Module1.DestroyWpsAttributeReference(self);
	}
}
