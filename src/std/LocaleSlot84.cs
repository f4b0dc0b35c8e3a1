/*
 * Native struct without fields or explicit size; CopyFrom has no body, so a copy changes nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    [NativeCppClass]
    internal struct LocaleSlot84
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot84* self, LocaleSlot84* source)
        {
        }
    }
}
