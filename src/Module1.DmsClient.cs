/*
 * Binds the native DMS client library aaApi through P/Invoke. It also declares helpers whose
 * bodies are compiled native code and which act on native structs. IsLoggedIn is the only managed
 * body: it turns the session check's int into a bool. The other entry points return raw ints or
 * pointers, and their callers interpret them. Because the class is partial and unsafe, its static
 * state is shared with every other part of Module1. Its pointer-typed members can be called only
 * from unsafe code.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Runtime.InteropServices;
using ATL;
using std;

/// <summary>
/// The members of Module1 that the built files call; the other pieces stay out of the build.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Static, so there is one value for the whole process rather than one per provider instance.
    /// It starts false.
    /// </summary>
    internal static bool ProviderCreated;

    /// <summary>
    /// The return type is char*, not string, so the marshaller neither copies nor frees the native
    /// text. The caller reads the 16-bit characters from the pointer itself.
    /// </summary>
    [DllImport("aaApi")]
    internal static extern char* aaApi_GetWinCultureCode();

    /// <summary>
    /// Returns the raw int for one setting id. Nothing here maps it to a bool, so each caller
    /// decides which values count as on.
    /// </summary>
    [DllImport("aaApi")]
    internal static extern int aaApi_GetUserNumericSetting(int lSettingId);

    /// <summary>
    /// An audit setting is addressed by a group id and a setting id together, unlike the single-id
    /// user and GUI getters.
    /// </summary>
    [DllImport("aaApi")]
    internal static extern int aaApi_GetAuditLoggingSetting(int lGroupId, int lSettingId);

    [DllImport("aaApi")]
    internal static extern int aaApi_GetGUISetting(int lSettingId);

    /// <summary>
    /// Returns an int that is used as a C-style boolean.
    /// </summary>
    [DllImport("aaApi")]
    internal static extern int aaApi_IsSessionActive();

    /// <summary>
    /// CharSet.Unicode marshals the three strings as UTF-16, and a null string is passed as a null
    /// pointer.
    /// </summary>
    [DllImport("aaApi", CharSet = CharSet.Unicode)]
    internal static extern int aaApi_RecordFeatureUsage(string lpctstrApplication, string lpctstrFeature, string lpctstrDocument);

    /// <summary>
    /// The element id crosses as a 64-bit unsigned value, the same type as
    /// ReferenceInformation.ElementID, so no narrowing happens on the way.
    /// </summary>
    [DllImport("aaApi", CharSet = CharSet.Unicode)]
    internal static extern int aaApi_SetReference(string lpctstrMaster, ulong elementId, string lpctstrReferenced);

    /// <summary>
    /// Takes no referenced id, so the master and element id alone name the reference.
    /// </summary>
    [DllImport("aaApi", CharSet = CharSet.Unicode)]
    internal static extern int aaApi_DeleteReference(string lpctstrMaster, ulong elementId);

    /// <summary>
    /// The StringBuilder is marshalled as an in/out UTF-16 buffer: its text goes in and the native
    /// result comes back in it. lBufferSize tells the native side how many characters it may write,
    /// so it must not exceed the builder's capacity.
    /// </summary>
    [DllImport("aaApi", CharSet = CharSet.Unicode)]
    internal static extern int aaApi_SelectFolderDialog(string lpctstrTitle, int lOptions, StringBuilder lptstrFolder, int lBufferSize);

    /// <summary>
    /// True while the DMS client has an active user session.
    /// </summary>
    internal static bool IsLoggedIn()
    {
        // Compares with zero instead of expecting exactly 1, so 1, -1 or any other nonzero result
        // counts as logged in.
        return aaApi_IsSessionActive() != 0;
    }

    // Copy and destroy helpers of the native structs: their bodies are native code.
    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyHandleValue(HandleValue4* self, HandleValue4* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyHandleValue(HandleValue4* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyCompareReferenceAndTable(CompareReferenceAndTable* self, CompareReferenceAndTable* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyCompareReferenceAndTable(CompareReferenceAndTable* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyFindAttributeByNameAndClassId(FindAttributeByNameAndClassId* self, FindAttributeByNameAndClassId* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyFindAttributeByNameAndClassId(FindAttributeByNameAndClassId* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyFindClassByName(FindClassByName* self, FindClassByName* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyFindClassByName(FindClassByName* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyNativeCounter(NativeCounter4* self, NativeCounter4* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyNativeCounter(NativeCounter4* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyNativeHandle(NativeHandle4* self, NativeHandle4* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyNativeHandle(NativeHandle4* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyReferenceCache(ReferenceCache* self, ReferenceCache* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyReferenceCache(ReferenceCache* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyPWAttributeReference(_PWAttributeReference_stc* self, _PWAttributeReference_stc* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyPWAttributeReference(_PWAttributeReference_stc* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyBstrObject(_bstr_t* self, _bstr_t* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyBstrObject(_bstr_t* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyLocaleBuffer(LocaleBuffer28* self, LocaleBuffer28* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyLocaleBuffer(LocaleBuffer28* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyLocaleSlot(LocaleSlot8* self, LocaleSlot8* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyScopedBuffer(ScopedBuffer28* self, ScopedBuffer28* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyScopedBuffer(ScopedBuffer28* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyStringBuffer(StringBuffer16* self, StringBuffer16* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyWpsAttributeReference(wpsAttributeReference_stc* self, wpsAttributeReference_stc* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyWpsAttributeReference(wpsAttributeReference_stc* self);

    /// <summary>
    /// The struct types are nested in wpsWOdm_Connection_class and wpsWOdm_Profile_class, so these
    /// two pairs are declared with the qualified names.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyEnumKey(wpsWOdm_Connection_class._EnumKey* self, wpsWOdm_Connection_class._EnumKey* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyEnumKey(wpsWOdm_Connection_class._EnumKey* self);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyDocData(wpsWOdm_Profile_class._DocData* self, wpsWOdm_Profile_class._DocData* source);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyDocData(wpsWOdm_Profile_class._DocData* self);
}
