/*
 * A 4-byte native struct with no visible fields; copy and destroy pass their pointers to
 * Module1.CopyBstrObject and Module1.DestroyBstrObject.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct _bstr_t
{
    [SpecialName]
    public static unsafe void CopyFrom(_bstr_t* self, _bstr_t* source)
    {
        Module1.CopyBstrObject(self, source);
    }

    [SpecialName]
    public static unsafe void Destroy(_bstr_t* self)
    {
        Module1.DestroyBstrObject(self);
    }
}
