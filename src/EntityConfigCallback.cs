/*
 * Cdecl pointer type that native code calls with an untyped entity configuration.
 */
using System.Runtime.InteropServices;

namespace ExtensionWrapper
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void EntityConfigCallback(void* entityConfig);
}
