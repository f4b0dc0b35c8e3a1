/*
 * A 132-byte native struct, the same size as CompareReferenceAndTable, whose CopyFrom and Destroy
 * hand raw pointers to Module1.CopyPWAttributeReference and Module1.DestroyPWAttributeReference.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 132)]
internal struct _PWAttributeReference_stc
{
    [SpecialName]
    public static unsafe void CopyFrom(_PWAttributeReference_stc* self, _PWAttributeReference_stc* source)
    {
        Module1.CopyPWAttributeReference(self, source);
    }

    [SpecialName]
    public static unsafe void Destroy(_PWAttributeReference_stc* self)
    {
        Module1.DestroyPWAttributeReference(self);
    }
}
