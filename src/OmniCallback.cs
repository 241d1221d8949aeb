using System.Runtime.InteropServices;

namespace ExtensionWrapper
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void OmniCommandCallback(void* A_0);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void OmniEventCallback(void* A_0);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void OmniStatusCallback(void* A_0);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void RegisterEntityCallback(void* A_0);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void UnregisterEntityCallback(void* A_0);

}
