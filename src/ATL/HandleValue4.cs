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
        /// <summary>
        /// This four-byte value is copied and released only through native helpers.
        /// </summary>
        [SpecialName]
        public static unsafe void CopyFrom(HandleValue4* ish, HandleValue4* ash)
        {
            Module1.CopyHandleValue(ish, ash);
        }

        [SpecialName]
        public static unsafe void Destroy(HandleValue4* ish)
        {
            Module1.DestroyHandleValue(ish);
        }
    }
}
