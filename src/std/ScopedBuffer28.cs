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
        /// <summary>
        /// Copy and destroy of this 28-byte buffer go through native helpers.
        /// </summary>
        [SpecialName]
        public static unsafe void CopyFrom(ScopedBuffer28* ish, ScopedBuffer28* ash)
        {
            Module1.CopyScopedBuffer(ish, ash);
        }

        [SpecialName]
        public static unsafe void Destroy(ScopedBuffer28* ish)
        {
            Module1.DestroyScopedBuffer(ish);
        }
    }
}
