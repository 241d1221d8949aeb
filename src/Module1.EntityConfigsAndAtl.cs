/*
 * Provides direct pointer-and-offset access to native configuration records (network, unit,
 * entity, audio, video and motion detection), plus small container helpers and ATL/CRT-style
 * wrappers for BSTRs, variants, handles, registry keys, critical sections and exception pointers.
 * Most accessors treat their first argument as the base of a native object and read or write a
 * field at a fixed byte offset, so every offset must match the native layout exactly. Container
 * iterators are a single 32-bit node pointer: the Init helpers store a node, the Begin helpers
 * copy the container's first word, and the value accessors add a fixed offset to the node. Setters
 * on XML-backed configs go through _SetConfigAttribute with numeric attribute ids. The ATL
 * assignment operators move or copy ownership and throw through AtlThrowImpl on failure.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ExtensionWrapper;

#pragma warning disable 1591
#pragma warning disable 626
internal partial class Module1
{
    /// <summary>
    /// Completion callbacks for channel reads and writes have empty bodies, so the error code, data
    /// pointer and size are all ignored.
    /// </summary>
    internal static unsafe void OnReadCompleted(CChannelIface* h, void* CompletionData, eChannelError nErrorCode, sbyte* szReadData, uint nDataSize)
    {
    }
    
    internal static unsafe void OnWriteCompleted(CChannelIface* h, void* CompletionData, eChannelError nErrorCode, sbyte* szReadData, uint nDataSize)
    {
    }
    
    /// <summary>
    /// Placement delete counterpart: it frees nothing, because the matching placement new allocates
    /// nothing.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, CrtScopeA.__clr_placement_new_t tag)
    {
    }
    
    internal static int ForwardInt(int arg)
    {
        return arg;
    }
    
    internal static unsafe int* ForwardIntPointer(int* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void ReleaseTimePutFacet(global::std.TimePutFacet* h)
    {
        // Passes 0 as the second argument to _Id_cnt for the given facet and discards any result.
        _Id_cnt(h, 0u);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullOrEmpty(char* pStr)
    {
        // Reads only the first UTF-16 code unit, so a null pointer or a string that starts with
        // the terminator counts as empty. Short-circuit evaluation ensures the dereference runs
        // only for a non-null pointer.
        return pStr == null || *(ushort*)pStr == 0;
    }
    
    /// <summary>
    /// The vector's first word is copied into the iterator, so the iterator starts at whatever
    /// element pointer the vector stores at offset 0.
    /// </summary>
    internal static unsafe global::std.AttachEntityIterator* GetBegin(global::std.AttachEntityVectorVal* h, global::std.AttachEntityIterator* n)
    {
        *(int*)n = *(int*)h;
        return n;
    }
    
    /// <summary>
    /// Address and mask are read as 32-bit ints at offsets 8 and 12 and reinterpreted as unsigned.
    /// A stored -1 therefore comes back as 4294967295.
    /// </summary>
    internal static unsafe uint GetAddress(TUnitNetworkConfig* h)
    {
        return (uint)((*((int*)((byte*)h + 8))));
    }
    
    internal static unsafe uint GetMask(TUnitNetworkConfig* h)
    {
        return (uint)((*((int*)((byte*)h + 12))));
    }
    
    /// <summary>
    /// Returns a pointer into the unit config itself at offset 824, not a copy, so writes through
    /// it change the config.
    /// </summary>
    internal static unsafe TStringEx* GetUnitString(TUnitConfig* h)
    {
        return (TStringEx*)((byte*)h + 824u);
    }
    
    /// <summary>
    /// The port lives at offset 120, the alternate port at 124 and the connection type at 128. The
    /// connection-type setter and getter share offset 128, so they round-trip the enum's integer
    /// value.
    /// </summary>
    internal static unsafe void SetPort(TNetworkConnection* h, ushort Port)
    {
        *(ushort*)((byte*)h + 120u) = Port;
    }
    
    internal static unsafe void SetConnectionType(TNetworkConnection* h, eConnectionType m_nConnectionType)
    {
        *(int*)((byte*)h + 128u) = (int)m_nConnectionType;
    }
    
    internal static unsafe eConnectionType GetConnectionType(TNetworkConnection* h)
    {
        return (eConnectionType)((*((int*)((byte*)h + 128u))));
    }
    
    internal static unsafe ushort GetAlternatePort(TNetworkConnection* h)
    {
        return *(ushort*)((byte*)h + 124u);
    }
    
    internal static unsafe TStringEx* GetHostName(TNetworkConnection* h)
    {
        // The host name is embedded at offset 96 and is returned in place.
        return (TStringEx*)((byte*)h + 96u);
    }
    
    /// <summary>
    /// Tears down the tree. EraseSubtree receives the node pointer kept in the tree's first word,
    /// and that node is then released the same way FreeHeadNode does it: two _Destroy calls on its
    /// first two words, then a 12-byte delete. The stored pointer is not cleared afterwards, so
    /// this must run only once per tree.
    /// </summary>
    internal static unsafe void DestroyTree(global::std.NetworkConfigTree* h)
    {
        EraseSubtree((global::std.NetworkConfigAllocator*)h, *(int*)h);
        global::std.NetworkConfigNode* head = (global::std.NetworkConfigNode*)*(int*)h;
        _Destroy((global::std.NetworkConfigNode**)head);
        _Destroy((global::std.NetworkConfigNode**)((byte*)head + 4u));
        // Node size is 12 bytes, matching FreeNode, FreeHeadNode and _Destroy_range.
        __delete_s((void*)head, 12u);
    }
    
    internal static unsafe void ReleaseTree(global::std.NetworkConfigTree* h)
    {
        DestroyTree(h);
    }
    
    internal static unsafe uint GetTreeSize(global::std.NetworkConfigTree* h)
    {
        // The element count is the tree's second word, at offset 4.
        return (uint)((*((int*)((byte*)h + 4))));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(global::std.NetworkConfigIterator* h, global::std.NetworkConfigIterator* _Right)
    {
        // Two iterators are equal exactly when they hold the same node pointer; no container check
        // is made.
        return *(int*)h == *(int*)_Right;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(global::std.NetworkConfigIterator* h, global::std.NetworkConfigIterator* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }
    
    /// <summary>
    /// As in the other Init iterator helpers in this group, the container argument is unused and
    /// only the node pointer is stored, as a 32-bit int.
    /// </summary>
    internal static unsafe global::std.NetworkConfigUncheckedIterator* InitUncheckedIterator(global::std.NetworkConfigUncheckedIterator* h, global::std.NetworkConfigNode* _Pnode, global::std.NetworkConfigContainer* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }
    
    internal static unsafe global::std.NetworkConfigIterator* InitIterator(global::std.NetworkConfigIterator* h, global::std.NetworkConfigNode* node, global::std.NetworkConfigContainer* container)
    {
        *(int*)h = (int)node;
        return h;
    }
    
    internal static unsafe global::std.NetworkConfigConstIterator* InitConstIterator(global::std.NetworkConfigConstIterator* h, global::std.NetworkConfigNode* node, global::std.NetworkConfigContainer* container)
    {
        *(int*)h = (int)node;
        return h;
    }
    
    internal static unsafe global::std.NetworkConfigContainer* ForwardTreeContainer(global::std.NetworkConfigContainer* _Val)
    {
        return _Val;
    }
    
    internal static unsafe global::std.NetworkConfigConstIterator* GetTreeBegin(global::std.NetworkConfigTree* h, global::std.NetworkConfigConstIterator* n)
    {
        *(int*)n = *(int*)h;
        return n;
    }
    
    internal static unsafe TFormatParam** GetIteratorValue(global::std.NetworkConfigIterator* h)
    {
        // The element value sits 8 bytes into the node, after the two words that FreeNode passes
        // to _Destroy. For example, a node at 0x1000 yields 0x1008.
        return (TFormatParam**)(*(int*)h + 8);
    }
    
    internal static unsafe TFormatParam** GetConstIteratorValue(global::std.NetworkConfigConstIterator* h)
    {
        return (TFormatParam**)(*(int*)h + 8);
    }
    
    internal static unsafe void ResetTreeContainer(global::std.NetworkConfigContainer* h)
    {
    }
    
    /// <summary>
    /// Constructs nothing, so the slot keeps whatever bytes it already had.
    /// </summary>
    internal static unsafe void _Construct(global::std.NetworkConfigAllocator* allocator, TFormatParam** _Ptr)
    {
    }
    
    internal static unsafe TFormatParam** ForwardFormatParam(TFormatParam** _Val)
    {
        return _Val;
    }
    
    /// <summary>
    /// _Destroy does nothing, so FreeNode, FreeHeadNode and DestroyTree only release raw memory and
    /// run no per-field cleanup.
    /// </summary>
    internal static unsafe void _Destroy(global::std.NetworkConfigNode** _Obj)
    {
    }
    
    internal static unsafe void _Destroy_range(global::std.NetworkConfigAllocator* allocator, global::std.NetworkConfigNode* _Ptr, uint _Count)
    {
        // Frees a block of _Count nodes at 12 bytes each; for 3 nodes that is 36 bytes.
        __delete_s((void*)_Ptr, _Count * 12u);
    }
    
    /// <summary>
    /// FreeNode and FreeHeadNode have identical bodies, and neither uses the allocator argument.
    /// </summary>
    internal static unsafe void FreeNode(global::std.NetworkConfigAllocator* _Al, global::std.NetworkConfigNode* _Ptr)
    {
        _Destroy((global::std.NetworkConfigNode**)_Ptr);
        _Destroy((global::std.NetworkConfigNode**)((byte*)_Ptr + 4u));
        __delete_s((void*)_Ptr, 12u);
    }
    
    internal static unsafe void FreeHeadNode(global::std.NetworkConfigAllocator* _Al, global::std.NetworkConfigNode* _Ptr)
    {
        _Destroy((global::std.NetworkConfigNode**)_Ptr);
        _Destroy((global::std.NetworkConfigNode**)((byte*)_Ptr + 4u));
        __delete_s((void*)_Ptr, 12u);
    }
    
    internal static unsafe global::std.NetworkConfigAllocator* _Getal(global::std.NetworkConfigTreeVal* h)
    {
        // The allocator accessors reinterpret the container pointer itself as the allocator, so
        // the allocator sits at the container's starting address.
        return (global::std.NetworkConfigAllocator*)h;
    }
    
    internal static unsafe global::std.NetworkConfigAllocator* _Getal(global::std.NetworkConfigTree* h)
    {
        return (global::std.NetworkConfigAllocator*)h;
    }
    
    internal static unsafe void SetValidFlag(TValidConfig* h, int fConfigValid)
    {
        // When fConfigValid is non-zero, bit 6 of the byte at offset 15 is replaced by bit 0 of
        // the int at offset 8. The other bits are kept by the XOR-mask-XOR pattern, and
        // fConfigValid itself is never stored. Example: with the int at 1 and the byte at 0x00 the
        // result is 0x40; with the int at 0 and the byte at 0x41 the result is 0x01. When
        // fConfigValid is zero, the mask 191 clears only bit 6.
        if (fConfigValid != 0)
        {
            *(sbyte*)((byte*)h + 15u) = (sbyte)(((*((int*)((byte*)h + 8u)) << 6 ^ *(byte*)((byte*)h + 15u))) & 64 ^ *(byte*)((byte*)h + 15u));
        }
        else
        {
            *(sbyte*)((byte*)h + 15u) = (sbyte)((*(byte*)((byte*)h + 15u)) & 191);
        }
    }
    
    /// <summary>
    /// Behaves the same as GetBegin: both copy the vector's first word.
    /// </summary>
    internal static unsafe global::std.AttachEntityIterator* GetBeginAlt(global::std.AttachEntityVectorVal* h, global::std.AttachEntityIterator* n)
    {
        *(int*)n = *(int*)h;
        return n;
    }
    
    internal static unsafe global::std.AttachEntityContainer* ForwardAttachContainer(global::std.AttachEntityContainer* _Val)
    {
        return _Val;
    }
    
    internal static unsafe global::std.AttachEntityContainer* GetAttachContainer(global::std.AttachEntityVectorVal* h)
    {
        return (global::std.AttachEntityContainer*)h;
    }
    
    internal static unsafe global::std.AttachEntityConstIterator* InitAttachConstIterator(global::std.AttachEntityConstIterator* h, global::std.AttachEntityNode* _Pnode, global::std.AttachEntityContainer* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }
    
    internal static unsafe global::std.AttachEntityIterator* InitAttachIterator(global::std.AttachEntityIterator* h, global::std.AttachEntityNode* node, global::std.AttachEntityContainer* container)
    {
        *(int*)h = (int)node;
        return h;
    }
    
    internal static unsafe global::std.AttachEntityContainer* PassAttachContainer(global::std.AttachEntityContainer* _Val)
    {
        return _Val;
    }
    
    internal static unsafe global::std.AttachEntityContainer* GetAttachContainerAlt(global::std.AttachEntityVectorVal* h)
    {
        return (global::std.AttachEntityContainer*)h;
    }
    
    internal static unsafe uint GetProxyValue(global::std.AttachEntityVectorVal* h)
    {
        // Reads the vector's second word, at offset 4, as unsigned.
        return (uint)((*((int*)((byte*)h + 4u))));
    }
    
    internal static unsafe TGuid* GetGuid(TAttachEntity* h)
    {
        // The GUID is embedded at offset 16, and the entity type is an int at offset 8.
        return (TGuid*)((byte*)h + 16u);
    }
    
    internal static unsafe eEntityType GetEntityType(TAttachEntity* h)
    {
        return (eEntityType)((*((int*)((byte*)h + 8u))));
    }
    
    internal static unsafe TAttachEntity** GetAttachEntity(global::std.AttachEntityIterator* h)
    {
        // Attach-entity nodes keep their value 16 bytes in, unlike network and motion nodes, which
        // keep it at 8.
        return (TAttachEntity**)(*(int*)h + 16);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AttachIteratorEquals(global::std.AttachEntityIterator* h, global::std.AttachEntityIterator* _Right)
    {
        return *(int*)h == *(int*)_Right;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AttachIteratorNotEquals(global::std.AttachEntityIterator* h, global::std.AttachEntityIterator* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }
    
    internal static unsafe global::std.AttachEntityIterator* IncrementAttachIterator(global::std.AttachEntityIterator* h)
    {
        // Advances the iterator in place through _Inc, treating the mutable iterator as a const
        // one since both hold just a node pointer. Returns the same iterator so calls can be
        // chained.
        _Inc((global::std.AttachEntityConstIterator*)h);
        return h;
    }
    
    internal static unsafe TAttachEntityList* GetAttachEntityList(TEventEntityConfig* h)
    {
        // The attach-entity list is embedded at offset 132 of the event config and returned in
        // place.
        return (TAttachEntityList*)((byte*)h + 132u);
    }
    
    internal static unsafe TAttachEntityList* AddAttachEntities(TAttachEntityList* h, TAttachEntityList* ListToAdd)
    {
        // Appends ListToAdd onto h via AppendList and returns h for chaining; ListToAdd is only
        // passed along.
        AppendList(h, ListToAdd);
        return h;
    }
    
    internal static unsafe void* @new(uint size, void* _Where, CrtScopeA.__clr_placement_new_t tag)
    {
        // Placement new returns the caller's buffer and allocates nothing; the size and tag are
        // ignored.
        return _Where;
    }
    
    internal static unsafe global::std.ProxyContainer* ForwardProxyContainer(global::std.ProxyContainer* _Val)
    {
        return _Val;
    }
    
    internal static unsafe global::std.ProxyIterator* MakeProxyIterator(global::std.ProxyVectorVal* h, global::std.ProxyIterator* n, global::std.ProxyNode* _Where)
    {
        *(int*)n = (int)_Where;
        return n;
    }
    
    internal static unsafe uint GetMaxSize(global::std.ProxyAllocator* allocator)
    {
        // Largest element count for 32-byte proxy nodes. 134217727 × 32 = 4294967264 still fits in
        // 32 bits, while 134217728 × 32 = 2^32 would wrap to 0.
        return 134217727u;
    }
    
    internal static unsafe global::std.ProxyAllocator* _Getal(global::std.ProxyVectorBase* h)
    {
        return (global::std.ProxyAllocator*)h;
    }
    
    internal static unsafe global::std.ProxyAllocator* _Getal(global::std.ProxyVectorVal* h)
    {
        return (global::std.ProxyAllocator*)h;
    }
    
    internal static unsafe uint GetMaxSize(global::std.ProxyVectorVal* h)
    {
        return 134217727u;
    }
    
    /// <summary>
    /// The storage holds the allocator pointer in its first word and the block pointer in its
    /// second. The block pointer starts at zero, meaning nothing is allocated.
    /// </summary>
    internal static unsafe global::std.ProxyVectorStorage* InitProxyVectorStorage(global::std.ProxyVectorStorage* h, global::std.ProxyAllocator* _Al_)
    {
        *(int*)h = (int)_Al_;
        *(int*)((byte*)h + 4u) = 0;
        return h;
    }
    
    internal static uint _Allocate_manually_vector_aligned(uint _Count)
    {
        // Counts above the maximum go to _Xlen before the multiply, so in-range counts give exact
        // byte sizes, for example 10 → 320.
        if (_Count > 134217727u)
        {
            _Xlen();
        }
        return _Count * 32u;
    }
    
    internal static unsafe global::std.ProxyNode* allocate(global::std.ProxyAllocator* h, uint _Count)
    {
        if (_Count > 134217727u)
        {
            _Xlen();
        }
        // Allocates _Count × 32 bytes through __new after the same size check; for example, 4
        // nodes request 128 bytes.
        return (global::std.ProxyNode*)__new(_Count * 32u);
    }
    
    /// <summary>
    /// Zeroes the block field first, so it stays zero if __new does not return, then stores a fresh
    /// 32-byte block. Any block already held there is overwritten rather than freed, so call
    /// FreeProxy first.
    /// </summary>
    internal static unsafe void AllocateProxy(global::std.ProxyVectorStorage* h)
    {
        *(int*)((byte*)h + 4u) = 0;
        *(int*)((byte*)h + 4u) = (int)__new(32u);
    }
    
    internal static unsafe TStringEx* PassString(TStringEx* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe global::std.ProxyAllocator* GetAllocatorFromBase(global::std.ProxyVectorBase* h)
    {
        return (global::std.ProxyAllocator*)h;
    }
    
    internal static unsafe global::std.ProxyAllocator* GetAllocatorFromVal(global::std.ProxyVectorVal* h)
    {
        return (global::std.ProxyAllocator*)h;
    }
    
    internal static unsafe void deallocate(global::std.ProxyAllocator* h, global::std.ProxyNode* _Ptr, uint _Count)
    {
        // The size passed to __delete_s must match the allocation, _Count × 32, as in allocate.
        __delete_s((void*)_Ptr, _Count * 32u);
    }
    
    internal static unsafe void FreeProxy(global::std.ProxyVectorStorage* h)
    {
        // The value read into Count is the block pointer stored by AllocateProxy. It is freed as
        // 32 bytes only when non-zero, so freeing empty storage does nothing. The word is left
        // unchanged, so call this once per allocation.
        uint Count = (uint)((*((int*)((byte*)h + 4u))));
        if (Count != 0u)
        {
            __delete_s((void*)Count, 32u);
        }
    }
    
    internal static unsafe TStringEx* ForwardString(TStringEx* _Val)
    {
        return _Val;
    }
    
    internal static unsafe global::std.ProxyNode** ForwardNodePointer(global::std.ProxyNode** _Val)
    {
        return _Val;
    }
    
    internal static unsafe global::std.ProxyNode** PassNodePointer(global::std.ProxyNode** _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Copies the node pointer from h into _Obj; the destination comes first in the argument order.
    /// </summary>
    internal static unsafe void ConstructNodePointer(global::std.ProxyNode** _Obj, global::std.ProxyNode** h)
    {
        *(int*)_Obj = *(int*)h;
    }
    
    internal static unsafe global::std.ProxyUncheckedIterator* InitProxyUncheckedIterator(global::std.ProxyUncheckedIterator* h, global::std.ProxyNode* _Pnode, global::std.ProxyContainer* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }
    
    internal static unsafe global::std.ProxyIteratorBase* InitProxyIteratorBase(global::std.ProxyIteratorBase* h, global::std.ProxyNode* node, global::std.ProxyContainer* container)
    {
        *(int*)h = (int)node;
        return h;
    }
    
    internal static unsafe global::std.ProxyIterator* InitProxyIterator(global::std.ProxyIterator* h, global::std.ProxyNode* node, global::std.ProxyContainer* container)
    {
        *(int*)h = (int)node;
        return h;
    }
    
    internal static unsafe global::std.ProxyContainer* PassProxyContainer(global::std.ProxyContainer* _Val)
    {
        return _Val;
    }
    
    internal static unsafe global::std.ProxyIterator* GetProxyBegin(global::std.ProxyVectorVal* h, global::std.ProxyIterator* n)
    {
        *(int*)n = *(int*)h;
        return n;
    }
    
    internal static unsafe void SetData(TXmlConfigData* h, int nData)
    {
        // SetString runs first, then the value is written at offset 8, a type tag at offset 16,
        // and the byte at offset 21 is cleared. The tag records which overload last wrote offset
        // 8: 1 for int, 2 for uint, 4 for bool.
        SetString(h);
        *(int*)((byte*)h + 8u) = nData;
        *(int*)((byte*)h + 16u) = 1;
        *(sbyte*)((byte*)h + 21u) = 0;
    }
    
    /// <summary>
    /// The bool overload writes one byte at offset 8, so bytes 9 to 11 keep whatever an earlier int
    /// or uint write left there.
    /// </summary>
    internal static unsafe void SetData(TXmlConfigData* h, [MarshalAs(UnmanagedType.U1)] bool fData)
    {
        SetString(h);
        *(bool*)((byte*)h + 8u) = fData;
        *(int*)((byte*)h + 16u) = 4;
        *(sbyte*)((byte*)h + 21u) = 0;
    }
    
    internal static unsafe int GetConfigId(TEntityConfig* h)
    {
        // The config id is the int at offset 84.
        return *(int*)((byte*)h + 84u);
    }
    
    internal static unsafe TValidConfig* GetValidConfig(TEntityConfig* h)
    {
        // TValidConfig is embedded at offset 112 of the entity config, the same offset
        // SetUnitNetworkConfig patches directly.
        return (TValidConfig*)((byte*)h + 112u);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Invalidate(TEntityConfig* h, TValidConfig* InvalidateConfig)
    {
        // Copies InvalidateConfig over the embedded valid-config block via _Copy; the result is
        // always true.
        _Copy(GetValidConfig(h), InvalidateConfig);
        return true;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetConfigObject(TEventEntityConfig* h, uint ObjectType, TEntityConfig** pConfigObject)
    {
        *(int*)pConfigObject = 0;
        // The output is cleared before any lookup, so it holds 0 unless one of the branches
        // assigns it.
        bool found;
        // Type 24 is answered by the event entity config itself; any other type goes to the base
        // entity-config lookup.
        if (ObjectType != 24u)
        {
            found = GetBaseConfigObject((TEntityConfig*)h, ObjectType, pConfigObject);
        }
        else
        {
            *(int*)pConfigObject = (int)h;
            found = true;
        }
        return found;
    }
    
    /// <summary>
    /// Second placement delete/new pair, identical in behaviour to the first but keyed on a
    /// different tag type.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, CrtScopeB.__clr_placement_new_t tag)
    {
    }
    
    internal static unsafe void* @new(uint size, void* _Where, CrtScopeB.__clr_placement_new_t tag)
    {
        return _Where;
    }
    
    internal static unsafe TVideoCompressionConfigList* GetCompressionConfigs(TVideoStreamEntityConfig* h)
    {
        // The compression-config list is embedded at offset 1136.
        return (TVideoCompressionConfigList*)((byte*)h + 1136u);
    }
    
    internal static unsafe long GetTimeZoneValue(TTimeZone* h)
    {
        return *(long*)((byte*)h + 8u);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTimeZoneSet(TTimeZone* h)
    {
        // A value of -1 at offset 8 marks the time zone as unset; any other value, including 0,
        // counts as set.
        return *(long*)((byte*)h + 8u) != -1L;
    }
    
    internal static unsafe TTimeZone* GetTimeZone(TTimeZoneConfig* h)
    {
        // The time zone is embedded at offset 8 of its config.
        return (TTimeZone*)((byte*)h + 8u);
    }
    
    /// <summary>
    /// The uint overload uses tag 2 and stores the raw bit pattern, so 0xFFFFFFFF lands at offset 8
    /// as the int -1.
    /// </summary>
    internal static unsafe void SetData(TXmlConfigData* h, uint dwData)
    {
        SetString(h);
        *(int*)((byte*)h + 8u) = (int)dwData;
        *(int*)((byte*)h + 16u) = 2;
        *(sbyte*)((byte*)h + 21u) = 0;
    }
    
    internal static unsafe TOmniStatus* GetStatus(TGxDirectoryProxy* h)
    {
        // The status object sits at offset 4 of the proxy.
        return (TOmniStatus*)((byte*)h + 4u);
    }
    
    /// <summary>
    /// The service callbacks here have empty bodies. GetTransfer returns null for every transfer
    /// id, so callers must handle a null listener.
    /// </summary>
    internal static unsafe void OnThreadStarted(ExtensionWrapper.ServiceImplGuct* h, int nThreadID, TStringEx* rDesc)
    {
    }
    
    internal static unsafe void OnThreadStopped(ExtensionWrapper.ServiceImplGuct* h, int nThreadID)
    {
    }
    
    internal static unsafe void SaveXmlPersistence(ExtensionWrapper.ServiceImplGuct* h, TStringEx* rXmlPersistence)
    {
    }
    
    internal static unsafe TSourceListen* GetTransfer(ExtensionWrapper.ServiceImplGuct* h, _GUID oTransfertID)
    {
        return null;
    }
    
    internal static unsafe void CancelTransfer(ExtensionWrapper.ServiceImplGuct* h, _GUID oTransfertID)
    {
    }
    
    internal static unsafe TNetworkConfig* GetNetworkConfig(TDeviceConfig* h)
    {
        // The network config is embedded at offset 800 of the device config.
        return (TNetworkConfig*)((byte*)h + 800u);
    }
    
    internal static unsafe void SetEncoding(TAudioCompressionConfig* h, byte nValue)
    {
        // Encoding is not stored here directly; it is handed to AssignEncoding.
        AssignEncoding(h, nValue);
    }
    
    /// <summary>
    /// The channel count (byte at offset 5) and the sample rate (int at offset 8) are stored before
    /// AssignBitrate runs, so it sees the new value.
    /// </summary>
    internal static unsafe void SetChannelCount(TAudioCompressionConfig* h, byte nValue)
    {
        *(byte*)((byte*)h + 5u) = nValue;
        AssignBitrate(h);
    }
    
    internal static unsafe void SetSampleRate(TAudioCompressionConfig* h, uint nValue)
    {
        *(int*)((byte*)h + 8u) = (int)nValue;
        AssignBitrate(h);
    }
    
    /// <summary>
    /// Writes the bitrate directly at offset 16; unlike the channel-count and sample-rate setters,
    /// no AssignBitrate call follows.
    /// </summary>
    internal static unsafe void SetBitrate(TAudioCompressionConfig* h, uint nBitrate)
    {
        *(int*)((byte*)h + 16u) = (int)nBitrate;
    }
    
    /// <summary>
    /// The pitch is the int at offset 4 of the attribute config.
    /// </summary>
    internal static unsafe void SetPitch(TAudioAttributConfig* h, uint uPicth)
    {
        *(int*)((byte*)h + 4u) = (int)uPicth;
    }
    
    internal static unsafe TAudioCompressionConfig* GetCompressionConfig(TAudioCodecConfig* h)
    {
        // The compression config sits at offset 936 and the attribute config at 980 of the codec
        // config.
        return (TAudioCompressionConfig*)((byte*)h + 936u);
    }
    
    internal static unsafe TAudioAttributConfig* GetAttributConfig(TAudioCodecConfig* h)
    {
        return (TAudioAttributConfig*)((byte*)h + 980u);
    }
    
    internal static unsafe TVideoResolution* Normalize(TVideoResolution* h)
    {
        // Runs CleanInconsistentData in place and returns the same pointer for chaining.
        CleanInconsistentData(h);
        return h;
    }
    
    internal static unsafe uint GetWidth(TVideoResolution* h)
    {
        // Width and height are ints at offsets 8 and 12; the flag below is the byte at 16, and any
        // non-zero value reads as true.
        return (uint)((*((int*)((byte*)h + 8u))));
    }
    
    internal static unsafe uint GetHeight(TVideoResolution* h)
    {
        return (uint)((*((int*)((byte*)h + 12u))));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetResolutionFlag(TVideoResolution* h)
    {
        return (*(byte*)((byte*)h + 16u) != 0);
    }
    
    internal static unsafe void SetResolution(TVideoCompressionConfig* h, TVideoResolution* rResolution)
    {
        // Copies five resolution fields in order into attribute ids 9000 through 9004: the ints at
        // offsets 0, 4, 8 and 12, then the byte at 16. The last one goes through the bool
        // overload, so any non-zero byte becomes true.
        _SetConfigAttribute((TXmlConfig*)h, 9000, (uint)((*((int*)rResolution))));
        _SetConfigAttribute((TXmlConfig*)h, 9001, (uint)((*((int*)((byte*)rResolution + 4u)))));
        _SetConfigAttribute((TXmlConfig*)h, 9002, (uint)((*((int*)((byte*)rResolution + 8u)))));
        _SetConfigAttribute((TXmlConfig*)h, 9003, (uint)((*((int*)((byte*)rResolution + 12u)))));
        _SetConfigAttribute((TXmlConfig*)h, 9004, *(byte*)((byte*)rResolution + 16u) != 0);
    }
    
    internal static unsafe byte GetStreamIndex(TVideoStreamEntityConfig* h)
    {
        // The stream index is a single byte at offset 1204.
        return *(byte*)((byte*)h + 1204u);
    }
    
    internal static unsafe void SetFirstAttribute(TVideoAttributConfig* h, int nValue)
    {
        // The five attribute setters target the XML config embedded 8 bytes into the attribute
        // config, using indexes 0 through 4 in order.
        _SetConfigAttribute((TXmlConfig*)((byte*)h + 8u), 0, nValue);
    }
    
    internal static unsafe void SetSecondAttribute(TVideoAttributConfig* h, int nValue)
    {
        _SetConfigAttribute((TXmlConfig*)((byte*)h + 8u), 1, nValue);
    }
    
    internal static unsafe void SetThirdAttribute(TVideoAttributConfig* h, int nValue)
    {
        _SetConfigAttribute((TXmlConfig*)((byte*)h + 8u), 2, nValue);
    }
    
    internal static unsafe void SetFourthAttribute(TVideoAttributConfig* h, int nValue)
    {
        _SetConfigAttribute((TXmlConfig*)((byte*)h + 8u), 3, nValue);
    }
    
    internal static unsafe void SetFifthAttribute(TVideoAttributConfig* h, int nValue)
    {
        _SetConfigAttribute((TXmlConfig*)((byte*)h + 8u), 4, nValue);
    }
    
    /// <summary>
    /// Only the low 8 bits of each size are kept; for example, a width of 300 is stored as 44.
    /// Height goes to offset 28, just before width at 29.
    /// </summary>
    internal static unsafe void SetMacroBlockSize(TMotionMap* h, uint nMacroBlockWidth, uint nMacroBlockHeight)
    {
        *(sbyte*)((byte*)h + 29u) = (sbyte)(nMacroBlockWidth);
        *(sbyte*)((byte*)h + 28u) = (sbyte)(nMacroBlockHeight);
    }
    
    internal static unsafe void SetZoneEnabled(TMotionZone* h, [MarshalAs(UnmanagedType.U1)] bool fEnabled)
    {
        // Zone attribute ids are 1 for enabled, 2 and 3 for the thresholds, 4 for the start event
        // and 5 for the stop event.
        _SetConfigAttribute((TXmlConfig*)h, 1, fEnabled);
    }
    
    internal static unsafe void SetThreshold(TMotionZone* h, int nThreshold)
    {
        _SetConfigAttribute((TXmlConfig*)h, 2, nThreshold);
    }
    
    internal static unsafe void SetSecondThreshold(TMotionZone* h, int nThreshold)
    {
        _SetConfigAttribute((TXmlConfig*)h, 3, nThreshold);
    }
    
    internal static unsafe void SetStartEvent(TMotionZone* h, uint nEvent)
    {
        // Events are cast to int, so a uint above int.MaxValue is stored as a negative value.
        _SetConfigAttribute((TXmlConfig*)h, 4, (int)nEvent);
    }
    
    internal static unsafe void SetStopEvent(TMotionZone* h, uint nEvent)
    {
        _SetConfigAttribute((TXmlConfig*)h, 5, (int)nEvent);
    }
    
    internal static unsafe void SetMask(TMotionZone* h, TMotionMap* rMask)
    {
        // The mask is copied into the motion map embedded at offset 88 via CopyMotionMap.
        CopyMotionMap((TMotionMap*)((byte*)h + 88u), rMask);
    }
    
    internal static unsafe TMotionZoneList* GetZones(TMotionDetectionConfig* h)
    {
        // Zones are embedded at offset 104 and coverage at 124 of the motion-detection config.
        return (TMotionZoneList*)((byte*)h + 104u);
    }
    
    internal static unsafe TCoverageConfig* GetCoverage(TMotionDetectionConfig* h)
    {
        return (TCoverageConfig*)((byte*)h + 124u);
    }
    
    internal static unsafe void SetHardwareDetection(TMotionDetectionConfig* h, [MarshalAs(UnmanagedType.U1)] bool fIsHardwareDetection)
    {
        // Motion-detection attribute ids are 1 for the motion value (uint), 4 for hardware
        // detection (bool) and 12 for camera-app detection (enum as int).
        _SetConfigAttribute((TXmlConfig*)h, 4, fIsHardwareDetection);
    }
    
    internal static unsafe void SetCameraAppDetection(TMotionDetectionConfig* h, eCameraApplicationHardwareDetection eCameraAppDetection)
    {
        _SetConfigAttribute((TXmlConfig*)h, 12, (int)eCameraAppDetection);
    }
    
    internal static unsafe void SetMotionValue(TMotionDetectionConfig* h, uint n)
    {
        _SetConfigAttribute((TXmlConfig*)h, 1, n);
    }
    
    internal static unsafe TMotionDetectionAnalyticsConfig* GetAnalyticsConfig(TMotionDetectionConfig* h)
    {
        // The analytics config is embedded at offset 688; SetAnalyticsConfig assigns into the same
        // offset through AssignAnalyticsConfig.
        return (TMotionDetectionAnalyticsConfig*)((byte*)h + 688u);
    }
    
    internal static unsafe void SetAnalyticsConfig(TMotionDetectionConfig* h, TMotionDetectionAnalyticsConfig* rApplicationAnalyticsConfig)
    {
        AssignAnalyticsConfig((TMotionDetectionAnalyticsConfig*)((byte*)h + 688u), rApplicationAnalyticsConfig);
    }
    
    internal static unsafe TVideoAttributConfigList* GetVideoAttributes(THardVideoEncoderConfig* h)
    {
        // The video attribute list is embedded at offset 1220 of the hardware encoder config.
        return (TVideoAttributConfigList*)((byte*)h + 1220u);
    }
    
    internal static unsafe void CleanAttributeList(TMotionDetectionAnalyticsConfig* h)
    {
        // Forwards to the TXmlConfig overload by reinterpreting the pointer, so the analytics
        // config must begin with its TXmlConfig part.
        CleanAttributeList((TXmlConfig*)h);
    }
    
    internal static unsafe TMotionDetectionConfig** GetMotionConfigValue(global::std.MotionConfigConstIterator* h)
    {
        // Motion-config nodes keep their value at node + 8, as network-config nodes do.
        return (TMotionDetectionConfig**)(*(int*)h + 8);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MotionIteratorNotEquals(global::std.MotionConfigIterator* h, global::std.MotionConfigIterator* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }
    
    internal static unsafe TMotionDetectionConfig** GetMotionConfig(global::std.MotionConfigIterator* h)
    {
        return (TMotionDetectionConfig**)(*(int*)h + 8);
    }
    
    internal static unsafe global::std.MotionConfigConstIterator* GetMotionListBegin(global::std.MotionConfigListVal* h, global::std.MotionConfigConstIterator* n)
    {
        *(int*)n = *(int*)h;
        return n;
    }
    
    internal static unsafe global::std.MotionConfigIterator* InitMotionIterator(global::std.MotionConfigIterator* h, global::std.MotionConfigNode* node, global::std.MotionConfigContainer* container)
    {
        *(int*)h = (int)node;
        return h;
    }
    
    internal static unsafe global::std.MotionConfigConstIterator* InitMotionConstIterator(global::std.MotionConfigConstIterator* h, global::std.MotionConfigNode* node, global::std.MotionConfigContainer* container)
    {
        *(int*)h = (int)node;
        return h;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MotionIteratorEquals(global::std.MotionConfigIterator* h, global::std.MotionConfigIterator* _Right)
    {
        return *(int*)h == *(int*)_Right;
    }
    
    internal static unsafe global::std.MotionConfigUncheckedIterator* InitMotionUncheckedIterator(global::std.MotionConfigUncheckedIterator* h, global::std.MotionConfigNode* _Pnode, global::std.MotionConfigContainer* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }
    
    internal static unsafe global::std.MotionConfigContainer* ForwardMotionContainer(global::std.MotionConfigContainer* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void SetSecondValidFlag(TValidConfig* h, int fConfigValid)
    {
        // Same pattern as SetValidFlag but on bit 1 of the byte at offset 16. A non-zero
        // fConfigValid copies bit 0 of the int at offset 8 into bit 1; for example, int 1 and byte
        // 0x00 give 0x02. Zero clears bit 1 with the mask 253.
        if (fConfigValid != 0)
        {
            *(sbyte*)((byte*)h + 16u) = (sbyte)(((*((int*)((byte*)h + 8u)) << 1 ^ *(byte*)((byte*)h + 16u))) & 2 ^ *(byte*)((byte*)h + 16u));
        }
        else
        {
            *(sbyte*)((byte*)h + 16u) = (sbyte)((*(byte*)((byte*)h + 16u)) & 253);
        }
    }
    
    internal static unsafe TStringEx* GetEventString(TEventEntityConfig* h)
    {
        // The event string is embedded at offset 776.
        return (TStringEx*)((byte*)h + 776u);
    }
    
    /// <summary>
    /// Has the same body as SetSecondValidFlag.
    /// </summary>
    internal static unsafe void UpdateSecondValidFlag(TValidConfig* h, int fConfigValid)
    {
        if (fConfigValid != 0)
        {
            *(sbyte*)((byte*)h + 16u) = (sbyte)(((*((int*)((byte*)h + 8u)) << 1 ^ *(byte*)((byte*)h + 16u))) & 2 ^ *(byte*)((byte*)h + 16u));
        }
        else
        {
            *(sbyte*)((byte*)h + 16u) = (sbyte)((*(byte*)((byte*)h + 16u)) & 253);
        }
    }
    
    /// <summary>
    /// Unconditionally applies the set branch of the second-valid-flag update to the valid config
    /// at offset 112. That means the byte at 128 takes bit 0 of the int at 120 into bit 1. The
    /// network config is then copied into offset 860 via _Copy.
    /// </summary>
    internal static unsafe void SetUnitNetworkConfig(TUnitConfig* h, TUnitNetworkConfig* networkConfig)
    {
        *(sbyte*)((byte*)h + 112u + 16u) = (sbyte)(((*((int*)((byte*)h + 112u + 8u)) << 1 ^ *(byte*)((byte*)h + 112u + 16u))) & 2 ^ *(byte*)((byte*)h + 112u + 16u));
        _Copy((TUnitNetworkConfig*)((byte*)h + 860u), networkConfig);
    }
    
    /// <summary>
    /// The DHCP flag is a bool at offset 4; the prefix length is an int at offset 20.
    /// </summary>
    internal static unsafe void SetUseDhcp(TUnitNetworkConfig* h, [MarshalAs(UnmanagedType.U1)] bool bUseDHCP)
    {
        *(bool*)((byte*)h + 4u) = bUseDHCP;
    }
    
    internal static unsafe void SetPrefixLength(TUnitNetworkConfig* h, uint nPrefixLength)
    {
        *(int*)((byte*)h + 20u) = (int)nPrefixLength;
    }
    
    internal static unsafe void* @new(uint size, void* _Where, CrtScopeC.__clr_placement_new_t tag)
    {
        return _Where;
    }
    
    internal static unsafe void delete(void* pointer, void* place, CrtScopeC.__clr_placement_new_t tag)
    {
    }
    
    /// <summary>
    /// Values that are zero or negative as ints pass through unchanged. Positive codes keep their
    /// low 16 bits and are OR-ed with 0x80070000. Example: 5 → 0x80070005, which is negative as an
    /// int.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint hr;
        if ((int)x <= 0)
        {
            hr = x;
        }
        else
        {
            hr = x & 65535u | 2147942400u;
        }
        return (int)hr;
    }
    
    internal static unsafe void AtlRaiseException(uint dwExceptionCode, uint dwExceptionFlags)
    {
        // Raises the exception with an argument count of 0 and a null argument array.
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, 0);
    }
    
    internal static unsafe global::ATL.CAtlException* CAtlException(global::ATL.CAtlException* h, int hr)
    {
        *(int*)h = hr;
        return h;
    }
    
    internal static unsafe void CComCriticalSection(global::ATL.CComCriticalSection* h)
    {
    }
    
    /// <summary>
    /// Returns 0 when InitializeCriticalSectionEx succeeds with zero spin count and flags. On
    /// failure, GetLastError is converted exactly as HRESULT_FROM_WIN32 does it; for example, error
    /// 8 → 0x80070008.
    /// </summary>
    internal static unsafe int InitializeSectionNoSpinCount(global::ATL.CComCriticalSection* h)
    {
        uint errorHr;
        int hr = 0;
        if (InitializeCriticalSectionEx((global::_RTL_CRITICAL_SECTION*)h, 0u, 0u) == 0)
        {
            uint error = GetLastError();
            if ((int)error <= 0)
            {
                errorHr = error;
            }
            else
            {
                errorHr = error & 65535u | 2147942400u;
            }
            hr = (int)errorHr;
        }
        return hr;
    }
    
    internal static unsafe int Delete(global::ATL.CComCriticalSection* h)
    {
        // Deletes the critical section and always reports 0.
        DeleteCriticalSection((global::_RTL_CRITICAL_SECTION*)h);
        return 0;
    }
    
    internal static unsafe global::HINSTANCE__* GetResourceInstance(global::ATL.CAtlBaseModule* h)
    {
        // The resource instance handle is the word at offset 4 of the base module.
        return (global::HINSTANCE__*)*(int*)((byte*)h + 4u);
    }
    
    [SpecialName]
    internal static unsafe global::ATL.CComBSTR* __op_Assign(global::ATL.CComBSTR* h, global::ATL.CComBSTR* src)
    {
        // The source is copied before the target is released, so self-assignment keeps a valid
        // string. If the source is non-null but the copy is null, the error is thrown after h
        // already holds null.
        char* bstrSrc = Copy(src);
        Release(h);
        *(int*)h = (int)bstrSrc;
        if (*(int*)src != 0 && bstrSrc == null)
        {
            AtlThrowImpl(-2147024882);
        }
        return h;
    }
    
    internal static unsafe char* Copy(global::ATL.CComBSTR* h)
    {
        uint len = (uint)((*((int*)h)));
        // The string pointer is the object's first word. Null yields null; otherwise a new BSTR
        // with the same byte length is allocated from it.
        return len == 0u ? null : (len != 0u ? SysAllocStringByteLen(*(int*)h, SysStringByteLen(len)) : SysAllocStringByteLen(0, 0u));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(global::ATL.CComBSTR* h)
    {
        return *(int*)h == 0;
    }
    
    internal static unsafe void Release(global::ATL.CComBSTR* h)
    {
        // Frees the stored string without clearing the pointer; __op_Assign overwrites it
        // immediately afterwards.
        SysFreeString(*(int*)h);
    }
    
    [SpecialName]
    internal static unsafe global::ATL.CComVariant* __op_Assign(global::ATL.CComVariant* h, global::ATL.CComVariant* varSrc)
    {
        // VariantCopy overwrites h from varSrc. On a negative hr, the 16-bit type field is set to
        // 10 and hr is stored at offset 8 so the variant carries the failure code, then the error
        // is thrown.
        int hr = VariantCopy((global::tagVARIANT*)h, (global::tagVARIANT*)varSrc);
        if (hr < 0)
        {
            *(short*)h = 10;
            *(int*)((byte*)h + 8u) = hr;
            AtlThrowImpl(hr);
        }
        return h;
    }
    
    internal static unsafe int CopyFrom(global::ATL.CComVariant* h, global::tagVARIANT* pSrc)
    {
        // Unlike the operator and CopyFromOrThrow, this returns the HRESULT and never throws.
        return VariantCopy((global::tagVARIANT*)h, pSrc);
    }
    
    internal static unsafe void CopyFromOrThrow(global::ATL.CComVariant* h, global::tagVARIANT* pSrc)
    {
        int hr = VariantCopy((global::tagVARIANT*)h, pSrc);
        if (hr < 0)
        {
            *(short*)h = 10;
            *(int*)((byte*)h + 8u) = hr;
            AtlThrowImpl(hr);
        }
    }
    
    [SpecialName]
    internal static unsafe global::ATL.CHandle* __op_Assign(global::ATL.CHandle* pThis, global::ATL.CHandle* h)
    {
        // Moves ownership: the source handle is taken and the source is zeroed before any old
        // target handle is closed. Self-assignment does no harm, because the shared word is
        // zeroed, nothing is closed, and the handle is written back.
        void* handle = (void*)*(int*)h;
        *(int*)h = 0;
        if (*(int*)pThis != 0)
        {
            CloseHandle((void*)*(int*)pThis);
        }
        *(int*)pThis = (int)handle;
        return pThis;
    }
    
    /// <summary>
    /// Attach overwrites the stored handle without closing any handle already held.
    /// </summary>
    internal static unsafe void Attach(global::ATL.CHandle* h, void* h1)
    {
        *(int*)h = (int)h1;
    }
    
    internal static unsafe void* Detach(global::ATL.CHandle* h)
    {
        // Returns the handle and zeroes the field, so the caller now owns it.
        void* handle = (void*)*(int*)h;
        *(int*)h = 0;
        return handle;
    }
    
    internal static unsafe global::ATL.CAtlReleaseManagedClassFactories* GetReleaseManagedClassFactories(global::ATL.CAtlReleaseManagedClassFactories* h)
    {
        return h;
    }
    
    internal static unsafe void __AtlRegisterPreShutdownCleanup()
    {
        // Registers AtlPreShutdownCleanup through _atexit_m so it runs at exit.
        _atexit_m((delegate*<void>)(&AtlPreShutdownCleanup));
    }
    
    [SpecialName]
    internal static unsafe global::ATL.CRegKey* __op_Assign(global::ATL.CRegKey* h, global::ATL.CRegKey* key)
    {
        global::ATL.CAtlTransactionManager* transactionManager;
        // Moves three words from key into h: the key, the word at offset 4 and the transaction
        // manager. The source is zeroed before any key already in h is closed. As with CHandle,
        // self-assignment keeps the key, because the zeroed word skips RegCloseKey.
        uint holderUsageCount = (uint)((*((int*)((byte*)key + 4u))));
        transactionManager = (global::ATL.CAtlTransactionManager*)*(int*)((byte*)key + 8u);
        global::HKEY__* hKey = (global::HKEY__*)*(int*)key;
        *(int*)key = 0;
        *(int*)((byte*)key + 4u) = 0;
        *(int*)((byte*)key + 8u) = 0;
        if (*(int*)h != 0)
        {
            RegCloseKey((global::HKEY__*)*(int*)h);
        }
        *(int*)h = (int)hKey;
        *(int*)((byte*)h + 4u) = (int)holderUsageCount;
        *(int*)((byte*)h + 8u) = (int)transactionManager;
        return h;
    }
    
    internal static unsafe global::HKEY__* Detach(global::ATL.CRegKey* h)
    {
        // Returns the key and zeroes all three words; nothing is closed.
        global::HKEY__* hKey = (global::HKEY__*)*(int*)h;
        *(int*)h = 0;
        *(int*)((byte*)h + 4u) = 0;
        *(int*)((byte*)h + 8u) = 0;
        return hKey;
    }
    
    /// <summary>
    /// Sets the key and zeroes the other two words without closing any key already held.
    /// </summary>
    internal static unsafe void Attach(global::ATL.CRegKey* h, global::HKEY__* hKey)
    {
        *(int*)h = (int)hKey;
        *(int*)((byte*)h + 4u) = 0;
        *(int*)((byte*)h + 8u) = 0;
    }
    
    internal static unsafe int Init(global::ATL._ATL_WIN_MODULE70* pWinModule)
    {
        // A null module, or one whose first int is not 44, returns the same negative error code
        // and touches nothing. Otherwise the int at offset 28 is zeroed and the critical section
        // at offset 4 is initialised, and its result is returned.
        if (pWinModule == null)
        {
            return -2147024809;
        }
        if (*(int*)pWinModule != 44)
        {
            return -2147024809;
        }
        *(int*)((byte*)pWinModule + 28u) = 0;
        int hr = InitializeSectionNoSpinCount((global::ATL.CComCriticalSection*)((byte*)pWinModule + 4u));
        return hr;
    }
    
    internal static unsafe void Release(global::ATL.CComTypeInfoHolder.stringdispid* h)
    {
        SysFreeString(*(int*)h);
    }
    
    internal static unsafe void Release(global::std.exception_ptr* h)
    {
        __ExceptionPtrDestroy((void*)h);
    }
    
    [SpecialName]
    internal static unsafe global::std.exception_ptr* __op_Assign(global::std.exception_ptr* h, global::std.exception_ptr* _Rhs)
    {
        // Self-assignment is skipped; otherwise the held exception is released before the copy is
        // made.
        if (h != _Rhs)
        {
            Release(h);
            __ExceptionPtrCopy((void*)h, (void*)_Rhs);
        }
        return h;
    }
    
    internal static unsafe void _Adopt(global::std._Iterator_base12* h, global::std._Container_base12* _Parent)
    {
        // Copies the parent's first word, or stores 0 when there is no parent.
        if (_Parent != null)
        {
            *(int*)h = *(int*)_Parent;
        }
        else
        {
            *(int*)h = 0;
        }
    }
    
    internal static unsafe void DestroyHighTimePair(CHighTimePair* h)
    {
    }
    
    internal static unsafe void Clear(CHighTimePairList* h)
    {
        // Frees the list embedded at offset 4 of the pair list.
        _Free_list((global::std.HighTimePairListVal*)((byte*)h + 4u));
    }
    
    internal static unsafe int RegOpenKeyExW(TRegEditorImp* h, global::HKEY__* hKey, char* lpSubKey, uint ulOptions, uint samDesired, global::HKEY__** phkResult)
    {
        // The instance argument is ignored; the call goes to the free RegOpenKeyExW overload with
        // the same arguments and returns its status.
        return RegOpenKeyExW(hKey, lpSubKey, ulOptions, samDesired, phkResult);
    }
}
#pragma warning restore 626
#pragma warning restore 1591
