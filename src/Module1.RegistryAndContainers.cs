/*
 * Connects a registry-editor object to the Win32 registry API and supplies the low-level helpers
 * for several containers. These containers are laid out as raw 32-bit words: a vector of four-byte
 * CertificateUsage elements, a doubly linked list of twelve-byte nodes holding TFailOverApp
 * pointers, tree heads, ATL arrays, callable wrappers and narrow strings. Each container keeps its
 * pointers and counts at fixed byte offsets, so constructors zero those words first. Destroyers
 * free storage through DeallocateBytes, passing the same byte size that AllocateBytes was given.
 * Allocation helpers check the element count before multiplying and call _Xlength_error when the
 * byte size would not fit in 32 bits. Two console formatters build a line in a buffer owned by the
 * console object and return that shared buffer.
 */
using ExtensionWrapper;

internal partial class Module1
{
    /// <summary>
    /// None of the registry methods reads the editor object. Each returns the Win32 status code
    /// from the matching wide-character Reg function unchanged, and zero means success.
    /// </summary>
    internal static unsafe int RegistryCreateKey(TRegEditorImp* self, HKEY__* hKey, char* lpSubKey, uint Reserved, char* lpClass, uint dwOptions, uint samDesired, _SECURITY_ATTRIBUTES* lpSecurityAttributes, HKEY__** phkResult, uint* lpdwDisposition)
    {
        return RegCreateKeyExW(hKey, lpSubKey, Reserved, lpClass, dwOptions, samDesired, lpSecurityAttributes, phkResult, lpdwDisposition);
    }

    internal static unsafe int RegistryCloseKey(TRegEditorImp* self, HKEY__* hKey)
    {
        return RegCloseKey(hKey);
    }

    internal static unsafe int RegistryConnect(TRegEditorImp* self, char* lpMachineName, HKEY__* hKey, HKEY__** phkResult)
    {
        return RegConnectRegistryW(lpMachineName, hKey, phkResult);
    }

    /// <summary>
    /// lpcName is in-out: the caller passes the buffer size in characters and gets back the name
    /// length. A buffer sized from RegistryQueryInfoKey's longest-subkey count plus one for the
    /// terminator fits any subkey name.
    /// </summary>
    internal static unsafe int RegistryEnumKey(TRegEditorImp* self, HKEY__* hKey, uint dwIndex, char* lpName, uint* lpcName, uint* lpReserved, char* lpClass, uint* lpcClass, _FILETIME* lpftLastWriteTime)
    {
        return RegEnumKeyExW(hKey, dwIndex, lpName, lpcName, lpReserved, lpClass, lpcClass, lpftLastWriteTime);
    }

    internal static unsafe int RegistryQueryInfoKey(TRegEditorImp* self, HKEY__* hKey, char* lpClass, uint* lpcClass, uint* lpReserved, uint* lpcSubKeys, uint* lpcMaxSubKeyLen, uint* lpcMaxClassLen, uint* lpcValues, uint* lpcMaxValueNameLen, uint* lpcMaxValueLen, uint* lpcbSecurityDescriptor, _FILETIME* lpftLastWriteTime)
    {
        return RegQueryInfoKeyW(hKey, lpClass, lpcClass, lpReserved, lpcSubKeys, lpcMaxSubKeyLen, lpcMaxClassLen, lpcValues, lpcMaxValueNameLen, lpcMaxValueLen, lpcbSecurityDescriptor, lpftLastWriteTime);
    }

    internal static unsafe int RegistryEnumValue(TRegEditorImp* self, HKEY__* hKey, uint dwIndex, char* lpValueName, uint* lpcValueName, uint* lpReserved, uint* lpType, byte* lpData, uint* lpcbData)
    {
        return RegEnumValueW(hKey, dwIndex, lpValueName, lpcValueName, lpReserved, lpType, lpData, lpcbData);
    }

    /// <summary>
    /// lpcbData counts bytes, not characters. Passing a null lpData with a non-null lpcbData
    /// returns only the required size.
    /// </summary>
    internal static unsafe int RegistryQueryValue(TRegEditorImp* self, HKEY__* hKey, char* lpValueName, uint* lpReserved, uint* lpType, byte* lpData, uint* lpcbData)
    {
        return RegQueryValueExW(hKey, lpValueName, lpReserved, lpType, lpData, lpcbData);
    }

    internal static unsafe int RegistryDeleteValue(TRegEditorImp* self, HKEY__* hKey, char* lpValueName)
    {
        return RegDeleteValueW(hKey, lpValueName);
    }

    internal static unsafe int RegistryDeleteKey(TRegEditorImp* self, HKEY__* hKey, char* lpSubKey)
    {
        return RegDeleteKeyW(hKey, lpSubKey);
    }

    /// <summary>
    /// cbData is a byte count, and for string types it includes the terminating null: "ab" as wide
    /// text is 6 bytes.
    /// </summary>
    internal static unsafe int RegistrySetValue(TRegEditorImp* self, HKEY__* hKey, char* lpValueName, uint Reserved, uint dwType, byte* lpData, uint cbData)
    {
        return RegSetValueExW(hKey, lpValueName, Reserved, dwType, lpData, cbData);
    }

