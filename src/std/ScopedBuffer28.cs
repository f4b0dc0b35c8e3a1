/*
 * A public 28-byte native struct whose CopyFrom and Destroy take raw pointers and forward them
 * unchanged to Module1.CopyScopedBuffer and Module1.DestroyScopedBuffer, which do all the work.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [DebugInfoInPDB]
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    public struct ScopedBuffer28
    {
        [SpecialName]
        public static unsafe void CopyFrom(ScopedBuffer28* self, ScopedBuffer28* source)
        {
            Module1.CopyScopedBuffer(self, source);
        }

        [SpecialName]
        public static unsafe void Destroy(ScopedBuffer28* self)
        {
            Module1.DestroyScopedBuffer(self);
        }
    }
}
