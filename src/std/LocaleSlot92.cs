/*
 * Native struct with no declared size or fields; its CopyFrom body is empty, so copying does
 * nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    internal struct LocaleSlot92
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot92* self, LocaleSlot92* source)
        {
        }
    }
}
