/*
 * A sizeless native struct whose CopyFrom is empty, leaving the destination untouched on every
 * copy.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct LocaleSlot16
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot16* self, LocaleSlot16* source)
        {
        }
    }
}
