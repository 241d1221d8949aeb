/*
 * Five Cdecl delegate types that native code calls back through, each taking one untyped pointer:
 * a command, an event, a status, or an entity configuration to register or unregister. Managed
 * code must keep any delegate it hands to native code referenced for as long as native code can
 * call it.
 */
using System.Runtime.InteropServices;

namespace ExtensionWrapper
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void OmniCommandCallback(void* command);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void OmniEventCallback(void* omniEvent);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void OmniStatusCallback(void* status);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void RegisterEntityCallback(void* entityConfig);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void UnregisterEntityCallback(void* entityConfig);

}
