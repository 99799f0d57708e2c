using System;
using System.Runtime.InteropServices;

// Native types of the module. Handles and structs that nothing reads stay empty.
public struct HWND__ { }
public struct HKEY__ { }
public struct HINSTANCE__ { }
public struct HDROP__ { }
public struct HWINSTA__ { }
public struct HDESK__ { }
public struct SC_HANDLE__ { }
public struct _FILETIME { }
public struct _ACL { }
public struct _iobuf { }
public struct _LUID { }
public struct _SECURITY_ATTRIBUTES { }
public struct _LSA_UNICODE_STRING { }
public struct _LSA_OBJECT_ATTRIBUTES { }
public struct _TOKEN_PRIVILEGES { }
public struct _SERVICE_STATUS { }
public struct _ENUM_SERVICE_STATUSW { }
public struct _QUERY_SERVICE_CONFIGA { }
public struct _QUERY_SERVICE_CONFIGW { }
public struct _PROFILEINFOW { }
public struct _PROCESS_INFORMATION { }
public struct _STARTUPINFOW { }
public struct _OSVERSIONINFOW { }
public struct _SYSTEMTIME { }
public struct _WIN32_FIND_DATAA { }
public struct _cpinfoexA { }
public struct _s__ThrowInfo { }
public struct _EXCEPTION_POINTERS { }
public struct __std_exception_data { }
public struct tagRECT { }
public struct tagPOINT { }
public struct tagMSG { }
public struct tag_TLSLngFil { }
public struct tag_TLSSelFil { }
public struct tag_TLSEvent { }
public struct IDataObject { }
public struct IDropSource { }
public struct TLSFile { }
public struct TLSReg { }
public struct TLSTools { }
public struct TLSList { }
public struct TLSTree { }
public struct TLSHash { }
public struct TLSLog { }
public struct TLSSkin { }
public struct TLSErrHandler { }
public struct TLSErrorInf { }
public struct TLSFilAttr { }
public struct TLSDragFiles { }
public struct TLSDirX { }
public struct TLSDirX3 { }
public struct TLSDirFile { }
public struct TDirWalk { }
public struct TDynInf { }
public struct TXmlAPI { }
public struct TShellAPI { }
public struct TUserConfigXML { }
public struct TZenritorDyn { }
public struct TZenritorTools { }

public enum _TOKEN_TYPE { }
public enum _TOKEN_INFORMATION_CLASS { }
public enum _SID_NAME_USE { }
public enum _SECURITY_IMPERSONATION_LEVEL { }
public enum _SC_STATUS_TYPE { }
public enum _SC_ENUM_TYPE { }
public enum _ACL_INFORMATION_CLASS { }

namespace b
{
    public struct Progress { }
}

/// <summary>
/// The per-process context. Byte 13 is raised while the main window is up.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct TLSOwner
{
    [FieldOffset(0)] public int iRefCount;
    [FieldOffset(4)] public byte bWaitForClosed;
    [FieldOffset(5)] public byte bIsReg;
    [FieldOffset(13)] public byte bMainWindowUp;
    [FieldOffset(16)] public HWND__* hWndParent;
    [FieldOffset(24)] public HWND__* hWndProgram;
    [FieldOffset(32)] public HWND__* hWndAltGaugeTxt;
    /// <summary>GCHandle of the owner's texts and of the ANSI copies it hands out.</summary>
    [FieldOffset(40)] public IntPtr hTexts;
}

public struct TLSUserConfig
{
    public byte bCanAltGaugeTxt;
    public uint uHelpFlg;
}

public unsafe struct TAPPBlocker
{
    public TLSOwner* pLSOwner;
    public byte bIsOwnerAdmin;
    public byte bWaitForTmrUpdProcThreadClosed;
    public uint dwTmrUpdProcThreadID;
    public void* hEventExeLockSync;
    /// <summary>GCHandle of the entries and of the tree's kept view.</summary>
    public IntPtr hEntries;
}

/// <summary>
/// One entry: a program (type 1) or a privacy setting (type 7). Texts are ANSI.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4452)]
public unsafe struct TExeLock
{
    [FieldOffset(0)] public int dwID;
    [FieldOffset(4)] public uint dwType;
    [FieldOffset(8)] public int iState;
    [FieldOffset(12)] public int iMark;
    [FieldOffset(16)] public int iRiskLevel;
    [FieldOffset(20)] public int iKillCount;
    [FieldOffset(24)] public byte bSuperUser;
    [FieldOffset(32)] public fixed sbyte szName[260];
    [FieldOffset(292)] public fixed sbyte szPath[1024];
    [FieldOffset(1316)] public fixed sbyte szValueName[260];
    [FieldOffset(1576)] public fixed sbyte szProtectedValue[256];
    [FieldOffset(1832)] public fixed sbyte szDefaultValue[256];
    [FieldOffset(2088)] public fixed sbyte szDescription[1024];
    [FieldOffset(3412)] public int iUncritical;
    [FieldOffset(4192)] public fixed sbyte szInfoLink[260];
}

public unsafe struct TLSStringList
{
    /// <summary>GCHandle of the list of ANSI items.</summary>
    public IntPtr hItems;
}

/// <summary>
/// The tag of every tree node; pExeLock is null for a category node.
/// </summary>
public unsafe class TAPPItem
{
    public bool bValid;
    public TExeLock* pExeLock;
    public uint dwType;
}
