using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct _bstr_t
{
    /// <summary>
    /// Copy and destroy run native code so the string's ownership is handled there.
    /// </summary>
    [SpecialName]
    public static unsafe void CopyFrom(_bstr_t* ish, _bstr_t* ash)
    {
        Module1.CopyBstrObject(ish, ash);
    }

    [SpecialName]
    public static unsafe void Destroy(_bstr_t* ish)
    {
        Module1.DestroyBstrObject(ish);
    }
}
