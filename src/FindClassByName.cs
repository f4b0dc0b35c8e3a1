using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;


[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct FindClassByName
{
    /// <summary>
    /// The 28-byte search object is copied and freed by native helpers.
    /// </summary>
    [SpecialName]
    public static unsafe void CopyFrom(FindClassByName* ish, FindClassByName* ash)
    {
        Module1.CopyFindClassByName(ish, ash);
    }

    [SpecialName]
    public static unsafe void Destroy(FindClassByName* ish)
    {
        Module1.DestroyFindClassByName(ish);
    }
}
