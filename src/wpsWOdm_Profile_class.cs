/*
 * A 632-byte native struct that declares only the nested 4-byte _DocData type, whose CopyFrom and
 * Destroy forward their raw pointers to Module1.CopyDocData and Module1.DestroyDocData; the outer
 * struct has no hooks of its own.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 632)]
[NativeCppClass]
internal struct wpsWOdm_Profile_class
{
    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(65)]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _DocData
    {
        [SpecialName]
        public static unsafe void CopyFrom(_DocData* self, _DocData* source)
        {
            Module1.CopyDocData(self, source);
        }

        [SpecialName]
        public static unsafe void Destroy(_DocData* self)
        {
            Module1.DestroyDocData(self);
        }
    }
}
