using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

/// <summary>
/// The 632-byte size must match the native profile class layout.
/// </summary>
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
        /// <summary>
        /// Copy and destroy of the four-byte doc data are done by native helpers.
        /// </summary>
        [SpecialName]
        public static unsafe void CopyFrom(_DocData* ish, _DocData* ash)
        {
            Module1.CopyDocData(ish, ash);
        }

        [SpecialName]
        public static unsafe void Destroy(_DocData* ish)
        {
            Module1.DestroyDocData(ish);
        }
    }
}
