/*
 * Reserves an 8-byte sequential native layout with no managed fields.
 */
using System.Runtime.InteropServices;

namespace ExtensionWrapper
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    unsafe struct TBitRate
    {
    }
}
