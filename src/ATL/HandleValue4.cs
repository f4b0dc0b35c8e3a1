/*
 * A 4-byte native struct declared without fields; CopyFrom and Destroy take raw instance pointers
 * and forward them unchanged to Module1.CopyHandleValue and Module1.DestroyHandleValue, where all
 * copy and cleanup logic lives.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace ATL
{
    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct HandleValue4
    {
        [SpecialName]
        public static unsafe void CopyFrom(HandleValue4* self, HandleValue4* source)
        {
            Module1.CopyHandleValue(self, source);
        }

        [SpecialName]
        public static unsafe void Destroy(HandleValue4* self)
        {
            Module1.DestroyHandleValue(self);
        }
    }
}
