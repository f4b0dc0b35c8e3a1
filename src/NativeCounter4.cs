/*
 * A 4-byte native struct; copying and destruction are carried out by Module1.CopyNativeCounter and
 * Module1.DestroyNativeCounter, reached through these pointer-taking forwarders.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NativeCounter4
{
    [SpecialName]
    public static unsafe void CopyFrom(NativeCounter4* self, NativeCounter4* source)
    {
        Module1.CopyNativeCounter(self, source);
    }

    [SpecialName]
    public static unsafe void Destroy(NativeCounter4* self)
    {
        Module1.DestroyNativeCounter(self);
    }
}
