/*
 * Declares types in the std namespace: empty sequential structs, where the Size attribute alone
 * sets the byte count, and one enum with no members. Marshal.SizeOf gives that Size, a default
 * instance is that many zero bytes, and no content can be reached from C#, so they work only as
 * fixed-size slots or pointer targets. Related names come in groups (AttachEntity, MotionConfig,
 * NetworkConfig and Proxy), and every type in those groups is 4 or 8 bytes. The nested _Bxty
 * declarations add nothing to their outer structs. Changing any Size alters every layout that
 * embeds the type by value.
 */
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Same 4 bytes as _Container_base12 below, so a by-value field of either takes the same space.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct _Container_base0
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct _Container_base12
    {
    }

    /// <summary>
    /// Four bytes, although it declares nothing to store.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct _Fake_allocator
    {
    }

    /// <summary>
    /// At 64 bytes this is the largest type in this namespace; every other one is 40 bytes or less.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal unsafe struct _Fake_proxy_ptr_impl
    {
    }

    /// <summary>
    /// Like the two container bases above, the two iterator bases take 4 bytes each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct _Iterator_base0
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct _Iterator_base12
    {
    }

    /// <summary>
    /// Both variadic-args tag types are 4 bytes, so either one placed by value shifts later fields
    /// by 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct _One_then_variadic_args_t
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct _Zero_then_variadic_args_t
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct ach
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct aiy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct aiz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ajo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct akq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal unsafe struct akr
    {
        /// <summary>
        /// This _Bxty is a separate type reached as akr._Bxty. It is not a field, so the outer 24
        /// bytes come from Size alone.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal unsafe struct _Bxty
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ale
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alg
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal unsafe struct ali
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct all
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alp
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal unsafe struct als
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alt
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal unsafe struct alv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal unsafe struct aly
    {
        /// <summary>
        /// This is a different type from the earlier _Bxty despite the same name, because each is
        /// nested in its own outer struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal unsafe struct _Bxty
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct alz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ama
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct amh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct aml
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct amu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct amx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct amy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct amz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct anj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct anq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct anr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct anu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct anv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct aoa
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct aob
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct aoe
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct aoh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct aol
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct aom
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct aoo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct apf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct aph
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct aqk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct aqm
    {
    }

    /// <summary>
    /// The AttachEntity types here are 4 bytes each except AttachEntityVectorVal, which is 8. None
    /// of them exposes a field to read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct AttachEntityConstIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct AttachEntityContainer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct AttachEntityIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct AttachEntityNode
    {
    }

    /// <summary>
    /// Eight bytes, twice the size of each other AttachEntity type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct AttachEntityVectorVal
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct axc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct axt
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct axu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal unsafe struct axv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct ayg
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal unsafe struct ayz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal unsafe struct aza
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct azy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bdk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bdl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bec
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bej
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bek
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct ber
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bev
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bew
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bex
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bfb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bfc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal unsafe struct bff
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal unsafe struct bfg
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bfk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bfn
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bfo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bfv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bi
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bka
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal unsafe struct bkd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bma
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bne
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bnw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bpw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct bra
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bth
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct bv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct dv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct dw
    {
    }

    /// <summary>
    /// Four bytes. Copying it in C# copies those bytes only and runs no native copy logic.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct exception_ptr
    {
    }

    /// <summary>
    /// Four bytes, half the size of the 8-byte CHighTimePairList among the global native types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct HighTimePairListVal
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct hp
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct hq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct hw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct hx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct hy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct jl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ju
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct kb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct kc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct kd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ke
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct kj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct lr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct lw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct lx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ly
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct lz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct ma
    {
    }

    /// <summary>
    /// No members are declared, so default(memory_order) is 0, and any int cast to it keeps its
    /// value without a name.
    /// </summary>
    internal enum memory_order
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct mi
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct mj
    {
    }

    /// <summary>
    /// All six MotionConfig types are 4 bytes and differ only in name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct MotionConfigConstIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct MotionConfigContainer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct MotionConfigIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct MotionConfigListVal
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct MotionConfigNode
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct MotionConfigUncheckedIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ms
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct mt
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct mu
    {
    }

    /// <summary>
    /// In the NetworkConfig group only NetworkConfigNode and NetworkConfigTree take 8 bytes; the
    /// other six take 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct NetworkConfigAllocator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct NetworkConfigConstIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct NetworkConfigContainer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct NetworkConfigIterator
    {
    }

    /// <summary>
    /// Eight bytes, the same as NetworkConfigTree below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct NetworkConfigNode
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct NetworkConfigTree
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct NetworkConfigTreeVal
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct NetworkConfigUncheckedIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct nf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ng
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct nh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ni
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct nj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct nk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct np
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct nq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct nv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct nw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct nx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ny
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct ok
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct ol
    {
    }

    /// <summary>
    /// Of the nine Proxy types only ProxyVectorStorage is 8 bytes; the rest are 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ProxyAllocator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ProxyContainer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ProxyIterator
    {
    }

    /// <summary>
    /// Four bytes, like ProxyIterator and ProxyUncheckedIterator, so putting any of the three in
    /// place of another changes no layout size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ProxyIteratorBase
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ProxyNode
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ProxyUncheckedIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ProxyVectorBase
    {
    }

    /// <summary>
    /// Eight bytes, double the size of ProxyVectorBase and ProxyVectorVal.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct ProxyVectorStorage
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct ProxyVectorVal
    {
    }

    /// <summary>
    /// Four bytes, and like every struct in this namespace it holds no field, so its content cannot
    /// be read from C#.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct TimePutFacet
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct wk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct xs
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct xv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct yw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct za
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal unsafe struct zh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct zl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct zr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct zt
    {
    }
}
