/*
 * Declares five empty 4-byte structs that share the name __clr_placement_new_t, each in its own
 * namespace so the names do not collide, plus one empty 8-byte struct in GenericGateway.Models.
 * Any reference must name the namespace to pick one of the five.
 */
using System.Runtime.InteropServices;

namespace CrtScopeA
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct __clr_placement_new_t
    {
    }
}

namespace CrtScopeB
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct __clr_placement_new_t
    {
    }
}

namespace CrtScopeC
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct __clr_placement_new_t
    {
    }
}

namespace k
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct __clr_placement_new_t
    {
    }
}

namespace m
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct __clr_placement_new_t
    {
    }
}

namespace GenericGateway.Models
{
    /// <summary>
    /// Eight bytes with no fields, twice the size of each struct above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct CertificateManagementCapabilities
    {
    }
}