    internal static unsafe void ReleaseLoggerFactory(ILoggerFactory* self)
    {
    }

    /// <summary>
    /// Copies the leading byte, then assigns the vector four bytes in through CopyAssignVector, so
    /// that vector's storage goes through its own assignment rather than a raw copy. Bytes 1 to 3
    /// of the target keep their old values.
    /// </summary>
    internal static unsafe GenericGateway.Models.CertificateManagementCapabilities* AssignCertificateManagementCapabilities(GenericGateway.Models.CertificateManagementCapabilities* self, GenericGateway.Models.CertificateManagementCapabilities* other)
    {
        *(byte*)self = *(byte*)other;
        CopyAssignVector((std.axv*)((byte*)self + 4), (std.axv*)((byte*)other + 4));
        return self;
    }

    /// <summary>
    /// An iterator holds only a node pointer in its first word. Two iterators differ exactly when
    /// they point at different nodes; the owning list is never compared.
    /// </summary>
    internal static unsafe bool ListIteratorNotEquals(std.dv* self, std.dv* right)
    {
        return *(int*)self != *(int*)right;
    }

    /// <summary>
    /// The end iterator points at the list's head node, which is the word at offset 0 of the list.
    /// Both overloads write it into the caller-supplied result and return that same result.
    /// </summary>
    internal static unsafe std.axu* ListEnd(std.axt* self, std.axu* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.dv* ListEnd(std.axt* self, std.dv* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void DestroyVector(std.axv* self)
    {
        // All teardown happens in TidyVector, which also leaves the three pointer words zeroed.
        TidyVector(self);
    }

    /// <summary>
    /// The head pointer at offset 0 and the size at offset 4 are zeroed before BuyTreeHeadNode
    /// runs, so the tree holds defined values during that call. The head node it returns then
    /// replaces the zero.
    /// </summary>
    internal static unsafe std.axc* ConstructTree(std.axc* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)self = (int)BuyTreeHeadNode((std.bew*)self);
        return self;
    }

    internal static unsafe void DestroyFunction(std.ayz* self)
    {
        TidyFunction(self);
    }

    internal static unsafe void DestroyFunction(std.aza* self)
    {
        TidyFunction(self);
    }

    internal static unsafe void DestroyList(std.azy* self)
    {
        TidyList(self);
    }

    /// <summary>
    /// The list starts with its head and size words zeroed and gets its head node from
    /// AllocateListHead.
    /// </summary>
    internal static unsafe std.azy* ConstructList(std.azy* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        AllocateListHead(self);
        return self;
    }

    /// <summary>
    /// Elements are two-byte values reached from the data pointer at offset 0, and the count at
    /// offset 4 bounds the index. Example: with count 3, index 2 returns the data pointer plus 4
    /// bytes. Index 3 or -1 goes to AtlRaiseException instead, and the null return is reached only
    /// if that call comes back.
    /// </summary>
    internal static unsafe ushort* GetArrayElement(ATL.bda* self, int index)
    {
        if (index >= 0 && index < *(int*)((byte*)self + 4))
        {
            return (ushort*)(*(int*)self) + index;
        }
        AtlRaiseException(0xC000008Cu, 1u);
        return null;
    }

    /// <summary>
    /// Frees the data buffer only when one exists, but always zeroes the count at offset 4 and the
    /// word at offset 8. A second call therefore finds a null pointer and only rewrites zeros.
    /// </summary>
    internal static unsafe void RemoveAll(ATL.bda* self)
    {
        uint data = (uint)(*(int*)self);
        if (data != 0u)
        {
            free((void*)data);
            *(int*)self = 0;
        }
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal static unsafe int GetArraySize(ATL.bda* self)
    {
        return *(int*)((byte*)self + 4);
    }

    /// <summary>
    /// A new array has no buffer, count zero and third word zero, which is the same state RemoveAll
    /// leaves behind.
    /// </summary>
    internal static unsafe ATL.bda* ConstructArray(ATL.bda* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// The list argument is not stored. The iterator is just the node pointer, here and in the two
    /// overloads of the same shape.
    /// </summary>
    internal static unsafe std.axu* ConstructListIterator(std.axu* self, std.bdk* node, std.bdl* list)
    {
        *(int*)self = (int)node;
        return self;
    }

    internal static unsafe std.dv* ConstructListIterator(std.dv* self, std.bdk* node, std.bdl* list)
    {
        *(int*)self = (int)node;
        return self;
    }

    /// <summary>
    /// The guard's first word points at a vector. Zero means there is nothing to clean up;
    /// otherwise TidyVector frees that vector's storage.
    /// </summary>
    internal static unsafe void DestroyVectorGuard(std.bec* self)
    {
        uint target = (uint)(*(int*)self);
        if (target != 0u)
        {
            TidyVector((std.axv*)target);
        }
    }

    internal static unsafe bool ListIteratorEquals(std.dv* self, std.dv* right)
    {
        return *(int*)self == *(int*)right;
    }

    internal static unsafe std.bej* ConstructListIterator(std.bej* self, std.bdk* node, std.bdl* list)
    {
        *(int*)self = (int)node;
        return self;
    }

    internal static unsafe std.bek* GetAllocator(std.axv* self)
    {
        return (std.bek*)self;
    }

    internal static unsafe std.bek* GetConstAllocator(std.axv* self)
    {
        return (std.bek*)self;
    }

    /// <summary>
    /// The vector keeps first, last and end-of-storage pointers at offsets 0, 4 and 8. The size
    /// handed back is end minus first, rounded down to whole four-byte elements, which matches
    /// AllocateVector's request. Example: capacity 3 starting at 0x1000 has end 0x100C and frees 12
    /// bytes. Afterwards all three words are zero, so a second call does nothing.
    /// </summary>
    internal static unsafe void TidyVector(std.axv* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            DestroyRange((CertificateUsage*)first, (CertificateUsage*)(*(int*)((byte*)self + 4)), (std.bek*)self);
            // first is read again after DestroyRange, and the freed size is computed from that
            // fresh value.
            first = (uint)(*(int*)self);
            DeallocateBytes((void*)first, (uint)((int)((uint)(*(int*)((byte*)self + 8)) - first) >> 2 << 2));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// 1073741823 is the largest count whose four-byte total fits in 32 bits; one more would wrap 4
    /// × 1073741824 to zero. The new vector is empty with room for newCapacity elements: last
    /// equals first, and end is newCapacity × 4 bytes past first, e.g. 12 bytes for a capacity of
    /// 3.
    /// </summary>
    internal static unsafe void AllocateVector(std.axv* self, uint newCapacity)
    {
        if (newCapacity > 1073741823u)
        {
            _Xlength_error();
        }
        CertificateUsage* storage;
        uint size = newCapacity * 4u;
        storage = (CertificateUsage*)AllocateBytes(size);
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage;
        *(int*)((byte*)self + 8) = (int)size + (int)storage;
    }

    internal static unsafe std.bek* CopyAllocator(std.bek* self, std.bek* allocator)
    {
        return self;
    }

    internal static unsafe std.bev* GetTreeValues(std.ayg* self)
    {
        return (std.bev*)self;
    }

    internal static unsafe std.bew* GetAllocator(std.ayg* self)
    {
        return (std.bew*)self;
    }

    /// <summary>
    /// The argument is not read; construction matches the parameterless tree constructor.
    /// </summary>
    internal static unsafe std.ayg* ConstructTree(std.ayg* self, std.bex* argument)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)self = (int)BuyTreeHeadNode((std.bew*)self);
        return self;
    }

    internal static unsafe std.aiy* GetBase(std.aiz* self)
    {
        return (std.aiy*)self;
    }

    /// <summary>
    /// The callable wrappers keep their implementation pointer at offset 36, and zero there means
    /// empty. The aza overloads below use the same offset.
    /// </summary>
    internal static unsafe std.bfb* GetFunctionImpl(std.ayz* self)
    {
        return (std.bfb*)(*(int*)((byte*)self + 36));
    }

    internal static unsafe bool IsFunctionEmpty(std.ayz* self)
    {
        return *(int*)((byte*)self + 36) == 0;
    }

    internal static unsafe std.ayz* ConstructFunction(std.ayz* self)
    {
        *(int*)((byte*)self + 36) = 0;
        return self;
    }

    internal static unsafe std.bfc* GetFunctionImpl(std.aza* self)
    {
        return (std.bfc*)(*(int*)((byte*)self + 36));
    }

    internal static unsafe bool IsFunctionEmpty(std.aza* self)
    {
        return *(int*)((byte*)self + 36) == 0;
    }

    internal static unsafe std.aza* ConstructFunction(std.aza* self)
    {
        *(int*)((byte*)self + 36) = 0;
        return self;
    }

    internal static unsafe std.ama* GetAllocator(std.alv* self)
    {
        return (std.ama*)self;
    }

    /// <summary>
    /// Size at offset 16 becomes zero, capacity at offset 20 becomes 15, and the first byte becomes
    /// the terminator. GetStringPointer reads any capacity below 16 as inline text.
    /// </summary>
    internal static unsafe void InitializeEmptyString(std.alv* self)
    {
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 15;
        *(sbyte*)self = 0;
    }

    /// <summary>
    /// A capacity of 16 or more means the text lives in a separate buffer whose address is the
    /// first word; below 16 the characters sit inline from offset 0. Example: capacity 15 returns
    /// self, while capacity 31 returns the stored pointer.
    /// </summary>
    internal static unsafe sbyte* GetStringPointer(std.aly* self)
    {
        sbyte* text = (sbyte*)self;
        if (16u <= (uint)(*(int*)((byte*)self + 20)))
        {
            text = (sbyte*)(*(int*)self);
        }
        return text;
    }

    internal static unsafe std.ama* CopyAllocator(std.ama* self, std.ama* allocator)
    {
        return self;
    }

    internal static unsafe std.ber* ConstructEmptyPair(std.ber* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.bek* GetAllocator(std.bff* self)
    {
        return (std.bek*)self;
    }

    internal static unsafe std.bek* GetConstAllocator(std.bff* self)
    {
        return (std.bek*)self;
    }

    internal static unsafe void DestroyElements(std.axv* self, CertificateUsage* first, CertificateUsage* last)
    {
        DestroyRange(first, last, (std.bek*)self);
    }

    /// <summary>
    /// Uses the same 32-bit limit as AllocateVector, since count × 4 must fit.
    /// </summary>
    internal static unsafe CertificateUsage* Allocate(std.bek* self, uint count)
    {
        if (count > 1073741823u)
        {
            _Xlength_error();
        }
        return (CertificateUsage*)AllocateBytes(count << 2);
    }

    /// <summary>
    /// The byte size is count × 4, matching what Allocate requested for the same count.
    /// </summary>
    internal static unsafe void Deallocate(std.bek* self, CertificateUsage* ptr, uint count)
    {
        DeallocateBytes((void*)ptr, count << 2);
    }

    internal static unsafe std.bew* GetAllocator(std.bfk* self)
    {
        return (std.bew*)self;
    }

    internal static unsafe void AllocateTreeHead(std.ayg* self)
    {
        *(int*)self = (int)BuyTreeHeadNode((std.bew*)self);
    }

    /// <summary>
    /// Storing zero here makes IsFunctionEmpty report the wrapper as empty.
    /// </summary>
    internal static unsafe void SetFunctionImpl(std.ayz* self, std.bfb* ptr)
    {
        *(int*)((byte*)self + 36) = (int)ptr;
    }

    /// <summary>
    /// A wrapper is local when its implementation pointer points back at the wrapper itself, so the
    /// implementation sits in the wrapper's own storage rather than a separate block.
    /// </summary>
    internal static unsafe bool IsFunctionLocal(std.ayz* self)
    {
        return *(int*)((byte*)self + 36) == (int)self;
    }

    internal static unsafe void SetFunctionImpl(std.aza* self, std.bfc* ptr)
    {
        *(int*)((byte*)self + 36) = (int)ptr;
    }

    internal static unsafe bool IsFunctionLocal(std.aza* self)
    {
        return *(int*)((byte*)self + 36) == (int)self;
    }

    internal static unsafe std.bfn* GetAllocator(std.azy* self)
    {
        return (std.bfn*)self;
    }

    /// <summary>
    /// Entries are 144 bytes. 29826161 × 144 is 4294967184, still within 32 bits, while 29826162
    /// would need 4294967328.
    /// </summary>
    internal static unsafe std.bfo* Allocate(std.bfn* self, uint count)
    {
        if (count > 29826161u)
        {
            _Xlength_error();
        }
        return (std.bfo*)AllocateBytes(count * 144u);
    }

    internal static unsafe std.ama* GetAllocator(std.alz* self)
    {
        return (std.ama*)self;
    }

    internal static unsafe uint GetMaxSize(std.alv* self)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Uses one byte per character, so count is already the byte count.
    /// </summary>
    internal static unsafe sbyte* Allocate(std.ama* self, uint count)
    {
        return (sbyte*)AllocateBytes(count);
    }

    internal static unsafe std.bfn* GetAllocator(std.bfv* self)
    {
        return (std.bfn*)self;
    }

    internal static unsafe uint GetMaxSize(std.ama* allocator)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Returns self without reading the category name or writing to the object. Every
    /// ConstructFromName overload below behaves the same way.
    /// </summary>
    internal static unsafe ATL.bfw* ConstructFromName(ATL.bfw* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bfy* ConstructFromName(ATL.bfy* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bga* ConstructFromName(ATL.bga* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgc* ConstructFromName(ATL.bgc* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bge* ConstructFromName(ATL.bge* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgg* ConstructFromName(ATL.bgg* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgi* ConstructFromName(ATL.bgi* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgk* ConstructFromName(ATL.bgk* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgm* ConstructFromName(ATL.bgm* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgo* ConstructFromName(ATL.bgo* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgq* ConstructFromName(ATL.bgq* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgs* ConstructFromName(ATL.bgs* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgu* ConstructFromName(ATL.bgu* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgw* ConstructFromName(ATL.bgw* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bgy* ConstructFromName(ATL.bgy* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bha* ConstructFromName(ATL.bha* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bhc* ConstructFromName(ATL.bhc* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bhe* ConstructFromName(ATL.bhe* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bhg* ConstructFromName(ATL.bhg* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bhi* ConstructFromName(ATL.bhi* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bhk* ConstructFromName(ATL.bhk* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bhm* ConstructFromName(ATL.bhm* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.bho* ConstructFromName(ATL.bho* self, char* pszCategoryName)
    {
        return self;
    }

    /// <summary>
    /// Clears through RemoveAll, so destruction frees the buffer and zeroes all three fields.
    /// </summary>
    internal static unsafe void DestroyArray(ATL.bda* self)
    {
        RemoveAll(self);
    }

    internal static unsafe TFailOverApp* CloneFailOverApp(bjq* self, TFailOverApp* rObject)
    {
        TFailOverApp* copy = (TFailOverApp*)@new(224u);
        bool constructed = false;
        try
        {
            TFailOverApp* result = null;
            if (copy != null)
            {
                result = CopyFailOverApp(copy, rObject);
            }
            constructed = true;
            return result;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)copy, 224u);
            }
        }
    }

    internal static unsafe std.bdl* AddressOf(std.bdl* value)
    {
        return value;
    }

    /// <summary>
    /// Zeroes three words, the same empty state that TidyVector leaves in a vector.
    /// </summary>
    internal static unsafe std.bff* ConstructEmptyTriple(std.bff* self, std._One_then_variadic_args_t tag, std.bek* allocator)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Delegates to UninitializedMove, which moves elements by plain byte copy.
    /// </summary>
    internal static unsafe CertificateUsage* MoveElements(std.axv* self, CertificateUsage* first, CertificateUsage* last, CertificateUsage* dest)
    {
        return UninitializedMove(first, last, dest, (std.bek*)self);
    }

    internal static unsafe std.bfv* ConstructEmptyPair(std.bfv* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.ama* Forward(std.ama* argument)
    {
        return argument;
    }

    internal static unsafe std.bev* AddressOf(std.bev* value)
    {
        return value;
    }

    internal static unsafe std.bka* ConstructEmptyPair(std.bka* self, std._One_then_variadic_args_t tag, std.bex* value, std._Zero_then_variadic_args_t* rest)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void ConstructPointer(std.bfo** target, std.bfo** source)
    {
        *(int*)target = *(int*)source;
    }

    /// <summary>
    /// The entry's pointer words at offsets 0 and 4 go through DestroyPointer, which does no work.
    /// The whole 144-byte block then goes to DeallocateBytes.
    /// </summary>
    internal static unsafe void FreeNode(std.bfn* allocator, std.bfo* ptr)
    {
        DestroyPointer((std.bfo**)ptr);
        DestroyPointer((std.bfo**)((byte*)ptr + 4));
        DeallocateBytes((void*)ptr, 144u);
    }

    internal static unsafe void ConstructPointer(sbyte** target, sbyte** source)
    {
        *(int*)target = *(int*)source;
    }

    internal static unsafe sbyte* Unfancy(sbyte* ptr)
    {
        return ptr;
    }

    internal static unsafe void DestroyRange(CertificateUsage* first, CertificateUsage* last, std.bek* allocator)
    {
    }

    /// <summary>
    /// Applies the same limit check as the allocators but only computes the byte size: count 5
    /// gives 20.
    /// </summary>
    internal static uint GetElementBytes(uint count)
    {
        if (count > 1073741823u)
        {
            _Xlength_error();
        }
        return count << 2;
    }

    /// <summary>
    /// Count 3 gives 432 bytes; counts above 29826161 raise a length error instead.
    /// </summary>
    internal static uint GetEntryBytes(uint count)
    {
        if (count > 29826161u)
        {
            _Xlength_error();
        }
        return count * 144u;
    }

    internal static unsafe std.aly* AddressOf(std.aly* value)
    {
        return value;
    }

    internal static unsafe std.aly* Move(std.aly* value)
    {
        return value;
    }

    internal static uint GetCharBytes(uint count)
    {
        return count;
    }

    /// <summary>
    /// List nodes hold next at offset 0, previous at offset 4 and the TFailOverApp pointer at
    /// offset 8. The value's address is therefore the node pointer plus 8.
    /// </summary>
    internal static unsafe TFailOverApp** GetListValue(std.axu* self)
    {
        return (TFailOverApp**)(*(int*)self + 8);
    }

    internal static unsafe TFailOverApp** GetListValue(std.dv* self)
    {
        return (TFailOverApp**)(*(int*)self + 8);
    }

    /// <summary>
    /// The element count is kept in the word at offset 4, beside the head pointer.
    /// </summary>
    internal static unsafe uint GetListSize(std.axt* self)
    {
        return (uint)(*(int*)((byte*)self + 4));
    }

    internal static unsafe void DestroyList(std.axt* self)
    {
        TidyList(self);
    }

    internal static unsafe std.bfg* ConstructEmptyTriple(std.bfg* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Tree nodes are 44 bytes. 97612893 × 44 is 4294967292, the largest such product within 32
    /// bits.
    /// </summary>
    internal static unsafe std.bkd* Allocate(std.bew* self, uint count)
    {
        if (count > 97612893u)
        {
            _Xlength_error();
        }
        return (std.bkd*)AllocateBytes(count * 44u);
    }

    internal static unsafe std.bma* ConstructEmptyPair(std.bma* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// 144 bytes per entry, matching the entry allocator.
    /// </summary>
    internal static unsafe void Deallocate(std.bfn* allocator, std.bfo* ptr, uint count)
    {
        DeallocateBytes((void*)ptr, count * 144u);
    }

    internal static unsafe std.bfn* ConstructAllocator(std.bfn* self)
    {
        return self;
    }

    internal static unsafe void ReleaseProxy(std.bdl* self)
    {
    }

    internal static unsafe std.bne* GetAllocator(std.axt* self)
    {
        return (std.bne*)self;
    }

    /// <summary>
    /// FreeNonHeadNodes releases every node except the head, and then the 12-byte head block itself
    /// is freed.
    /// </summary>
    internal static unsafe void TidyList(std.axt* self)
    {
        FreeNonHeadNodes((std.bne*)self, (std.bdk*)(*(int*)self));
        std.bdk* head = (std.bdk*)(*(int*)self);
        DestroyPointer((std.bdk**)head);
        DestroyPointer((std.bdk**)((byte*)head + 4));
        DeallocateBytes((void*)head, 12u);
    }

    /// <summary>
    /// Erases the half-open range from first up to but not including last. The node before first is
    /// linked straight to last in both directions. The loop then follows next pointers from first,
    /// freeing each 12-byte node until it reaches last, and subtracts the number freed from the
    /// size at offset 4. Example: in A, B, C, D with first B and last D, it frees B and C, links A
    /// to D, lowers the size by 2 and returns D. An empty range returns last with nothing changed.
    /// </summary>
    internal static unsafe std.bdk* EraseListRange(std.axt* self, std.bdk* first, std.bdk* last)
    {
        if (first == last)
        {
            return last;
        }
        uint erased;
        std.bdk* next;
        std.bdk* previous = (std.bdk*)(*(int*)((byte*)first + 4));
        *(int*)previous = (int)last;
        *(int*)((byte*)last + 4) = (int)previous;
        erased = 0u;
        do
        {
            // next is read before the node is freed, because the freed block can no longer be
            // read.
            next = (std.bdk*)(*(int*)first);
            DestroyPointer((std.bdk**)first);
            DestroyPointer((std.bdk**)((byte*)first + 4));
            DeallocateBytes((void*)first, 12u);
            first = next;
            erased = erased + 1u;
        } while (next != last);
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) - (int)erased;
        return last;
    }

    internal static unsafe std.axu* MakeListIterator(std.axt* self, std.axu* result, std.bdk* where)
    {
        *(int*)result = (int)where;
        return result;
    }

    internal static unsafe std.aly._Bxty* ConstructStringBuffer(std.aly._Bxty* self)
    {
        return self;
    }

    internal static unsafe std.bne* GetAllocator(std.bnw* self)
    {
        return (std.bne*)self;
    }

    internal static unsafe void OrphanNode(std.bdl* self, std.bdk* ptr)
    {
    }

    internal static unsafe std.bfk* ConstructEmptyPair(std.bfk* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.bek* Forward(std.bek* argument)
    {
        return argument;
    }

    /// <summary>
    /// Returns the position just past the last moved element: three elements (12 bytes) copied to
    /// dest give dest plus 12.
    /// </summary>
    internal static unsafe CertificateUsage* UninitializedMove(CertificateUsage* first, CertificateUsage* last, CertificateUsage* dest, std.bek* allocator)
    {
        CopyMemoryRange(first, last, dest);
        return (CertificateUsage*)((((byte*)last - (byte*)first) >> 2) * 4 + (byte*)dest);
    }

    internal static unsafe CertificateUsage* Dereference(CertificateUsage** iterator)
    {
        return (CertificateUsage*)(*(int*)iterator);
    }

    /// <summary>
    /// Tree nodes are freed as 44-byte blocks, after DestroyPointer runs on the pointer words at
    /// offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe void FreeNode(std.bew* allocator, std.bkd* ptr)
    {
        DestroyPointer((std.bkd**)ptr);
        DestroyPointer((std.bkd**)((byte*)ptr + 4));
        DestroyPointer((std.bkd**)((byte*)ptr + 8));
        DeallocateBytes((void*)ptr, 44u);
    }

    internal static unsafe std.ama* Move(std.ama* argument)
    {
        return argument;
    }

    internal static unsafe std._Zero_then_variadic_args_t* Forward(std._Zero_then_variadic_args_t* argument)
    {
        return argument;
    }

    internal static unsafe std.bex* Forward(std.bex* argument)
    {
        return argument;
    }

    internal static unsafe std.bfo** AddressOf(std.bfo** value)
    {
        return value;
    }

    internal static unsafe std.bfo** Forward(std.bfo** argument)
    {
        return argument;
    }

    internal static unsafe void DestroyPointer(std.bfo** target)
    {
    }

    internal static unsafe sbyte** AddressOf(sbyte** value)
    {
        return value;
    }

    internal static unsafe sbyte** Forward(sbyte** argument)
    {
        return argument;
    }

    internal static unsafe void ConstructPointer(std.bkd** target, std.bkd** source)
    {
        *(int*)target = *(int*)source;
    }

    internal static unsafe CertificateUsage* Unfancy(CertificateUsage* ptr)
    {
        return ptr;
    }

    internal static unsafe void VerifyRange(std.dv* first, std.dv* last)
    {
    }

    internal static unsafe void FreeNode(std.bne* allocator, std.bdk* ptr)
    {
        DestroyPointer((std.bdk**)ptr);
        DestroyPointer((std.bdk**)((byte*)ptr + 4));
        DeallocateBytes((void*)ptr, 12u);
    }

    internal static unsafe std.bdl* Move(std.bdl* value)
    {
        return value;
    }

    internal static uint GetTreeNodeBytes(uint count)
    {
        if (count > 97612893u)
        {
            _Xlength_error();
        }
        return count * 44u;
    }

    internal static unsafe void ReleaseNode(std.bne* allocator, std.bdk* ptr)
    {
        DestroyPointer((std.bdk**)ptr);
        DestroyPointer((std.bdk**)((byte*)ptr + 4));
        DeallocateBytes((void*)ptr, 12u);
    }

    /// <summary>
    /// The guard holds a node pointer at offset 4. While that pointer is set, the guard frees the
    /// 12-byte node without touching its contents.
    /// </summary>
    internal static unsafe void DestroyNodeGuard(std.bpw* self)
    {
        uint node = (uint)(*(int*)((byte*)self + 4));
        if (node != 0u)
        {
            DeallocateBytes((void*)node, 12u);
        }
    }

    /// <summary>
    /// Matches the node allocator's limit: 357913941 is the largest count of 12-byte nodes within
    /// 32 bits.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.axt* self)
    {
        return 357913941u;
    }

    internal static unsafe void Deallocate(std.bne* allocator, std.bdk* ptr, uint count)
    {
        DeallocateBytes((void*)ptr, count * 12u);
    }

    internal static unsafe std.bev* ConstructEmptyPair(std.bev* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// 44 bytes per tree node, matching Allocate for the same count.
    /// </summary>
    internal static unsafe void Deallocate(std.bew* allocator, std.bkd* ptr, uint count)
    {
        DeallocateBytes((void*)ptr, count * 44u);
    }

    internal static unsafe std.bew* ConstructAllocator(std.bew* self)
    {
        return self;
    }

    internal static unsafe void DestroyNodeGuard(std.bra* self)
    {
        uint node = (uint)(*(int*)((byte*)self + 4));
        if (node != 0u)
        {
            DeallocateBytes((void*)node, 12u);
        }
    }

    internal static unsafe std.bne* GetConstAllocator(std.axt* self)
    {
        return (std.bne*)self;
    }

    internal static unsafe uint GetMaxSize(std.bne* allocator)
    {
        return 357913941u;
    }

    internal static unsafe std.bne* GetConstAllocator(std.bnw* self)
    {
        return (std.bne*)self;
    }

    internal static unsafe void FreeNodes(std.bne* self, std.bdk* ptr, uint count)
    {
        DeallocateBytes((void*)ptr, count * 12u);
    }

    /// <summary>
    /// memmove allows the source and destination to overlap. The result is dest plus the number of
    /// bytes copied.
    /// </summary>
    internal static unsafe CertificateUsage* CopyMemoryRange(CertificateUsage* first, CertificateUsage* last, CertificateUsage* dest)
    {
        uint byteCount = (uint)((byte*)last - (byte*)first);
        memmove((void*)dest, (void*)first, byteCount);
        return (CertificateUsage*)((byte*)dest + byteCount);
    }

    /// <summary>
    /// Stores the new pointer and returns the old one, so the caller receives the previous node.
    /// </summary>
    internal static unsafe std.bkd* Exchange(std.bkd** value, std.bkd** newValue)
    {
        int previous = *(int*)value;
        *(int*)value = *(int*)newValue;
        return (std.bkd*)previous;
    }

    internal static unsafe void DestroyPointer(std.bkd** target)
    {
    }

    internal static unsafe CHighTimePair* AddressOf(CHighTimePair* value)
    {
        return value;
    }

    internal static unsafe std.bkd** AddressOf(std.bkd** value)
    {
        return value;
    }

    internal static unsafe std.bkd** Forward(std.bkd** argument)
    {
        return argument;
    }

    internal static unsafe TFailOverApp** AddressOf(TFailOverApp** value)
    {
        return value;
    }

    internal static unsafe void DestroyPointer(std.bne* allocator, TFailOverApp** ptr)
    {
    }

    internal static unsafe TFailOverApp** Forward(TFailOverApp** argument)
    {
        return argument;
    }

    internal static unsafe void DestroyPointer(std.bdk** target)
    {
    }

    internal static unsafe void ConstructPointer(std.bdk** target, std.bdk** source)
    {
        *(int*)target = *(int*)source;
    }

    /// <summary>
    /// Fills the guard's node slot with a fresh 12-byte block, which DestroyNodeGuard frees unless
    /// the slot is cleared first.
    /// </summary>
    internal static unsafe void AllocateGuardNode(std.bra* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = (int)AllocateBytes(12u);
    }

    /// <summary>
    /// The guard keeps the allocator in its first word and starts with no node.
    /// </summary>
    internal static unsafe std.bra* ConstructNodeGuard(std.bra* self, std.bne* allocator)
    {
        *(int*)self = (int)allocator;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Builds the list the same way as the other list overload: zeroed words first, then
    /// AllocateListHead supplies the head node.
    /// </summary>
    internal static unsafe std.axt* ConstructList(std.axt* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        AllocateListHead(self);
        return self;
    }

    /// <summary>
    /// 357913941 × 12 is 4294967292. Any larger count would overflow 32 bits, so it raises a length
    /// error instead.
    /// </summary>
    internal static unsafe std.bdk* Allocate(std.bne* self, uint count)
    {
        if (count > 357913941u)
        {
            _Xlength_error();
        }
        return (std.bdk*)AllocateBytes(count * 12u);
    }

    internal static unsafe std.bth* AddressOf(std.bth* value)
    {
        return value;
    }

    /// <summary>
    /// Copies only the stored TFailOverApp pointer word; the object it points to is not copied.
    /// </summary>
    internal static unsafe void ConstructPointer(std.bne* allocator, TFailOverApp** ptr, TFailOverApp** source)
    {
        *(int*)ptr = *(int*)source;
    }

    internal static unsafe std.bdk** AddressOf(std.bdk** value)
    {
        return value;
    }

    internal static unsafe std.bdk** Forward(std.bdk** argument)
    {
        return argument;
    }

    internal static unsafe std.bnw* ConstructEmptyPair(std.bnw* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void CopyPointer(std.bdk** target, std.bdk** source)
    {
        *(int*)target = *(int*)source;
    }

    internal static unsafe std.bdl* ConstructEmptyPair(std.bdl* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.bne* ConstructAllocator(std.bne* self)
    {
        return self;
    }

    internal static unsafe std.bdk** Move(std.bdk** argument)
    {
        return argument;
    }

    internal static unsafe ATL.cbv* InitializeNull(ATL.cbv* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe ATL.cbx* GetPointer(ATL.cbw* self)
    {
        return (ATL.cbx*)(*(int*)self);
    }

    /// <summary>
    /// Does no bounds check: position 3 reads the word 12 bytes past the address stored at offset
    /// 0.
    /// </summary>
    internal static unsafe TStringEx** GetVectorItem(std.mt* self, uint position)
    {
        return (TStringEx**)((int)(position * 4u) + *(int*)self);
    }

    internal static unsafe ATL.cbw* InitializeNull(ATL.cbw* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Clears the line buffer at offset 8 and fills it with time, thread and prefix text, in that
    /// order. If the format text is neither null nor empty, it is copied into the message buffer at
    /// offset 32 and appended. The returned pointer is the console's own buffer, so the next call
    /// to either overload overwrites it.
    /// </summary>
    internal static unsafe std.zh* FormatLine(TConsole* self, char* szFormat)
    {
        std.zh* line = (std.zh*)((byte*)self + 8);
        WideStringSetSize(line, 0u);
        std.zh* message;
        std.zh* third, second;
        std.zh* first = GetConsoleTime(self);
        WideStringAppend(line, first);
        second = GetConsoleThread(self);
        WideStringAppend(line, second);
        third = GetConsolePrefix(self);
        WideStringAppend(line, third);
        if (!IsNullOrEmpty(szFormat))
        {
            message = (std.zh*)((byte*)self + 32);
            WideStringAssign(message, szFormat);
            WideStringAppend(line, message);
        }
        return line;
    }

    /// <summary>
    /// Works like the single-argument overload, except the message at offset 32 is built by
    /// FormatWideString from the argument list instead of being copied.
    /// </summary>
    internal static unsafe std.zh* FormatLine(TConsole* self, char* szFormat, char** arguments)
    {
        WideStringSetSize((std.zh*)((byte*)self + 8), 0u);
        std.zh* message;
        std.zh* third, second;
        std.zh* first = GetConsoleTime(self);
        WideStringAppend((std.zh*)((byte*)self + 8), first);
        second = GetConsoleThread(self);
        WideStringAppend((std.zh*)((byte*)self + 8), second);
        third = GetConsolePrefix(self);
        WideStringAppend((std.zh*)((byte*)self + 8), third);
        if (!IsNullOrEmpty(szFormat))
        {
            message = (std.zh*)((byte*)self + 32);
            FormatWideString(message, szFormat, arguments);
            WideStringAppend((std.zh*)((byte*)self + 8), message);
        }
        return (std.zh*)((byte*)self + 8);
    }
}
