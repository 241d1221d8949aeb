/*
 * Helpers for a 32-bit native memory layout: every pointer is read and written as a 4-byte int,
 * and objects are reached through fixed byte offsets. Most of the code serves a wide-character
 * string whose size sits at offset 16 and capacity at offset 20. When the capacity is below 8 the
 * characters live inline at offset 0; otherwise offset 0 holds a pointer to a heap buffer, and
 * each accessor repeats that test before touching text. Around it are length-checked byte
 * allocators with a 32-byte-aligned path for large requests, list and GUID-node helpers that build
 * and free fixed-size nodes, typed readers of config records at fixed offsets, and tagged-value
 * getters. Many methods simply return their argument or do nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ExtensionWrapper;

internal partial class Module1 {
    /// <summary>
    /// Copies the 4-byte pointer value stored in h into _Obj; both are treated as 32-bit slots.
    /// </summary>
    internal static unsafe void ConstructGuidNodePointer(std.ok** _Obj, std.ok** h) {
        *(int*)_Obj = *(int*)h;
    }

    /// <summary>
    /// Stores the new pointer and returns the previous one, so the caller receives whatever _Val
    /// held before.
    /// </summary>
    internal static unsafe std.ok* ExchangeGuidNode(std.ok** _Val, std.ok** _New_val) {
        int h = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.ok*)h;
    }

    internal static unsafe void ConstructListNodePointer(std.np** _Obj, std.np** h) {
        *(int*)_Obj = *(int*)h;
    }

    /// <summary>
    /// Writes 0 to offset 4 first, then stores a fresh 12-byte allocation there; 12 is below 4096,
    /// so AllocateBytes takes its plain path.
    /// </summary>
    internal static unsafe void AllocateListNodeHolder(std.ach* h) {
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 4) = (int)AllocateBytes(12u);
    }

    /// <summary>
    /// Stores the allocator pointer in the first word and clears the held pointer at offset 4, so a
    /// new holder starts holding nothing.
    /// </summary>
    internal static unsafe std.ach* InitListNodeHolder(std.ach* h, std.xs* _Al_) {
        *(int*)h = (int)_Al_;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    /// <summary>
    /// Hands back the pointer held at offset 4 and zeroes the slot, so the holder no longer refers
    /// to that node.
    /// </summary>
    internal static unsafe std.ok* ReleaseGuidNodeHolder(std.wk* h) {
        int n = *(int*)((nint)h + 4);
        *(int*)((nint)h + 4) = 0;
        return (std.ok*)n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GuidListIteratorNotEqual(std.jl* h, std.jl* _Right) {
        return *(int*)h != *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GuidListIteratorEqual(std.jl* h, std.jl* _Right) {
        return *(int*)h == *(int*)_Right;
    }

    /// <summary>
    /// The value lies 8 bytes into the node, after two 4-byte pointers at offsets 0 and 4; with a
    /// 16-byte GUID this makes up the 24-byte node size that FreeGuidNode releases.
    /// </summary>
    internal static unsafe _GUID* GuidListIteratorValue(std.jl* h) {
        return (_GUID*)(*(int*)h + 8);
    }

    /// <summary>
    /// Both words are zeroed before AllocateListHead runs, so that call starts from an empty
    /// object.
    /// </summary>
    internal static unsafe std.mi* ConstructPointerList(std.mi* h) {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        AllocateListHead(h);
        return h;
    }

    /// <summary>
    /// 357913941 is the largest count whose 12-byte total fits in 32 bits (357913941 × 12 =
    /// 4294967292); a larger count goes to _Xlength_error before the multiply can wrap.
    /// </summary>
    internal static unsafe std.np* AllocateListNodes(std.xs* h, uint _Count) {
        if (_Count > 357913941u) {
            _Xlength_error();
        }
        return (std.np*)AllocateBytes(_Count * 12u);
    }

    internal static unsafe void ConstructEncoderCommandPointer(std.xs* A_0, TEncoderCommand** _Ptr, TEncoderCommand** h) {
        *(int*)_Ptr = *(int*)h;
    }

    internal static unsafe std.ok* ExchangeGuidNodeAlt(std.ok** _Val, std.ok** _New_val) {
        int h = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.ok*)h;
    }

    internal static unsafe void ConstructGuidNodePointerAlt(std.ok** _Obj, std.ok** h) {
        *(int*)_Obj = *(int*)h;
    }

    internal static unsafe uint ExchangeUInt(uint* _Val, uint* _New_val) {
        int h = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (uint)h;
    }

    internal static unsafe std.ok** ForwardGuidNodePointer(std.ok** _Arg) {
        return _Arg;
    }

    internal static unsafe std.np** MoveListNodePointer(std.np** _Val) {
        return _Val;
    }

    internal static unsafe std.np** ForwardListNodePointer(std.np** _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Same exchange as ExchangeGuidNode, but the new value is read through a void** slot, so a
    /// node can be taken out while the slot is set to whatever that slot holds.
    /// </summary>
    internal static unsafe std.ok* ExchangeGuidNodeWithNull(std.ok** _Val, void** _New_val) {
        int h = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.ok*)h;
    }

    /// <summary>
    /// Zeroes both words of an 8-byte pair; A_0 is not read and only selects this overload.
    /// </summary>
    internal static unsafe std.yw* ConstructEmptyPair(std.yw* h, std._Zero_then_variadic_args_t A_0) {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe void ConstructListNodePointerAlt(std.np** _Obj, std.np** h) {
        *(int*)_Obj = *(int*)h;
    }

    internal static unsafe std.nq* InitializeNull(std.nq* h) {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe std.xs* GetListNodeAllocator(std.xs* h) {
        return h;
    }

    internal static unsafe std.ok** ForwardGuidNodePointerAlt(std.ok** _Arg) {
        return _Arg;
    }

    internal static unsafe std.np** ForwardListNodePointerAlt(std.np** _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Offset 61 holds a second flag beside the one at 60 that XmlConfigSetDirty and
    /// XmlConfigIsDirty use.
    /// </summary>
    internal static unsafe void XmlConfigSetSecondDirty(TXmlConfig* h, [MarshalAs(UnmanagedType.U1)] bool fDirty) {
        *(bool*)((nint)h + 61) = fDirty;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XmlConfigIsSecondDirty(TXmlConfig* h) {
        return *(byte*)((nint)h + 61) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XmlConfigIsDirty(TXmlConfig* h) {
        return *(byte*)((nint)h + 60) != 0;
    }

    /// <summary>
    /// Same 12-byte limit as AllocateListNodes, but only the byte count is returned and nothing is
    /// allocated.
    /// </summary>
    internal static uint GetListNodeBytes(uint _Count) {
        if (_Count > 357913941u) {
            _Xlength_error();
        }
        return _Count * 12u;
    }

    /// <summary>
    /// Returns h without reading or copying anything from A_0.
    /// </summary>
    [SpecialName]
    internal static unsafe std.zl* __op_Assign(std.zl* h, std.zl* A_0) {
        return h;
    }

    /// <summary>
    /// 178956970 × 24 = 4294967280, the largest such product under 2^32, so a larger count stops at
    /// _Xlength_error.
    /// </summary>
    internal static uint GetGuidNodeBytes(uint _Count) {
        if (_Count > 178956970u) {
            _Xlength_error();
        }
        return _Count * 24u;
    }

    internal static unsafe void delete(void* A_0, void* A_1, k.__clr_placement_new_t A_2) {
    }

    /// <summary>
    /// Placement form: returns _Where unchanged and allocates nothing; the size argument is
    /// ignored.
    /// </summary>
    internal static unsafe void* @new(uint A_0, void* _Where, k.__clr_placement_new_t A_2) {
        return _Where;
    }

    /// <summary>
    /// Left trimming runs first, then right, removing cTrim from both ends.
    /// </summary>
    internal static unsafe void Trim(TStringEx* strSource, [MarshalAs(UnmanagedType.U2)] char cTrim) {
        TrimLeft(strSource, cTrim);
        TrimRight(strSource, cTrim);
    }

    /// <summary>
    /// Returns the address of the string embedded at offset 8, not a copy, so writes through it
    /// change the config itself.
    /// </summary>
    internal static unsafe TStringEx* EntityConfigGetString(TEntityConfig* h) {
        return (TStringEx*)((nint)h + 8);
    }

    /// <summary>
    /// The login config is embedded at offset 1152 of the unit config; the network config (860),
    /// the string at 1080 and the caps (1288) sit at other fixed offsets in the same record.
    /// </summary>
    internal static unsafe TUnitLoginConfig* UnitConfigGetLoginConfig(TUnitConfig* h) {
        return (TUnitLoginConfig*)((nint)h + 1152);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UnitLoginConfigGetFlagAt56(TUnitLoginConfig* h) {
        return *(byte*)((nint)h + 56) != 0;
    }

    /// <summary>
    /// Capability flags are single bits. Byte 4 holds bit 1 (audio settings), bit 2 (video
    /// settings), bit 3 (audio), bit 4 (video) and bit 5 (custom reboot), and factory reset is bit
    /// 3 of byte 7. For example, byte 4 = 0x24 reports only custom reboot and configurable video.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UnitCapsHasCustomReboot(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 4) >> 5 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UnitCapsHasFactoryReset(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 7) >> 3 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetUseDhcp(TUnitNetworkConfig* h) {
        return *(byte*)((nint)h + 4) != 0;
    }

    /// <summary>
    /// Reads the 32-bit value at offset 20 as unsigned, so a negative stored int comes back as a
    /// large uint.
    /// </summary>
    internal static unsafe uint GetPrefixLength(TUnitNetworkConfig* h) {
        return (uint)(*(int*)((nint)h + 20));
    }

    internal static unsafe TStringEx* UnitNetworkConfigGetStringAt72(TUnitNetworkConfig* h) {
        return (TStringEx*)((nint)h + 72);
    }

    internal static unsafe TStringEx* UnitNetworkConfigGetStringAt48(TUnitNetworkConfig* h) {
        return (TStringEx*)((nint)h + 48);
    }

    internal static unsafe TUnitNetworkConfig* UnitConfigGetNetworkConfig(TUnitConfig* h) {
        return (TUnitNetworkConfig*)((nint)h + 860);
    }

    internal static unsafe TStringEx* UnitNetworkConfigGetStringAt24(TUnitNetworkConfig* h) {
        return (TStringEx*)((nint)h + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UnitCapsHasConfigurableVideoSettings(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 4) >> 2 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UnitCapsHasConfigurableAudioSettings(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 4) >> 1 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UnitCapsSupportsVideo(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 4) >> 4 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UnitCapsSupportsAudio(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 4) >> 3 & 1) != 0;
    }

    internal static unsafe TStringEx* UnitConfigGetStringAt1080(TUnitConfig* h) {
        return (TStringEx*)((nint)h + 1080);
    }

    internal static unsafe TUnitCaps* UnitConfigGetCaps(TUnitConfig* h) {
        return (TUnitCaps*)((nint)h + 1288);
    }

    /// <summary>
    /// The entity type is the int at offset 32; nothing checks its range, so any stored value comes
    /// back as an eEntityType.
    /// </summary>
    internal static unsafe eEntityType EntityConfigGetType(TEntityConfig* h) {
        return (eEntityType)(*(int*)((nint)h + 32));
    }

    internal static unsafe std.zh* MoveWideString(std.zh* _Val) {
        return _Val;
    }

    internal static unsafe void PropagateAllocatorOnMoveAlt(std.ajo* _Left, std.ajo* _Right) {
    }

    /// <summary>
    /// True when the pointer is null or the first character is 0; any non-empty text gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullOrEmptyAlt(char* strSource) {
        int h;
        if (strSource != null && *(ushort*)strSource != 0) {
            h = 0;
        } else {
            h = 1;
        }
        return (byte)h != 0;
    }

    /// <summary>
    /// Returns false only when both strings have text: strSource is judged by its stored size at
    /// offset 16, szCompare by the null and first-character check. A size of 0 yields true without
    /// looking at szCompare.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EitherIsEmpty(TStringEx* strSource, char* szCompare) {
        int h = 1;
        if (*(int*)((nint)strSource + 16) != 0) {
            int n;
            if (szCompare != null && *(ushort*)szCompare != 0) {
                n = 0;
            } else {
                n = 1;
            }
            if ((byte)n == 0) {
                h = 0;
            }
        }
        return (byte)h != 0;
    }

    /// <summary>
    /// A view is two words: the data pointer at offset 0 and the character count at offset 4.
    /// </summary>
    internal static unsafe char* StringViewData(std.bi* h) {
        return (char*)(*(int*)h);
    }

    internal static unsafe uint StringViewSize(std.bi* h) {
        return (uint)(*(int*)((nint)h + 4));
    }

    /// <summary>
    /// Scans 2-byte units until a zero and halves the byte distance; "ab" ends 4 bytes in, giving
    /// 2. An empty string returns 0 without advancing.
    /// </summary>
    internal static unsafe uint WideStringLength(char* _First) {
        char* h = _First;
        if (*(short*)_First != 0) {
            do {
                h = (char*)((nint)h + 2);
            } while (*(short*)h != 0);
        }
        return (uint)(int)((nint)h - (nint)_First >> 1);
    }

    /// <summary>
    /// Performs the same scan as WideStringLength inline and stores the pointer and count; _Ntcts
    /// is dereferenced, so it cannot be null.
    /// </summary>
    internal static unsafe std.bi* ConstructStringView(std.bi* h, char* _Ntcts) {
        *(int*)h = (int)_Ntcts;
        char* n = _Ntcts;
        if (*(short*)_Ntcts != 0) {
            do {
                n = (char*)((nint)n + 2);
            } while (*(short*)n != 0);
        }
        *(int*)((nint)h + 4) = (int)((nint)n - (nint)_Ntcts >> 1);
        return h;
    }

    /// <summary>
    /// No scan: the count is stored exactly as given.
    /// </summary>
    internal static unsafe std.bi* ConstructStringView(std.bi* h, char* _Cts, uint _Count) {
        *(int*)h = (int)_Cts;
        *(int*)((nint)h + 4) = (int)_Count;
        return h;
    }

    /// <summary>
    /// The count comes from StringExLength, which stops at the first zero character, not from the
    /// stored size at offset 16, so an embedded zero shortens the view.
    /// </summary>
    internal static unsafe std.bi* ToStringView(TStringEx* h, std.bi* n) {
        char* t;
        uint x = StringExLength(h);
        t = (char*)h;
        int isLarge;
        // A capacity at offset 20 below 8 means the characters sit inline at h; otherwise the
        // first word points to a heap buffer. Every buffer accessor below repeats this test.
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if ((byte)isLarge != 0) {
            t = (char*)(*(int*)h);
        }
        *(int*)n = (int)t;
        *(int*)((nint)n + 4) = (int)x;
        return n;
    }

    /// <summary>
    /// Copies eleven 4-byte words (44 bytes) one at a time; htf is left unchanged and h is returned
    /// for chaining.
    /// </summary>
    internal static unsafe CHighTime._HighTimeFormat* HighTimeFormatAssign(CHighTime._HighTimeFormat* h, CHighTime._HighTimeFormat* htf) {
        *(int*)h = *(int*)htf;
        *(int*)((nint)h + 4) = *(int*)((nint)htf + 4);
        *(int*)((nint)h + 8) = *(int*)((nint)htf + 8);
        *(int*)((nint)h + 12) = *(int*)((nint)htf + 12);
        *(int*)((nint)h + 16) = *(int*)((nint)htf + 16);
        *(int*)((nint)h + 20) = *(int*)((nint)htf + 20);
        *(int*)((nint)h + 24) = *(int*)((nint)htf + 24);
        *(int*)((nint)h + 28) = *(int*)((nint)htf + 28);
        *(int*)((nint)h + 32) = *(int*)((nint)htf + 32);
        *(int*)((nint)h + 36) = *(int*)((nint)htf + 36);
        *(int*)((nint)h + 40) = *(int*)((nint)htf + 40);
        return h;
    }

    /// <summary>
    /// Emptiness is judged by the stored size at offset 16, not by scanning the text.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideStringIsEmpty(std.zh* h) {
        return *(int*)((nint)h + 16) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringExIsEmpty(TStringEx* h) {
        return *(int*)((nint)h + 16) == 0;
    }

    /// <summary>
    /// Sets the size and writes a zero at the new end. Nothing here grows the buffer, so _Newsize
    /// must not exceed the capacity at offset 20. Shrinking from 5 to 2 writes the terminator at
    /// index 2.
    /// </summary>
    internal static unsafe void WideStringSetSize(std.zh* h, uint _Newsize) {
        char* n = (char*)h;
        int t;
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            n = (char*)(*(int*)h);
        }
        *(int*)((nint)h + 16) = (int)_Newsize;
        *(short*)((int)(_Newsize * 2u) + (nint)n) = 0;
    }

    /// <summary>
    /// Writes _C into _N consecutive characters and returns the start; when _N is 0 nothing is
    /// written.
    /// </summary>
    internal static unsafe char* wmemset(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N) {
        char* h = _S;
        if (0u < _N) {
            do {
                *h = _C;
                h = (char*)((nint)h + 2);
                _N = _N - 1u;
            } while (_N > 0u);
        }
        return _S;
    }

    /// <summary>
    /// Same fill as wmemset, with the count and character arguments in the other order.
    /// </summary>
    internal static unsafe char* FillWideChars(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch) {
        char* h;
        uint n = _Count;
        h = _First;
        if (0u < _Count) {
            do {
                *h = _Ch;
                h = (char*)((nint)h + 2);
                n = n - 1u;
            } while (n > 0u);
        }
        return _First;
    }

    /// <summary>
    /// A smaller or equal size only moves the terminator; a larger one appends (_Newsize - size)
    /// copies of _Ch, so going from 3 to 5 appends two.
    /// </summary>
    internal static unsafe void WideStringResize(std.zh* h, uint _Newsize, [MarshalAs(UnmanagedType.U2)] char _Ch) {
        uint n = (uint)(*(int*)((nint)h + 16));
        if (_Newsize <= n) {
            WideStringSetSize(h, _Newsize);
        } else {
            WideStringAppend(h, _Newsize - n, _Ch);
        }
    }

    internal static unsafe uint WideStringSize(std.zh* h) {
        return (uint)(*(int*)((nint)h + 16));
    }

    internal static unsafe uint StringExSize(TStringEx* h) {
        return (uint)(*(int*)((nint)h + 16));
    }

    /// <summary>
    /// The size in bytes is the character count shifted left by one, so 5 characters give 10.
    /// </summary>
    internal static unsafe uint StringExByteSize(TStringEx* h) {
        return (uint)(*(int*)((nint)h + 16) << 1);
    }

    internal static unsafe char* WideStringData(std.zh* h) {
        char* n = (char*)h;
        int t;
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            n = (char*)(*(int*)h);
        }
        return n;
    }

    internal static unsafe char* StringExCStr(TStringEx* h) {
        char* n = (char*)h;
        int t;
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            n = (char*)(*(int*)h);
        }
        return n;
    }

    /// <summary>
    /// _Off counts characters, so an offset of 3 points 6 bytes into the buffer; the offset is not
    /// checked against the size.
    /// </summary>
    internal static unsafe char* WideStringAt(std.zh* h, uint _Off) {
        char* n = (char*)h;
        int t;
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            n = (char*)(*(int*)h);
        }
        return (char*)((int)(_Off * 2u) + (nint)n);
    }

    /// <summary>
    /// Nothing happens for a null or empty szSrc, even when nSrcLength is non-zero.
    /// </summary>
    internal static unsafe void StringExAppend(TStringEx* rDst, char* szSrc, uint nSrcLength) {
        if (szSrc != null && *(ushort*)szSrc != 0) {
            uint newLength;
            // oldLength counts characters up to the first zero, while offset 16 holds the stored
            // size; newLength adds one slot for the terminator.
            uint oldLength = StringExLength(rDst);
            newLength = nSrcLength + oldLength + 1u;
            char* terminatorBuffer, copyBuffer;
            uint currentSize;
            uint size = (uint)(*(int*)((nint)rDst + 16));
            // Inside this branch currentSize equals size, which is below newLength, so growth goes
            // through WideStringAppend, padding with zero characters until the size reaches
            // newLength.
            if (size < newLength) {
                currentSize = size;
                if (newLength <= currentSize) {
                    WideStringSetSize((std.zh*)rDst, newLength);
                } else {
                    WideStringAppend((std.zh*)rDst, newLength - currentSize, '\0');
                }
            }
            // The space left after the old text, in bytes, serves as memcpy_s's destination limit.
            // Example: "ab" with size 2 plus "cd" (nSrcLength 2) gives newLength 5; the size grows
            // to 5, bytesAvailable is (5 - 2) × 2 = 6, 4 bytes are copied at index 2, and the zero
            // lands at index 4.
            uint bytesAvailable = (uint)(*(int*)((nint)rDst + 16)) - oldLength << 1;
            copyBuffer = (char*)rDst;
            int isLargeCopy;
            // The inline-or-heap test is repeated after any growth, rather than reusing a pointer
            // taken before it.
            if (8u > (uint)(*(int*)((nint)rDst + 20))) {
                isLargeCopy = 0;
            } else {
                isLargeCopy = 1;
            }
            if ((byte)isLargeCopy != 0) {
                copyBuffer = (char*)(*(int*)rDst);
            }
            memcpy_s((void*)((int)(oldLength * 2u) + (nint)copyBuffer), bytesAvailable, (void*)szSrc, nSrcLength << 1);
            terminatorBuffer = (char*)rDst;
            int isLargeTerminator;
            if (8u > (uint)(*(int*)((nint)rDst + 20))) {
                isLargeTerminator = 0;
            } else {
                isLargeTerminator = 1;
            }
            if ((byte)isLargeTerminator != 0) {
                terminatorBuffer = (char*)(*(int*)rDst);
            }
            *(short*)((int)(newLength * 2u) + (nint)terminatorBuffer - 2) = 0;
        }
    }

    /// <summary>
    /// Unlike StringExSize, this walks the characters to the first zero; for "abc" it stops 6 bytes
    /// in and returns 3.
    /// </summary>
    internal static unsafe uint StringExLength(TStringEx* h) {
        char* n;
        char* t = (char*)h;
        int x;
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            x = 0;
        } else {
            x = 1;
        }
        if ((byte)x != 0) {
            t = (char*)(*(int*)h);
        }
        n = t;
        if (*(short*)t != 0) {
            do {
                n = (char*)((nint)n + 2);
            } while (*(short*)n != 0);
        }
        return (uint)(int)((nint)n - (nint)t >> 1);
    }

    internal static unsafe char* StringExBuffer(TStringEx* h) {
        char* n = (char*)h;
        int t;
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            n = (char*)(*(int*)h);
        }
        return n;
    }

    internal static unsafe void StringExAppend(TStringEx* rDst, TStringEx* rSrc) {
        // Skips the append when rSrc's stored size is 0; otherwise passes rSrc's buffer and
        // scanned length to the pointer overload.
        if (*(int*)((nint)rSrc + 16) != 0) {
            char* h;
            uint n = StringExLength(rSrc);
            h = (char*)rSrc;
            int t;
            if (8u > (uint)(*(int*)((nint)rSrc + 20))) {
                t = 0;
            } else {
                t = 1;
            }
            if ((byte)t != 0) {
                h = (char*)(*(int*)rSrc);
            }
            StringExAppend(rDst, h, n);
        }
    }

    /// <summary>
    /// The += form: appends rOther and returns h for chaining.
    /// </summary>
    internal static unsafe TStringEx* StringExAddAssign(TStringEx* h, TStringEx* rOther) {
        StringExAppend(h, rOther);
        return h;
    }

    /// <summary>
    /// Each TryGetValue overload checks the type tag at offset 16 (1 int, 2 uint, 4 bool, 6 double)
    /// and copies from offset 8 only on a match. On a mismatch the output is left untouched and
    /// false is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XmlConfigDataTryGetValue(TXmlConfigData* h, uint* rdwData) {
        bool n = 2 == *(int*)((nint)h + 16);
        if (n) {
            *(int*)rdwData = *(int*)((nint)h + 8);
        }
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XmlConfigDataTryGetValue(TXmlConfigData* h, double* rdData) {
        bool n = 6 == *(int*)((nint)h + 16);
        if (n) {
            *rdData = *(double*)((nint)h + 8);
        }
        return n;
    }

    internal static unsafe std.ajo* CopyAllocator(std.ajo* h, std.ajo* _Al) {
        return h;
    }

    internal static unsafe std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* h, std._Fake_allocator* A_0, std._Container_base0* A_1) {
        return h;
    }

    internal static unsafe void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* h) {
    }

    /// <summary>
    /// Stores the flag at offset 60, which XmlConfigIsDirty reads back.
    /// </summary>
    internal static unsafe void XmlConfigSetDirty(TXmlConfig* h, [MarshalAs(UnmanagedType.U1)] bool fDirty) {
        *(bool*)((nint)h + 60) = fDirty;
    }

    internal static unsafe std.ajo* ForwardWideAllocator(std.ajo* _Arg) {
        return _Arg;
    }

    internal static unsafe std.ajo* ForwardWideAllocatorAlt(std.ajo* _Arg) {
        return _Arg;
    }

    internal static unsafe std.akr* MoveWideStringValue(std.akr* _Val) {
        return _Val;
    }

    internal static unsafe std.akr* MoveWideStringValueAlt(std.akr* _Val) {
        return _Val;
    }

    /// <summary>
    /// Delegates to WideStringMoveAssign with both pointers reinterpreted, so TStringEx is handled
    /// with the wide-string layout.
    /// </summary>
    internal static unsafe TStringEx* StringExMoveAssign(TStringEx* h, TStringEx* rvrOther) {
        WideStringMoveAssign((std.zh*)h, (std.zh*)rvrOther);
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XmlConfigDataTryGetValue(TXmlConfigData* h, int* rnData) {
        bool n = 1 == *(int*)((nint)h + 16);
        if (n) {
            *rnData = *(int*)((nint)h + 8);
        }
        return n;
    }

    /// <summary>
    /// The bit array keeps its data pointer at offset 4 and two 32-bit values at offsets 8 and 12.
    /// </summary>
    internal static unsafe uint BitArrayGetValueAt8(TBitArray* h) {
        return (uint)(*(int*)((nint)h + 8));
    }

    internal static unsafe byte* BitArrayGetData(TBitArray* h) {
        return (byte*)(*(int*)((nint)h + 4));
    }

    internal static unsafe uint BitArrayGetValueAt12(TBitArray* h) {
        return (uint)(*(int*)((nint)h + 12));
    }

    internal static unsafe std.ajo* GetWideAllocator(std.ajo* h) {
        return h;
    }

    internal static unsafe std.akr._Bxty* AddressOfBuffer(std.akr._Bxty* h) {
        return h;
    }

    internal static unsafe void AllocateProxy(std._Container_base0* h, std._Fake_allocator* A_0) {
    }

    /// <summary>
    /// Puts the string into its empty inline state: size 0, capacity 7 (below the 8 threshold, so
    /// accessors use the inline buffer) and a zero first character.
    /// </summary>
    internal static unsafe void WideStringTidyInit(std.zh* h) {
        *(int*)((nint)h + 16) = 0;
        *(int*)((nint)h + 20) = 7;
        *(short*)h = 0;
    }

    internal static unsafe void _Adopt(std._Iterator_base0* h, void* A_0) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XmlConfigDataTryGetValue(TXmlConfigData* h, bool* rfData) {
        bool n = 4 == *(int*)((nint)h + 16);
        if (n) {
            *(byte*)rfData = *(byte*)((nint)h + 8);
        }
        return n;
    }

    /// <summary>
    /// Flips all 32 bits. Used with ConnectionTypeAnd it clears flags: ConnectionTypeAnd(x,
    /// ConnectionTypeComplement(y)) removes y's bits from x.
    /// </summary>
    internal static eConnectionType ConnectionTypeComplement(eConnectionType rhs) {
        return (eConnectionType)(uint)~(int)(uint)rhs;
    }

    internal static eConnectionType ConnectionTypeAnd(eConnectionType lhs, eConnectionType rhs) {
        return lhs & rhs;
    }

    internal static unsafe std.xv* GetGuidListAllocator(std.za* h) {
        return (std.xv*)h;
    }

    internal static unsafe std.xv* GetGuidListAllocator(std.ms* h) {
        return (std.xv*)h;
    }

    internal static unsafe void DestroyGuid(std.xv* A_0, _GUID* _Ptr) {
    }

    internal static unsafe _GUID* AddressOfGuid(_GUID* _Val) {
        return _Val;
    }

    /// <summary>
    /// Runs the empty destroy on the two pointer fields at offsets 0 and 4, then frees the 24-byte
    /// node; FreeGuidNodeAlt does exactly the same.
    /// </summary>
    internal static unsafe void FreeGuidNode(std.xv* _Al, std.ok* _Ptr) {
        DestroyGuidNodePointer((std.ok**)_Ptr);
        DestroyGuidNodePointer((std.ok**)((nint)_Ptr + 4));
        DeallocateBytes((void*)_Ptr, 24u);
    }

    internal static unsafe void DestroyGuidNodePointer(std.ok** _Obj) {
    }

    /// <summary>
    /// Frees _Count contiguous 24-byte nodes as one block of _Count × 24 bytes; this multiply is
    /// not checked.
    /// </summary>
    internal static unsafe void DeallocateGuidNodes(std.xv* A_0, std.ok* _Ptr, uint _Count) {
        DeallocateBytes((void*)_Ptr, _Count * 24u);
    }

    internal static unsafe void FreeGuidNodeAlt(std.xv* _Al, std.ok* _Ptr) {
        DestroyGuidNodePointer((std.ok**)_Ptr);
        DestroyGuidNodePointer((std.ok**)((nint)_Ptr + 4));
        DeallocateBytes((void*)_Ptr, 24u);
    }

    /// <summary>
    /// The list's first word is its head node. FreeNonHeadNodes walks from the head, and the head
    /// itself is freed last, so it must stay valid until that call returns.
    /// </summary>
    internal static unsafe void TidyGuidList(std.ms* h) {
        FreeNonHeadNodes((std.xv*)h, (std.ok*)(*(int*)h));
        std.ok* n = (std.ok*)(*(int*)h);
        DestroyGuidNodePointer((std.ok**)n);
        DestroyGuidNodePointer((std.ok**)((nint)n + 4));
        DeallocateBytes((void*)n, 24u);
    }

    internal static unsafe void DestroyGuidList(std.ms* h) {
        TidyGuidList(h);
    }

    internal static unsafe uint SerializableGetValueAt4(TSerializable* h) {
        return (uint)(*(int*)((nint)h + 4));
    }

    internal static unsafe char* WideStringCStr(std.zh* h) {
        char* n = (char*)h;
        int t;
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            n = (char*)(*(int*)h);
        }
        return n;
    }

    internal static unsafe char* StringExData(TStringEx* h) {
        char* n = (char*)h;
        int t;
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            n = (char*)(*(int*)h);
        }
        return n;
    }

    /// <summary>
    /// Resolves rOther's inline-or-heap buffer and compares through the char* overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringExEquals(TStringEx* h, TStringEx* rOther) {
        char* n = (char*)rOther;
        int t;
        if (8u > (uint)(*(int*)((nint)rOther + 20))) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            n = (char*)(*(int*)rOther);
        }
        return StringExEquals(h, n);
    }

    internal static unsafe std.zh* MoveWideStringAlt(std.zh* _Val) {
        return _Val;
    }

    internal static unsafe void PropagateAllocatorOnMove(std.ajo* _Left, std.ajo* _Right) {
    }

    internal static unsafe char* WideStringValueData(std.akr* h) {
        char* n = (char*)h;
        int t;
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            n = (char*)(*(int*)h);
        }
        return n;
    }

    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N) {
        // _N counts characters, so the byte count is _N × 2; memmove permits overlapping source
        // and destination ranges.
        return (char*)memmove((void*)_S1, (void*)_S2, _N << 1);
    }

    internal static unsafe char* MoveWideChars(char* _First1, char* _First2, uint _Count) {
        return (char*)memmove((void*)_First1, (void*)_First2, _Count << 1);
    }

    internal static unsafe uint GetWideAllocatorMaxSize(std.ajo* A_0) {
        return 2147483647u;
    }

    internal static unsafe std.ajo* GetWideAllocatorFromValueAlt(std.akq* h) {
        return (std.ajo*)h;
    }

    internal static unsafe std.ajo* GetWideAllocatorFromStringAlt(std.zh* h) {
        return (std.ajo*)h;
    }

    /// <summary>
    /// Compares the pointed-to values as unsigned and returns one of the pointers; on a tie both
    /// Max and Min return _Left.
    /// </summary>
    internal static unsafe uint* Max(uint* _Left, uint* _Right) {
        uint* h;
        if ((uint)(*(int*)_Left) >= (uint)(*(int*)_Right)) {
            h = _Left;
        } else {
            h = _Right;
        }
        return h;
    }

    internal static unsafe uint* Min(uint* _Left, uint* _Right) {
        uint* h;
        if ((uint)(*(int*)_Right) >= (uint)(*(int*)_Left)) {
            h = _Left;
        } else {
            h = _Right;
        }
        return h;
    }

    internal static int IntMaxValue() {
        return int.MaxValue;
    }

    internal static unsafe uint WideStringMaxSize(std.zh* h) {
        return 2147483646u;
    }

    /// <summary>
    /// Adds 35 bytes: 31 for rounding up to a 32-byte boundary and 4 for storing the raw pointer
    /// just below the aligned address. If the addition wraps (x &lt;= _Bytes), _Xlength_error is
    /// called.
    /// </summary>
    internal static unsafe void* AllocateAlignedBytes(uint _Bytes) {
        uint h, n;
        void* t;
        uint x = _Bytes + 35u;
        if (x <= _Bytes) {
            _Xlength_error();
        }
        // Example: a raw block at 0x1004 gives 0x1027, which masked with 0xFFFFFFE0 becomes
        // 0x1020; 0x1004 is saved at 0x101C, still inside the block.
        h = (uint)@new(x);
        if (h != 0u) {
            n = h + 35u;
            t = (void*)(n & 4294967264u);
            *(int*)((nint)t - 4) = (int)h;
            return t;
        }
        // Reached only when @new returns 0.
        _invalid_parameter_noinfo_noreturn();
        return null;
    }

    internal static unsafe void* DefaultAllocateBytes(uint _Bytes) {
        return @new(_Bytes);
    }

    /// <summary>
    /// Requests of 4096 bytes or more take the 32-byte-aligned path with the raw pointer stored
    /// below the result; a request of 0 bytes returns null without allocating.
    /// </summary>
    internal static unsafe void* AllocateBytes(uint _Bytes) {
        if (_Bytes >= 4096u) {
            return AllocateAlignedBytes(_Bytes);
        }
        if (_Bytes != 0u) {
            return @new(_Bytes);
        }
        return null;
    }

    /// <summary>
    /// 2147483647 is the largest count whose doubled byte size still fits in 32 bits.
    /// </summary>
    internal static uint GetWideCharBytes(uint _Count) {
        if (_Count > 2147483647u) {
            _Xlength_error();
        }
        return _Count << 1;
    }

    internal static unsafe char* AllocateWideChars(std.ajo* h, uint _Count) {
        if (_Count > 2147483647u) {
            _Xlength_error();
        }
        return (char*)AllocateBytes(_Count << 1);
    }

    internal static unsafe void* @new(uint _Size, void* _Where) {
        return _Where;
    }

    internal static unsafe char** MoveCharPointer(char** _Val) {
        return _Val;
    }

    internal static unsafe char** ForwardCharPointer(char** _Arg) {
        return _Arg;
    }

    internal static unsafe void ConstructCharPointer(char** _Obj, char** h) {
        *(int*)_Obj = *(int*)h;
    }

    internal static unsafe char* Unfancy(char* _Ptr) {
        return _Ptr;
    }

    internal static unsafe char* WideStringValueCStr(std.akr* h) {
        char* n = (char*)h;
        int t;
        if (8u > (uint)(*(int*)((nint)h + 20))) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            n = (char*)(*(int*)h);
        }
        return n;
    }

    /// <summary>
    /// Reads the source's size at offset 16 and resolves its buffer, then WideStringAssign copies
    /// that many characters into h; the allocator propagation call has an empty body.
    /// </summary>
    internal static unsafe void WideStringCopyAssign(std.zh* h, std.zh* _Right, std.bv A_2) {
        PropagateAllocatorOnMove((std.ajo*)h, (std.ajo*)_Right);
        char* n;
        uint t = (uint)(*(int*)((nint)_Right + 16));
        n = (char*)_Right;
        int x;
        if (8u > (uint)(*(int*)((nint)_Right + 20))) {
            x = 0;
        } else {
            x = 1;
        }
        if ((byte)x != 0) {
            n = (char*)(*(int*)_Right);
        }
        WideStringAssign(h, n, t);
    }

    internal static unsafe void DeallocateFunctionImpl(std.alf* h, std.ale* _Ptr) {
        delete((void*)_Ptr, 4u);
    }

    internal static unsafe std.alf* GetFunctionAllocator(std.alg* h) {
        return (std.alf*)h;
    }

    /// <summary>
    /// Deletes the held pointer, with a 4-byte size, only when it is non-zero.
    /// </summary>
    internal static unsafe void DestroyFunctionHolder(std.alh* h) {
        uint n = (uint)(*(int*)h);
        if (n != 0u) {
            delete((void*)n, 4u);
        }
    }

    /// <summary>
    /// Offset 36 holds the implementation pointer, and zero there means the object is empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FunctionIsEmpty(std.ali* h) {
        return *(int*)((nint)h + 36) == 0;
    }

    internal static unsafe std.alj* FunctionGetImpl(std.ali* h) {
        return (std.alj*)(*(int*)((nint)h + 36));
    }

    /// <summary>
    /// Local means that pointer equals the object's own address, so the implementation is stored
    /// inside the object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FunctionIsLocal(std.ali* h) {
        return *(int*)((nint)h + 36) == (nint)h;
    }

    internal static unsafe void FunctionSetImpl(std.ali* h, std.alj* _Ptr) {
        *(int*)((nint)h + 36) = (int)_Ptr;
    }

    internal static unsafe void DestroyFunction(std.ali* h) {
        TidyFunction(h);
    }

    internal static unsafe void DestroyFunctionWrapper(std.alk* h) {
        TidyFunction((std.ali*)h);
    }

    /// <summary>
    /// A plain 32-bit read of the pointer slot.
    /// </summary>
    internal static unsafe int AtomicLoadPointer(TStringEx** _Source) {
        return *(int*)_Source;
    }

    internal static unsafe int* AtomicAddressOf(std.all* _Source) {
        return (int*)_Source;
    }

    internal static unsafe std.ale* GetFunctionHolderPointer(std.alh* h) {
        return (std.ale*)(*(int*)h);
    }

    internal static unsafe void DestroyWideBuffer(std.akr._Bxty* A_0) {
    }

    internal static unsafe void DestroyWideStringValue(std.akr* A_0) {
    }

    internal static unsafe void DestroyWideStringPair(std.akq* A_0) {
    }
}
