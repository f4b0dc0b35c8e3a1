/*
 * A sizeless native struct whose CopyFrom is empty, leaving the destination untouched on every
 * copy.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;


namespace std
{
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    internal struct LocaleSlot80
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot80* self, LocaleSlot80* source)
        {
        }
    }
}
