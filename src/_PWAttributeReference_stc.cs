using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 132)]
internal struct _PWAttributeReference_stc
{
    /// <summary>
    /// The 132-byte record is copied and freed by native helpers.
    /// </summary>
    [SpecialName]
    public static unsafe void CopyFrom(_PWAttributeReference_stc* ish, _PWAttributeReference_stc* ash)
    {
        Module1.CopyPWAttributeReference(ish, ash);
    }

    [SpecialName]
    public static unsafe void Destroy(_PWAttributeReference_stc* ish)
    {
        Module1.DestroyPWAttributeReference(ish);
    }
}
