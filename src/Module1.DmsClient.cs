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
    internal static bool ProviderCreated;

    [DllImport("aaApi")]
    internal static extern char* aaApi_GetWinCultureCode();

    [DllImport("aaApi")]
    internal static extern int aaApi_GetUserNumericSetting(int lSettingId);

    [DllImport("aaApi")]
    internal static extern int aaApi_GetAuditLoggingSetting(int lGroupId, int lSettingId);

    [DllImport("aaApi")]
    internal static extern int aaApi_GetGUISetting(int lSettingId);

    [DllImport("aaApi")]
    internal static extern int aaApi_IsSessionActive();

    [DllImport("aaApi", CharSet = CharSet.Unicode)]
    internal static extern int aaApi_RecordFeatureUsage(string lpctstrApplication, string lpctstrFeature, string lpctstrDocument);

    [DllImport("aaApi", CharSet = CharSet.Unicode)]
    internal static extern int aaApi_SetReference(string lpctstrMaster, ulong elementId, string lpctstrReferenced);

    [DllImport("aaApi", CharSet = CharSet.Unicode)]
    internal static extern int aaApi_DeleteReference(string lpctstrMaster, ulong elementId);

    [DllImport("aaApi", CharSet = CharSet.Unicode)]
    internal static extern int aaApi_SelectFolderDialog(string lpctstrTitle, int lOptions, StringBuilder lptstrFolder, int lBufferSize);

    /// <summary>
    /// True while the DMS client has an active user session.
    /// </summary>
    internal static bool IsLoggedIn()
    {
        return aaApi_IsSessionActive() != 0;
    }

    // Copy and destroy helpers of the native structs: their bodies are native code.
    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyHandleValue(HandleValue4* ish, HandleValue4* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyHandleValue(HandleValue4* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyCompareReferenceAndTable(CompareReferenceAndTable* ish, CompareReferenceAndTable* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyCompareReferenceAndTable(CompareReferenceAndTable* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyFindAttributeByNameAndClassId(FindAttributeByNameAndClassId* ish, FindAttributeByNameAndClassId* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyFindAttributeByNameAndClassId(FindAttributeByNameAndClassId* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyFindClassByName(FindClassByName* ish, FindClassByName* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyFindClassByName(FindClassByName* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyNativeCounter(NativeCounter4* ish, NativeCounter4* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyNativeCounter(NativeCounter4* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyNativeHandle(NativeHandle4* ish, NativeHandle4* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyNativeHandle(NativeHandle4* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyReferenceCache(ReferenceCache* ish, ReferenceCache* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyReferenceCache(ReferenceCache* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyPWAttributeReference(_PWAttributeReference_stc* ish, _PWAttributeReference_stc* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyPWAttributeReference(_PWAttributeReference_stc* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyBstrObject(_bstr_t* ish, _bstr_t* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyBstrObject(_bstr_t* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyLocaleBuffer(LocaleBuffer28* ish, LocaleBuffer28* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyLocaleBuffer(LocaleBuffer28* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyLocaleSlot(LocaleSlot8* ish, LocaleSlot8* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyScopedBuffer(ScopedBuffer28* ish, ScopedBuffer28* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyScopedBuffer(ScopedBuffer28* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyStringBuffer(StringBuffer16* ish, StringBuffer16* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyWpsAttributeReference(wpsAttributeReference_stc* t, wpsAttributeReference_stc* x);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyWpsAttributeReference(wpsAttributeReference_stc* t);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyEnumKey(wpsWOdm_Connection_class._EnumKey* ish, wpsWOdm_Connection_class._EnumKey* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyEnumKey(wpsWOdm_Connection_class._EnumKey* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void CopyDocData(wpsWOdm_Profile_class._DocData* ish, wpsWOdm_Profile_class._DocData* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void DestroyDocData(wpsWOdm_Profile_class._DocData* ish);
}
