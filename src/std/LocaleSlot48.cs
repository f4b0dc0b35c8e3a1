/*
 * A sizeless native struct whose CopyFrom is empty, leaving the destination untouched on every
 * copy.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    internal struct LocaleSlot48
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot48* self, LocaleSlot48* source)
        {
        }
    }
}
