/*
 * Declares no size or fields, and its empty CopyFrom leaves the destination exactly as it was.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct LocaleSlot56
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot56* self, LocaleSlot56* source)
        {
        }
    }
}
