/*
 * A 132-byte native struct with no managed fields; its copy and destroy entry points forward the
 * destination and source pointers, or the single instance pointer, to Module1.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;


[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 132)]
internal struct CompareReferenceAndTable
{
    [SpecialName]
    public static unsafe void CopyFrom(CompareReferenceAndTable* self, CompareReferenceAndTable* source)
    {
        Module1.CopyCompareReferenceAndTable(self, source);
    }

    [SpecialName]
    public static unsafe void Destroy(CompareReferenceAndTable* self)
    {
        Module1.DestroyCompareReferenceAndTable(self);
    }
}
