/*
 * Declares the Win32 registry, critical section, handle, exception, BSTR and VARIANT functions
 * that Module1 calls. Every string goes in as a raw char pointer, so nothing is marshalled.
 * Callers supply null-terminated UTF-16 buffers and read sizes back through their own pointers.
 * The registry functions return a Win32 status code, zero for success, instead of throwing.
 */
using System.Runtime.InteropServices;

// The Win32 functions that Module1 calls: registry, handles, critical sections, BSTR, VARIANT and errors
internal partial class Module1
{
    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegCreateKeyExW(HKEY__* hKey, char* lpSubKey, uint Reserved, char* lpClass, uint dwOptions, uint samDesired, _SECURITY_ATTRIBUTES* lpSecurityAttributes, HKEY__** phkResult, uint* lpdwDisposition);

    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegOpenKeyExW(HKEY__* hKey, char* lpSubKey, uint ulOptions, uint samDesired, HKEY__** phkResult);

    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegCloseKey(HKEY__* hKey);

    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegConnectRegistryW(char* lpMachineName, HKEY__* hKey, HKEY__** phkResult);

    /// <summary>
    /// lpcName counts characters. On entry it is the buffer size including the terminator, and on
    /// return it is the name length without it. An index past the last subkey returns
    /// ERROR_NO_MORE_ITEMS.
    /// </summary>
    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegEnumKeyExW(HKEY__* hKey, uint dwIndex, char* lpName, uint* lpcName, uint* lpReserved, char* lpClass, uint* lpcClass, _FILETIME* lpftLastWriteTime);

    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegQueryInfoKeyW(HKEY__* hKey, char* lpClass, uint* lpcClass, uint* lpReserved, uint* lpcSubKeys, uint* lpcMaxSubKeyLen, uint* lpcMaxClassLen, uint* lpcValues, uint* lpcMaxValueNameLen, uint* lpcMaxValueLen, uint* lpcbSecurityDescriptor, _FILETIME* lpftLastWriteTime);

    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegEnumValueW(HKEY__* hKey, uint dwIndex, char* lpValueName, uint* lpcValueName, uint* lpReserved, uint* lpType, byte* lpData, uint* lpcbData);

    /// <summary>
    /// lpcbData counts bytes. With lpData null, the call only reports the size needed. A buffer
    /// that is too small returns ERROR_MORE_DATA.
    /// </summary>
    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegQueryValueExW(HKEY__* hKey, char* lpValueName, uint* lpReserved, uint* lpType, byte* lpData, uint* lpcbData);

    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegDeleteValueW(HKEY__* hKey, char* lpValueName);

    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegDeleteKeyW(HKEY__* hKey, char* lpSubKey);

    /// <summary>
    /// cbData is in bytes, so a REG_SZ value of n characters passes (n + 1) * 2 to include its
    /// terminator.
    /// </summary>
    [DllImport("advapi32.dll")]
    internal static extern unsafe int RegSetValueExW(HKEY__* hKey, char* lpValueName, uint Reserved, uint dwType, byte* lpData, uint cbData);

    [DllImport("kernel32.dll")]
    internal static extern unsafe int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount, uint Flags);

    [DllImport("kernel32.dll")]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

    [DllImport("kernel32.dll")]
    internal static extern uint GetLastError();

    [DllImport("kernel32.dll")]
    internal static extern unsafe int CloseHandle(void* hObject);

    /// <summary>
    /// Flags of 1 make the exception non-continuable. lpArguments points to nNumberOfArguments
    /// pointer-sized values.
    /// </summary>
    [DllImport("kernel32.dll")]
    internal static extern void RaiseException(uint dwExceptionCode, uint dwExceptionFlags, uint nNumberOfArguments, nint lpArguments);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe char* SysAllocStringByteLen(nint psz, uint len);

    /// <summary>
    /// Returns the byte length of the BSTR, not counting its terminator.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern uint SysStringByteLen(nuint bstr);

    [DllImport("oleaut32.dll")]
    internal static extern void SysFreeString(nint bstrString);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);
}
