using System;
using System.Runtime.InteropServices;

namespace ExtensionWrapper
{
    /// <summary>
    /// std::string clone (Microsoft [std::basic_string] is different with GNU-system [std::__cxx11::basic_string])
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    [CLSCompliant(false)]
    public unsafe struct TStringEx
    {
        /// <summary>
        /// Occupies the last four bytes of the 24-byte layout, offsets 20 to 23.
        /// </summary>
        [FieldOffset(20)]
        public uint sizeClient;
    }
}
