/*
 * Declares no size or fields, and its empty CopyFrom leaves the destination exactly as it was.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    internal struct LocaleSlot72
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot72* self, LocaleSlot72* source)
        {
        }
    }
}
