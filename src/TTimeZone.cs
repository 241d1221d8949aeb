using System.Runtime.InteropServices;

namespace ExtensionWrapper
{
    /// <summary>
    /// Sets the time zone on the unit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 136)]
    unsafe struct TTimeZone
    {
    }
}
