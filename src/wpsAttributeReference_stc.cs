using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Size fixes the record at 132 bytes so its layout stays the one native code shares.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 132), NativeCppClass, MiscellaneousBits(65), DebugInfoInPDB]
internal struct wpsAttributeReference_stc
{
	[SpecialName]
	public static unsafe void CopyConstruct(wpsAttributeReference_stc* t, wpsAttributeReference_stc* x)
	{
		Module1.CopyWpsAttributeReference(t, x);
	}

	[SpecialName]
	public static unsafe void Destruct(wpsAttributeReference_stc* t)
	{
		Module1.DestroyWpsAttributeReference(t);
	}
}
