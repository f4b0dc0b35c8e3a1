/*
 * A 28-byte native struct whose CopyFrom and Destroy only forward their raw pointers to
 * Module1.CopyFindClassByName and Module1.DestroyFindClassByName.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;


[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct FindClassByName
{
    [SpecialName]
    public static unsafe void CopyFrom(FindClassByName* self, FindClassByName* source)
    {
        Module1.CopyFindClassByName(self, source);
    }

    [SpecialName]
    public static unsafe void Destroy(FindClassByName* self)
    {
        Module1.DestroyFindClassByName(self);
    }
}
