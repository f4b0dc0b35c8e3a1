/*
 * A 4-byte native struct; copying and destruction are done by Module1.CopyNativeHandle and
 * Module1.DestroyNativeHandle, which these pointer-taking forwarders call directly.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;


[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NativeHandle4
{
    [SpecialName]
    public static unsafe void CopyFrom(NativeHandle4* self, NativeHandle4* source)
    {
        Module1.CopyNativeHandle(self, source);
    }

    [SpecialName]
    public static unsafe void Destroy(NativeHandle4* self)
    {
        Module1.DestroyNativeHandle(self);
    }
}
