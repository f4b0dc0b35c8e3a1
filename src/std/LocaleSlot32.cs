/*
 * A sizeless native struct whose CopyFrom is empty, leaving the destination untouched on every
 * copy.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    [NativeCppClass]
    internal struct LocaleSlot32
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot32* self, LocaleSlot32* source)
        {
        }
    }
}
