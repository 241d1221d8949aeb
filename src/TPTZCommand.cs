using System.Runtime.InteropServices;

namespace ExtensionWrapper
{
    /// <summary>
    /// Ptz Command.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 264)]
    unsafe struct TPTZCommand
    {
    }
}
