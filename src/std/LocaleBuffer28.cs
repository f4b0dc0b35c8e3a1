/*
 * A 28-byte native struct in the std namespace, marked UnsafeValueType, whose copy and destroy
 * hooks only forward raw pointers to Module1.CopyLocaleBuffer and Module1.DestroyLocaleBuffer.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace std
{
    [DebugInfoInPDB]
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [MiscellaneousBits(64)]
    [UnsafeValueType]
    internal struct LocaleBuffer28
    {
        [SpecialName]
        public static unsafe void CopyFrom(LocaleBuffer28* self, LocaleBuffer28* source)
        {
            Module1.CopyLocaleBuffer(self, source);
        }

        [SpecialName]
        public static unsafe void Destroy(LocaleBuffer28* self)
        {
            Module1.DestroyLocaleBuffer(self);
        }
    }
}
