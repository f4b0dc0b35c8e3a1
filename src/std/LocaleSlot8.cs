using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct LocaleSlot8
    {
        /// <summary>
        /// Copying is handed to Module1.CopyLocaleSlot; the other slot types copy nothing.
        /// </summary>
        [SpecialName]
        public static unsafe void CopyFrom(LocaleSlot8* self, LocaleSlot8* source)
        {
            Module1.CopyLocaleSlot(self, source);
        }
    }
}
