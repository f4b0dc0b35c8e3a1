/*
 * A 16-byte native struct with only a copy hook, forwarded to Module1.CopyStringBuffer; no Destroy
 * method is declared for it.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct StringBuffer16
    {
        [SpecialName]
        public static unsafe void CopyFrom(StringBuffer16* self, StringBuffer16* source)
        {
            Module1.CopyStringBuffer(self, source);
        }
    }
}
