using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ExtensionWrapper;

internal partial class Module1 {
    internal static unsafe void dsg(std.ok** _Obj, std.ok** h) {
        *(int*)_Obj = *(int*)h;
    }

    internal static unsafe std.ok* dsh(std.ok** _Val, std.ok** _New_val) {
        int h = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.ok*)h;
    }

    internal static unsafe void dsi(std.np** _Obj, std.np** h) {
        *(int*)_Obj = *(int*)h;
    }

    internal static unsafe void dsk(std.ach* h) {
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 4) = (int)dyj(12u);
    }

    internal static unsafe std.ach* dsl(std.ach* h, std.xs* _Al_) {
        *(int*)h = (int)_Al_;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe std.ok* dsm(std.wk* h) {
        int n = *(int*)((nint)h + 4);
        *(int*)((nint)h + 4) = 0;
        return (std.ok*)n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dsn(std.jl* h, std.jl* _Right) {
        return (byte)((byte)(*(int*)h == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dso(std.jl* h, std.jl* _Right) {
        return (byte)(*(int*)h == *(int*)_Right ? 1 : 0) != 0;
    }

    internal static unsafe _GUID* dsq(std.jl* h) {
        return (_GUID*)(*(int*)h + 8);
    }

    internal static unsafe std.mi* dsr(std.mi* h) {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        dss(h);
        return h;
    }

    internal static unsafe std.np* dst(std.xs* h, uint _Count) {
        if (_Count > 357913941u) {
            dyu();
        }
        return (std.np*)dyj(_Count * 12u);
    }

    internal static unsafe void dsu(std.xs* A_0, TEncoderCommand** _Ptr, TEncoderCommand** h) {
        *(int*)_Ptr = *(int*)h;
    }

    internal static unsafe std.ok* dsv(std.ok** _Val, std.ok** _New_val) {
        int h = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.ok*)h;
    }

    internal static unsafe void dsw(std.ok** _Obj, std.ok** h) {
        *(int*)_Obj = *(int*)h;
    }

    internal static unsafe uint dsx(uint* _Val, uint* _New_val) {
        int h = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (uint)h;
    }

    internal static unsafe std.ok** dsy(std.ok** _Arg) {
        return _Arg;
    }

    internal static unsafe std.np** dsz(std.np** _Val) {
        return _Val;
    }

    internal static unsafe std.np** dta(std.np** _Arg) {
        return _Arg;
    }

    internal static unsafe std.ok* dtb(std.ok** _Val, void** _New_val) {
        int h = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.ok*)h;
    }

    internal static unsafe std.yw* dtc(std.yw* h, std._Zero_then_variadic_args_t A_0) {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe void dtd(std.np** _Obj, std.np** h) {
        *(int*)_Obj = *(int*)h;
    }

    internal static unsafe std.nq* dth(std.nq* h) {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe std.xs* dti(std.xs* h) {
        return h;
    }

    internal static unsafe std.ok** dtj(std.ok** _Arg) {
        return _Arg;
    }

    internal static unsafe std.np** dtk(std.np** _Arg) {
        return _Arg;
    }

    internal static unsafe void dtp(TXmlConfig* h, [MarshalAs(UnmanagedType.U1)] bool fDirty) {
        *(bool*)((nint)h + 61) = fDirty;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dtq(TXmlConfig* h) {
        return *(byte*)((nint)h + 61) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dtr(TXmlConfig* h) {
        return *(byte*)((nint)h + 60) != 0;
    }

    internal static uint dts(uint _Count) {
        if (_Count > 357913941u) {
            dyu();
        }
        return _Count * 12u;
    }

    [SpecialName]
    internal static unsafe std.zl* dtt(std.zl* h, std.zl* A_0) {
        return h;
    }

    internal static uint dtu(uint _Count) {
        if (_Count > 178956970u) {
            dyu();
        }
        return _Count * 24u;
    }

    internal static unsafe void delete(void* A_0, void* A_1, k.__clr_placement_new_t A_2) {
    }

    internal static unsafe void* @new(uint A_0, void* _Where, k.__clr_placement_new_t A_2) {
        return _Where;
    }

    internal static unsafe void dtw(TStringEx* strSource, [MarshalAs(UnmanagedType.U2)] char cTrim) {
        fpy(strSource, cTrim);
        fpz(strSource, cTrim);
    }

    internal static unsafe TStringEx* dtx(TEntityConfig* h) {
        return (TStringEx*)((nint)h + 8);
    }

    internal static unsafe TUnitLoginConfig* dtz(TUnitConfig* h) {
        return (TUnitLoginConfig*)((nint)h + 1152);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dua(TUnitLoginConfig* h) {
        return *(byte*)((nint)h + 56) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dub(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 4) >> 5 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool duc(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 7) >> 3 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dud(TUnitNetworkConfig* h) {
        return *(byte*)((nint)h + 4) != 0;
    }

    internal static unsafe uint due(TUnitNetworkConfig* h) {
        return (uint)(*(int*)((nint)h + 20));
    }

    internal static unsafe TStringEx* duf(TUnitNetworkConfig* h) {
        return (TStringEx*)((nint)h + 72);
    }

    internal static unsafe TStringEx* dug(TUnitNetworkConfig* h) {
        return (TStringEx*)((nint)h + 48);
    }

    internal static unsafe TUnitNetworkConfig* duh(TUnitConfig* h) {
        return (TUnitNetworkConfig*)((nint)h + 860);
    }

    internal static unsafe TStringEx* dui(TUnitNetworkConfig* h) {
        return (TStringEx*)((nint)h + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool duj(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 4) >> 2 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool duk(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 4) >> 1 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dul(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 4) >> 4 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dum(TUnitCaps* h) {
        return (byte)(*(byte*)((nint)h + 4) >> 3 & 1) != 0;
    }

    internal static unsafe TStringEx* dun(TUnitConfig* h) {
        return (TStringEx*)((nint)h + 1080);
    }

    internal static unsafe TUnitCaps* duo(TUnitConfig* h) {
        return (TUnitCaps*)((nint)h + 1288);
    }

    internal static unsafe eEntityType dup(TEntityConfig* h) {
        return (eEntityType)(*(int*)((nint)h + 32));
    }

    internal static unsafe std.zh* duq(std.zh* _Val) {
        return _Val;
    }

    internal static unsafe void dur(std.ajo* _Left, std.ajo* _Right) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dux(char* strSource) {
        int h;
        if (strSource != null && *(ushort*)strSource != 0) {
            h = 0;
        } else {
            h = 1;
        }
        return (byte)h != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool duy(TStringEx* strSource, char* szCompare) {
        int h = 1;
        if ((byte)(*(int*)((nint)strSource + 16) == 0 ? 1 : 0) == 0) {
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

    internal static unsafe char* duz(std.bi* h) {
        return (char*)(*(int*)h);
    }

    internal static unsafe uint dva(std.bi* h) {
        return (uint)(*(int*)((nint)h + 4));
    }

    internal static unsafe uint dvc(char* _First) {
        char* h = _First;
        if (*(short*)_First != 0) {
            do {
                h = (char*)((nint)h + 2);
            } while (*(short*)h != 0);
        }
        return (uint)(int)((nint)h - (nint)_First >> 1);
    }

    internal static unsafe std.bi* dvd(std.bi* h, char* _Ntcts) {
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

    internal static unsafe std.bi* dvd(std.bi* h, char* _Cts, uint _Count) {
        *(int*)h = (int)_Cts;
        *(int*)((nint)h + 4) = (int)_Count;
        return h;
    }

    internal static unsafe std.bi* dve(TStringEx* h, std.bi* n) {
        char* t;
        uint x = dvy(h);
        t = (char*)h;
        int isLarge;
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

    internal static unsafe CHighTime._HighTimeFormat* dvg(CHighTime._HighTimeFormat* h, CHighTime._HighTimeFormat* htf) {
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

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dvj(std.zh* h) {
        return (byte)(*(int*)((nint)h + 16) == 0 ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dvk(TStringEx* h) {
        return (byte)(*(int*)((nint)h + 16) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe void dvl(std.zh* h, uint _Newsize) {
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

    internal static unsafe char* dvm(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch) {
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

    internal static unsafe void dvq(std.zh* h, uint _Newsize, [MarshalAs(UnmanagedType.U2)] char _Ch) {
        uint n = (uint)(*(int*)((nint)h + 16));
        if (_Newsize <= n) {
            dvl(h, _Newsize);
        } else {
            dvp(h, _Newsize - n, _Ch);
        }
    }

    internal static unsafe uint dvr(std.zh* h) {
        return (uint)(*(int*)((nint)h + 16));
    }

    internal static unsafe uint dvs(TStringEx* h) {
        return (uint)(*(int*)((nint)h + 16));
    }

    internal static unsafe uint dvt(TStringEx* h) {
        return (uint)(*(int*)((nint)h + 16) << 1);
    }

    internal static unsafe char* dvu(std.zh* h) {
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

    internal static unsafe char* dvv(TStringEx* h) {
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

    internal static unsafe char* dvw(std.zh* h, uint _Off) {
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

    internal static unsafe void dvx(TStringEx* rDst, char* szSrc, uint nSrcLength) {
        if (szSrc != null && *(ushort*)szSrc != 0) {
            uint newLength;
            uint oldLength = dvy(rDst);
            newLength = nSrcLength + oldLength + 1u;
            char* terminatorBuffer, copyBuffer;
            uint currentSize;
            uint size = (uint)(*(int*)((nint)rDst + 16));
            if (size < newLength) {
                currentSize = size;
                if (newLength <= currentSize) {
                    dvl((std.zh*)rDst, newLength);
                } else {
                    dvp((std.zh*)rDst, newLength - currentSize, '\0');
                }
            }
            uint bytesAvailable = (uint)(*(int*)((nint)rDst + 16)) - oldLength << 1;
            copyBuffer = (char*)rDst;
            int isLargeCopy;
            if (8u > (uint)(*(int*)((nint)rDst + 20))) {
                isLargeCopy = 0;
            } else {
                isLargeCopy = 1;
            }
            if ((byte)isLargeCopy != 0) {
                copyBuffer = (char*)(*(int*)rDst);
            }
            dwa((void*)((int)(oldLength * 2u) + (nint)copyBuffer), bytesAvailable, (void*)szSrc, nSrcLength << 1);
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

    internal static unsafe uint dvy(TStringEx* h) {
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

    internal static unsafe char* fyr(TStringEx* h) {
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

    internal static unsafe void dvx(TStringEx* rDst, TStringEx* rSrc) {
        if ((byte)(*(int*)((nint)rSrc + 16) == 0 ? 1 : 0) == 0) {
            char* h;
            uint n = dvy(rSrc);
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
            dvx(rDst, h, n);
        }
    }

    internal static unsafe TStringEx* dvz(TStringEx* h, TStringEx* rOther) {
        dvx(h, rOther);
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dwb(TXmlConfigData* h, uint* rdwData) {
        bool n = (byte)(2 == *(int*)((nint)h + 16) ? 1 : 0) != 0;
        if (n) {
            *(int*)rdwData = *(int*)((nint)h + 8);
        }
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dwb(TXmlConfigData* h, double* rdData) {
        bool n = (byte)(6 == *(int*)((nint)h + 16) ? 1 : 0) != 0;
        if (n) {
            *rdData = *(double*)((nint)h + 8);
        }
        return n;
    }

    internal static unsafe std.ajo* dwd(std.ajo* h, std.ajo* _Al) {
        return h;
    }

    internal static unsafe std._Fake_proxy_ptr_impl* dwe(std._Fake_proxy_ptr_impl* h, std._Fake_allocator* A_0, std._Container_base0* A_1) {
        return h;
    }

    internal static unsafe void dwg(std._Fake_proxy_ptr_impl* h) {
    }

    internal static unsafe void dwj(TXmlConfig* h, [MarshalAs(UnmanagedType.U1)] bool fDirty) {
        *(bool*)((nint)h + 60) = fDirty;
    }

    internal static unsafe std.ajo* dwk(std.ajo* _Arg) {
        return _Arg;
    }

    internal static unsafe std.ajo* dwm(std.ajo* _Arg) {
        return _Arg;
    }

    internal static unsafe std.akr* dwn(std.akr* _Val) {
        return _Val;
    }

    internal static unsafe std.akr* dwo(std.akr* _Val) {
        return _Val;
    }

    internal static unsafe TStringEx* fyt(TStringEx* h, TStringEx* rvrOther) {
        fys((std.zh*)h, (std.zh*)rvrOther);
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dwb(TXmlConfigData* h, int* rnData) {
        bool n = (byte)(1 == *(int*)((nint)h + 16) ? 1 : 0) != 0;
        if (n) {
            *rnData = *(int*)((nint)h + 8);
        }
        return n;
    }

    internal static unsafe uint dws(TBitArray* h) {
        return (uint)(*(int*)((nint)h + 8));
    }

    internal static unsafe byte* dwt(TBitArray* h) {
        return (byte*)(*(int*)((nint)h + 4));
    }

    internal static unsafe uint dwu(TBitArray* h) {
        return (uint)(*(int*)((nint)h + 12));
    }

    internal static unsafe std.ajo* dwv(std.ajo* h) {
        return h;
    }

    internal static unsafe std.akr._Bxty* dww(std.akr._Bxty* h) {
        return h;
    }

    internal static unsafe void dwz(std._Container_base0* h, std._Fake_allocator* A_0) {
    }

    internal static unsafe void dxa(std.zh* h) {
        *(int*)((nint)h + 16) = 0;
        *(int*)((nint)h + 20) = 7;
        *(short*)h = 0;
    }

    internal static unsafe void dxb(std._Iterator_base0* h, void* A_0) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dwb(TXmlConfigData* h, bool* rfData) {
        bool n = (byte)(4 == *(int*)((nint)h + 16) ? 1 : 0) != 0;
        if (n) {
            *(byte*)rfData = *(byte*)((nint)h + 8);
        }
        return n;
    }

    internal static eConnectionType dxc(eConnectionType rhs) {
        return (eConnectionType)(uint)~(int)(uint)rhs;
    }

    internal static eConnectionType dxd(eConnectionType lhs, eConnectionType rhs) {
        return lhs & rhs;
    }

    internal static unsafe std.xv* fyo(std.za* h) {
        return (std.xv*)h;
    }

    internal static unsafe std.xv* fym(std.ms* h) {
        return (std.xv*)h;
    }

    internal static unsafe void dxe(std.xv* A_0, _GUID* _Ptr) {
    }

    internal static unsafe _GUID* dxf(_GUID* _Val) {
        return _Val;
    }

    internal static unsafe void dxg(std.xv* _Al, std.ok* _Ptr) {
        dxi((std.ok**)_Ptr);
        dxi((std.ok**)((nint)_Ptr + 4));
        ebe((void*)_Ptr, 24u);
    }

    internal static unsafe void dxi(std.ok** _Obj) {
    }

    internal static unsafe void dxj(std.xv* A_0, std.ok* _Ptr, uint _Count) {
        ebe((void*)_Ptr, _Count * 24u);
    }

    internal static unsafe void dxk(std.xv* _Al, std.ok* _Ptr) {
        dxi((std.ok**)_Ptr);
        dxi((std.ok**)((nint)_Ptr + 4));
        ebe((void*)_Ptr, 24u);
    }

    internal static unsafe void dxl(std.ms* h) {
        dxh((std.xv*)h, (std.ok*)(*(int*)h));
        std.ok* n = (std.ok*)(*(int*)h);
        dxi((std.ok**)n);
        dxi((std.ok**)((nint)n + 4));
        ebe((void*)n, 24u);
    }

    internal static unsafe void dxm(std.ms* h) {
        dxl(h);
    }

    internal static unsafe uint dxo(TSerializable* h) {
        return (uint)(*(int*)((nint)h + 4));
    }

    internal static unsafe char* dxr(std.zh* h) {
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

    internal static unsafe char* dxs(TStringEx* h) {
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

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dxt(TStringEx* h, TStringEx* rOther) {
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
        return dxt(h, n);
    }

    internal static unsafe std.zh* dxu(std.zh* _Val) {
        return _Val;
    }

    internal static unsafe void dxv(std.ajo* _Left, std.ajo* _Right) {
    }

    internal static unsafe char* dxw(std.akr* h) {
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
        return (char*)memmove((void*)_S1, (void*)_S2, _N << 1);
    }

    internal static unsafe char* dxx(char* _First1, char* _First2, uint _Count) {
        return (char*)memmove((void*)_First1, (void*)_First2, _Count << 1);
    }

    internal static unsafe uint dya(std.ajo* A_0) {
        return 2147483647u;
    }

    internal static unsafe std.ajo* dyb(std.akq* h) {
        return (std.ajo*)h;
    }

    internal static unsafe std.ajo* dyc(std.zh* h) {
        return (std.ajo*)h;
    }

    internal static unsafe uint* dyd(uint* _Left, uint* _Right) {
        uint* h;
        if ((uint)(*(int*)_Left) >= (uint)(*(int*)_Right)) {
            h = _Left;
        } else {
            h = _Right;
        }
        return h;
    }

    internal static unsafe uint* dye(uint* _Left, uint* _Right) {
        uint* h;
        if ((uint)(*(int*)_Right) >= (uint)(*(int*)_Left)) {
            h = _Left;
        } else {
            h = _Right;
        }
        return h;
    }

    internal static int dyf() {
        return int.MaxValue;
    }

    internal static unsafe uint dyg(std.zh* h) {
        return 2147483646u;
    }

    internal static unsafe void* dyh(uint _Bytes) {
        uint h, n;
        void* t;
        uint x = _Bytes + 35u;
        if (x <= _Bytes) {
            dyu();
        }
        h = (uint)@new(x);
        if (h != 0u) {
            n = h + 35u;
            t = (void*)(n & 4294967264u);
            *(int*)((nint)t - 4) = (int)h;
            return t;
        }
        _invalid_parameter_noinfo_noreturn();
        return null;
    }

    internal static unsafe void* dyi(uint _Bytes) {
        return @new(_Bytes);
    }

    internal static unsafe void* dyj(uint _Bytes) {
        if (_Bytes >= 4096u) {
            return dyh(_Bytes);
        }
        if (_Bytes != 0u) {
            return @new(_Bytes);
        }
        return null;
    }

    internal static uint dyv(uint _Count) {
        if (_Count > 2147483647u) {
            dyu();
        }
        return _Count << 1;
    }

    internal static unsafe char* dyw(std.ajo* h, uint _Count) {
        if (_Count > 2147483647u) {
            dyu();
        }
        return (char*)dyj(_Count << 1);
    }

    internal static unsafe void* @new(uint _Size, void* _Where) {
        return _Where;
    }

    internal static unsafe char** dyz(char** _Val) {
        return _Val;
    }

    internal static unsafe char** dza(char** _Arg) {
        return _Arg;
    }

    internal static unsafe void dzb(char** _Obj, char** h) {
        *(int*)_Obj = *(int*)h;
    }

    internal static unsafe char* dze(char* _Ptr) {
        return _Ptr;
    }

    internal static unsafe char* fyu(std.akr* h) {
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

    internal static unsafe void dzf(std.zh* h, std.zh* _Right, std.bv A_2) {
        dxv((std.ajo*)h, (std.ajo*)_Right);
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
        dzd(h, n, t);
    }

    internal static unsafe void dzg(std.alf* h, std.ale* _Ptr) {
        delete((void*)_Ptr, 4u);
    }

    internal static unsafe std.alf* dzh(std.alg* h) {
        return (std.alf*)h;
    }

    internal static unsafe void dzi(std.alh* h) {
        uint n = (uint)(*(int*)h);
        if (n != 0u) {
            delete((void*)n, 4u);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dzj(std.ali* h) {
        return (byte)(*(int*)((nint)h + 36) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe std.alj* dzk(std.ali* h) {
        return (std.alj*)(*(int*)((nint)h + 36));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dzl(std.ali* h) {
        return (byte)(*(int*)((nint)h + 36) == (nint)h ? 1 : 0) != 0;
    }

    internal static unsafe void dzm(std.ali* h, std.alj* _Ptr) {
        *(int*)((nint)h + 36) = (int)_Ptr;
    }

    internal static unsafe void dzo(std.ali* h) {
        dzn(h);
    }

    internal static unsafe void dzp(std.alk* h) {
        dzn((std.ali*)h);
    }

    internal static unsafe int dzq(TStringEx** _Source) {
        return *(int*)_Source;
    }

    internal static unsafe int* dzr(std.all* _Source) {
        return (int*)_Source;
    }

    internal static unsafe std.ale* dzt(std.alh* h) {
        return (std.ale*)(*(int*)h);
    }

    internal static unsafe void dzu(std.akr._Bxty* A_0) {
    }

    internal static unsafe void dzv(std.akr* A_0) {
    }

    internal static unsafe void dzw(std.akq* A_0) {
    }
}
