/*
 * Native struct with no declared size or fields; its CopyFrom body is empty, so copying does
 * nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    internal struct LocaleSlot44
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot44* self, LocaleSlot44* source)
        {
        }
    }
}
