/*
 * A 368-byte native struct that declares only the nested 44-byte _EnumKey type, whose CopyFrom and
 * Destroy forward their raw pointers to Module1.CopyEnumKey and Module1.DestroyEnumKey; the outer
 * struct has no hooks of its own.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 368)]
[MiscellaneousBits(64)]
internal struct wpsWOdm_Connection_class
{
    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(65)]
    [StructLayout(LayoutKind.Sequential, Size = 44)]
    internal struct _EnumKey
    {
        [SpecialName]
        public static unsafe void CopyFrom(_EnumKey* self, _EnumKey* source)
        {
            Module1.CopyEnumKey(self, source);
        }

        [SpecialName]
        public static unsafe void Destroy(_EnumKey* self)
        {
            Module1.DestroyEnumKey(self);
        }
    }
}
