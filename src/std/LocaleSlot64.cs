/*
 * A sizeless native struct whose CopyFrom is empty, leaving the destination untouched on every
 * copy.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;


namespace std
{
    [DebugInfoInPDB]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    internal struct LocaleSlot64
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot64* self, LocaleSlot64* source)
        {
        }
    }
}
