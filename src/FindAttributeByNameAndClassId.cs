/*
 * A 32-byte native struct that exposes only pointer-based copy and destroy hooks; both pass their
 * arguments straight to the matching Module1 routines, which hold the real behaviour.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct FindAttributeByNameAndClassId
{
    [SpecialName]
    public static unsafe void CopyFrom(FindAttributeByNameAndClassId* self, FindAttributeByNameAndClassId* source)
    {
        Module1.CopyFindAttributeByNameAndClassId(self, source);
    }

    [SpecialName]
    public static unsafe void Destroy(FindAttributeByNameAndClassId* self)
    {
        Module1.DestroyFindAttributeByNameAndClassId(self);
    }
}
