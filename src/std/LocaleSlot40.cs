/*
 * Declares no size or fields, and its empty CopyFrom leaves the destination exactly as it was.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    internal struct LocaleSlot40
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot40* self, LocaleSlot40* source)
        {
        }
    }
}
