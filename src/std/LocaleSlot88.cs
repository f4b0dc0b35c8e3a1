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
    internal struct LocaleSlot88
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot88* self, LocaleSlot88* source)
        {
        }
    }
}
