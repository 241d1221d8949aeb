/*
 * Declares native types in the ATL namespace as empty sequential structs, where the Size attribute
 * alone fixes how many bytes each takes. With no fields to enlarge them, Marshal.SizeOf gives the
 * stated Size, a default instance is that many zero bytes, and nothing inside can be read or set
 * from C#. They serve only to reserve space or to be pointed to. Changing a Size changes every
 * layout that embeds the struct by value.
 */
using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// At 32 bytes this is the largest type here; the others take 4, 8 or 12 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal unsafe struct _ATL_WIN_MODULE70
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct amv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct amw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct anm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ann
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal unsafe struct bda
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bfw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bfy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bga
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bge
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgg
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgi
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgs
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bgy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bha
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bhc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bhe
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bhg
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bhi
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bhk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bhm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bho
    {
    }

    /// <summary>
    /// This is the only 8-byte type in this namespace, so it cannot take the place of a 4-byte one
    /// by value without shifting what follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct CAtlBaseModule
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct CAtlException
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct CAtlReleaseManagedClassFactories
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct CAtlTransactionManager
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct cbv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct cbw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct cbx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct CComBSTR
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct CComCriticalSection
    {
    }

    /// <summary>
    /// Its nested stringdispid is only a type declaration, not a field, so it adds nothing to these
    /// 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct CComTypeInfoHolder
    {
        /// <summary>
        /// It is named as CComTypeInfoHolder.stringdispid, and its own 4 bytes count only where an
        /// instance of it is declared.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal unsafe struct stringdispid
        {
        }
    }

    /// <summary>
    /// It has 12 bytes, like CRegKey and bda. Copying one by value moves all 12 bytes, which are
    /// zero for a default instance.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal unsafe struct CComVariant
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct CHandle
    {
    }

    /// <summary>
    /// It is the last of the three 12-byte types here, and it too exposes no field to read or set.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal unsafe struct CRegKey
    {
    }
}
