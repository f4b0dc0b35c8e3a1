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
    internal static bool cad;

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
    internal static bool ekm()
    {
        return aaApi_IsSessionActive() != 0;
    }

    // Copy and destroy helpers of the native structs: their bodies are native code.
    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void eyf(HandleValue4* ish, HandleValue4* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void eyg(HandleValue4* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fcy(CompareReferenceAndTable* ish, CompareReferenceAndTable* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fcv(CompareReferenceAndTable* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fcx(FindAttributeByNameAndClassId* ish, FindAttributeByNameAndClassId* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fcu(FindAttributeByNameAndClassId* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fcw(FindClassByName* ish, FindClassByName* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fct(FindClassByName* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fbo(NativeCounter4* ish, NativeCounter4* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fbp(NativeCounter4* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fan(NativeHandle4* ish, NativeHandle4* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fbq(NativeHandle4* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fmn(ReferenceCache* ish, ReferenceCache* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fmt(ReferenceCache* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fdg(_PWAttributeReference_stc* ish, _PWAttributeReference_stc* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fdj(_PWAttributeReference_stc* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fnj(_bstr_t* ish, _bstr_t* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void fnk(_bstr_t* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void exz(LocaleBuffer28* ish, LocaleBuffer28* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void eya(LocaleBuffer28* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void eyk(LocaleSlot8* ish, LocaleSlot8* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void eyc(ScopedBuffer28* ish, ScopedBuffer28* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void eyd(ScopedBuffer28* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void det(StringBuffer16* ish, StringBuffer16* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void exa(wpsAttributeReference_stc* t, wpsAttributeReference_stc* x);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void ezq(wpsAttributeReference_stc* t);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void eyy(wpsWOdm_Connection_class._EnumKey* ish, wpsWOdm_Connection_class._EnumKey* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void exy(wpsWOdm_Connection_class._EnumKey* ish);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void eyp(wpsWOdm_Profile_class._DocData* ish, wpsWOdm_Profile_class._DocData* ash);

    [MethodImpl(MethodImplOptions.Unmanaged, MethodCodeType = MethodCodeType.Native)]
    internal static extern void eyo(wpsWOdm_Profile_class._DocData* ish);
}
