/*
 * A 36-byte native struct with pointer-based copy and destroy hooks that forward directly to
 * Module1; it declares no fields, so its bytes are opaque here.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;


[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct ReferenceCache
{
    [SpecialName]
    public static unsafe void CopyFrom(ReferenceCache* self, ReferenceCache* source)
    {
        Module1.CopyReferenceCache(self, source);
    }

    [SpecialName]
    public static unsafe void Destroy(ReferenceCache* self)
    {
        Module1.DestroyReferenceCache(self);
    }
}
