/*
 * Gives typed access to the raw memory of native objects through fixed offsets. These objects are
 * string, list and function containers, configuration and command records, RTP packet views and
 * node holders. Most helpers read or write one word at a constant offset from self, so the offsets
 * assume 4-byte pointers and the exact native layout. Containers free storage through
 * DeallocateBytes or delete, with byte counts taken from capacity or node size. Move helpers zero
 * their source so that a later release of the source finds nothing to free. Config type queries
 * chain from the most derived type to the base, each checking its own type ids first.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using ATL;
using ExtensionWrapper;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces;
using Lantedor.UnitCertificationTool.Utils;
using Lantedor.VideoSurveillance.Archiver.Common;
using IGuid;
using m;
using m.base_g;
using m.config;
using RTSPClientWrapper;
using std;

internal partial class Module1
{
	/// <summary>
	/// The word at offset 20 holds the capacity. A capacity of 8 or more wide chars means the text
	/// lives in a heap buffer whose pointer sits at offset 0. Smaller strings keep their chars
	/// inline in the 16 bytes before the size field at offset 16.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideStringIsLarge(std.akr* self)
	{
		return (uint)(*(int*)((nint)self + 20)) >= 8;
	}

	/// <summary>
	/// Returns self reinterpreted, because the allocator has no state and shares the object's
	/// address; the other Get...Allocator helpers below do the same.
	/// </summary>
	internal unsafe static std.ajo* GetWideAllocatorFromValue(std.akq* self)
	{
		return (std.ajo*)self;
	}

	internal unsafe static std.ajo* GetWideAllocatorFromString(std.zh* self)
	{
		return (std.ajo*)self;
	}

	/// <summary>
	/// Has no body: a raw pointer needs no destruction, and the buffer itself is released
	/// separately by DeallocateBytes.
	/// </summary>
	internal unsafe static void DestroyWidePointer(char** _Obj)
	{
	}

	/// <summary>
	/// Converts a count of wide chars to bytes at 2 bytes each, so 10 chars free 20 bytes.
	/// </summary>
	internal unsafe static void DeallocateWideChars(std.ajo* self, char* _Ptr, uint _Count)
	{
		DeallocateBytes((void*)_Ptr, (_Count << 1));
	}

	internal unsafe static void AssignWideChar(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	/// <summary>
	/// Releases the heap buffer if the string uses one, then resets the string to the empty inline
	/// state: size 0, capacity 7 and a terminator at offset 0.
	/// </summary>
	internal unsafe static void TidyWideString(std.zh* self)
	{
		if ((uint)(*(int*)((nint)self + 20)) >= 8)
		{
			// The pointer is read before the reset because the terminator written at offset 0
			// below shares storage with it.
			int buffer = *(int*)self;
			DestroyWidePointer((char**)self);
			// Frees the capacity plus one terminator at 2 bytes per char, so capacity 15 gives
			// 15*2+2 = 32 bytes.
			DeallocateBytes((void*)buffer, (uint)((*(int*)((nint)self + 20) * 2) + 2));
		}
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 7;
		*(short*)self = 0;
	}

	/// <summary>
	/// Frees a 4-byte proxy through delete with its size; the allocator argument is not used.
	/// </summary>
	internal unsafe static void DeallocateProxy(std.alp* self, std.alo* _Ptr)
	{
		delete((void*)_Ptr, 4u);
	}

	internal unsafe static std.alp* GetProxyAllocator(std.alq* self)
	{
		return (std.alp*)self;
	}

	/// <summary>
	/// The proxy pointer sits at offset 0; zero means none was allocated, so nothing is deleted.
	/// </summary>
	internal unsafe static void FreeProxy(std.alr* self)
	{
		uint proxy = (uint)(*(int*)self);
		if (proxy != 0)
		{
			delete((void*)proxy, 4u);
		}
	}

	/// <summary>
	/// The function object keeps its callable's implementation pointer at offset 36; zero there
	/// means no callable is stored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FunctionIsEmpty(std.als* self)
	{
		return *(int*)((nint)self + 36) == 0;
	}

	/// <summary>
	/// Returns the raw implementation pointer, which is zero when the function object is empty.
	/// </summary>
	internal unsafe static std.alt* FunctionGetImpl(std.als* self)
	{
		return (std.alt*)*(int*)((nint)self + 36);
	}

	/// <summary>
	/// The implementation pointer equals self when the callable is held inside the function
	/// object's own storage rather than in a separate allocation.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FunctionIsLocal(std.als* self)
	{
		return *(int*)((nint)self + 36) == (nint)self;
	}

	internal unsafe static void FunctionSetImpl(std.als* self, std.alt* _Ptr)
	{
		*(int*)((nint)self + 36) = (int)_Ptr;
	}

	internal unsafe static void DestroyFunction(std.als* self)
	{
		TidyFunction(self);
	}

	/// <summary>
	/// Passes the wrapper to TidyFunction as the function object it begins with.
	/// </summary>
	internal unsafe static void DestroyFunctionWrapper(std.alu* self)
	{
		TidyFunction((std.als*)self);
	}

	/// <summary>
	/// Has no body, so no memory order is checked; the atomic helpers below are plain reads.
	/// </summary>
	internal static void CheckMemoryOrder(std.memory_order _Order)
	{
	}

	/// <summary>
	/// Reads the pointer as an ordinary 32-bit load with no fence.
	/// </summary>
	internal unsafe static int AtomicLoadPointer(std.alv** _Source)
	{
		return *(int*)_Source;
	}

	internal unsafe static int* AtomicAddressOf(std.alw* _Source)
	{
		return (int*)_Source;
	}

	internal unsafe static std.alo* GetProxy(std.alr* self)
	{
		return (std.alo*)*(int*)self;
	}

	/// <summary>
	/// These narrow-string destroy helpers have no body; memory is released by TidyNarrowString.
	/// </summary>
	internal unsafe static void DestroyNarrowBuffer(std.aly._Bxty* self)
	{
	}

	internal unsafe static void DestroyNarrowStringValue(std.aly* self)
	{
	}

	internal unsafe static void DestroyNarrowStringPair(std.alz* self)
	{
	}

	internal unsafe static void DestroyContainerBase(std._Container_base0* self)
	{
	}

	/// <summary>
	/// The inline area holds 16 one-byte chars, so a capacity of 16 or more means a heap buffer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NarrowStringIsLarge(std.aly* self)
	{
		return (uint)(*(int*)((nint)self + 20)) >= 16;
	}

	internal unsafe static std.ama* GetNarrowAllocatorFromPair(std.alz* self)
	{
		return (std.ama*)self;
	}

	internal unsafe static std.ama* GetNarrowAllocatorFromString(std.alv* self)
	{
		return (std.ama*)self;
	}

	internal unsafe static void DestroyNarrowPointer(sbyte** _Obj)
	{
	}

	/// <summary>
	/// Chars are one byte each, so the count passes through unchanged as a byte count.
	/// </summary>
	internal unsafe static void DeallocateNarrowChars(std.ama* self, sbyte* _Ptr, uint _Count)
	{
		DeallocateBytes((void*)_Ptr, _Count);
	}

	internal unsafe static void AssignNarrowChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Performs the same reset as TidyWideString with one-byte chars: it frees the capacity plus
	/// one terminator, so capacity 31 frees 32 bytes. It then sets size 0, capacity 15 and an empty
	/// inline string. The pointer at offset 0 is read before the terminator overwrites it.
	/// </summary>
	internal unsafe static void TidyNarrowString(std.alv* self)
	{
		if ((uint)(*(int*)((nint)self + 20)) >= 16)
		{
			int buffer = *(int*)self;
			DestroyNarrowPointer((sbyte**)self);
			DeallocateBytes((void*)buffer, (uint)(*(int*)((nint)self + 20) + 1));
		}
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 15;
		*(sbyte*)self = 0;
	}

	/// <summary>
	/// Placement delete has no body, since placement new allocated nothing.
	/// </summary>
	internal unsafe static void delete(void* memory, void* where, m.__clr_placement_new_t placement)
	{
	}

	/// <summary>
	/// Placement new returns the caller's storage unchanged; the size is ignored and no memory is
	/// allocated.
	/// </summary>
	internal unsafe static void* @new(uint size, void* _Where, m.__clr_placement_new_t placement)
	{
		return _Where;
	}

	/// <summary>
	/// Copies the port through the pointer into the 16-bit field at offset 6.
	/// </summary>
	internal unsafe static void SetTelnetPort(TTelnetServerConfig* self, ushort* port)
	{
		*(ushort*)((nint)self + 6) = *port;
	}

	/// <summary>
	/// These listener callbacks have no body, so connect, disconnect, start and stop events are
	/// ignored at this level.
	/// </summary>
	internal unsafe static void OnClientConnect(TDiagnosticListener* self, int nClientID)
	{
	}

	internal unsafe static void OnClientDisconnect(TDiagnosticListener* self, int nClientID)
	{
	}

	internal unsafe static void OnServerStart(TDiagnosticListener* self)
	{
	}

	internal unsafe static void OnServerStop(TDiagnosticListener* self)
	{
	}

	/// <summary>
	/// Returns the server pointer stored at offset 8 without checking it for zero.
	/// </summary>
	internal unsafe static TDiagnosticServer* GetDiagnosticServer(TDiagnosticListener* self)
	{
		return (TDiagnosticServer*)*(int*)((nint)self + 8);
	}

	/// <summary>
	/// The network setters write straight into the fields at offsets 56, 60, 64 and 68 with no
	/// validation; capability flags are stored as raw bits.
	/// </summary>
	internal unsafe static void SetSupportedChannel(TNetworkConfig* self, eConnectionType nSupportedChannel)
	{
		*(int*)((nint)self + 56) = (int)nSupportedChannel;
	}

	internal unsafe static void SetConnectionCapabilities(TNetworkConfig* self, uint nConnectionCapabilities)
	{
		*(int*)((nint)self + 60) = (int)nConnectionCapabilities;
	}

	internal unsafe static void SetEncryptionType(TNetworkConfig* self, TArchiverCollectionConfig.EncryptionType eEncryptionType)
	{
		*(int*)((nint)self + 64) = (int)eEncryptionType;
	}

	internal unsafe static void SetEncryptionOnUnit(TNetworkConfig* self, [MarshalAs(UnmanagedType.U1)] bool fEncryptionOnUnit)
	{
		*(bool*)((nint)self + 68) = fEncryptionOnUnit;
	}

	internal unsafe static void SetConnectionType(TConnectionConfig* self, eConnectionType nConnectionType)
	{
		*(int*)((nint)self + 4) = (int)nConnectionType;
	}

	internal unsafe static void SetRtpPort(TStreamingConfig* self, ushort port)
	{
		*(ushort*)((nint)self + 44) = port;
	}

	/// <summary>
	/// Types 5 and 24 return self, and any other type is passed to GetBaseConfigObject. The output
	/// is zeroed before each check, so a failed branch leaves no stale pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool DeviceConfigQueryObject(TDeviceConfig* self, uint ObjectType, TEntityConfig** pConfigObject)
	{
		*(int*)pConfigObject = 0;
		if (ObjectType == 5)
		{
			*(int*)pConfigObject = (int)self;
			return true;
		}
		*(int*)pConfigObject = 0;
		if (ObjectType == 24)
		{
			*(int*)pConfigObject = (int)self;
			return true;
		}
		return GetBaseConfigObject((TEntityConfig*)self, ObjectType, pConfigObject);
	}

	/// <summary>
	/// Adds type 6 on top of the device query; anything else falls through, so a query for 24 still
	/// returns self through DeviceConfigQueryObject.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VidCodecConfigQueryObject(TVidCodecConfig* self, uint ObjectType, TEntityConfig** pConfigObject)
	{
		*(int*)pConfigObject = 0;
		if (ObjectType == 6)
		{
			*(int*)pConfigObject = (int)self;
			return true;
		}
		return DeviceConfigQueryObject((TDeviceConfig*)self, ObjectType, pConfigObject);
	}

	/// <summary>
	/// Accepts types 7 and 6 itself, then defers to DeviceConfigQueryObject. A video encoder config
	/// therefore answers 7, 6, 5, 24 and whatever GetBaseConfigObject accepts.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VideoEncoderConfigQueryObject(TVideoEncoderConfig* self, uint ObjectType, TEntityConfig** pConfigObject)
	{
		*(int*)pConfigObject = 0;
		if (ObjectType == 7)
		{
			*(int*)pConfigObject = (int)self;
			return true;
		}
		*(int*)pConfigObject = 0;
		if (ObjectType == 6)
		{
			*(int*)pConfigObject = (int)self;
			return true;
		}
		return DeviceConfigQueryObject((TDeviceConfig*)self, ObjectType, pConfigObject);
	}

	/// <summary>
	/// Only bit 0 of the byte at offset 12 is tested; other bits in that byte do not affect the
	/// result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsMotionDetectionSupported(TMotionDetectionCaps* self)
	{
		return (*(byte*)((nint)self + 12) & 1) != 0;
	}

	internal unsafe static uint GetMotionMaxWindowCount(TMotionDetectionCaps* self)
	{
		return (uint)(*(int*)((nint)self + 4));
	}

	/// <summary>
	/// The motion setters store values through SetConfigAttribute under the fixed attribute ids 3,
	/// 14, 5 and 6; the mode byte is widened to int.
	/// </summary>
	internal unsafe static void SetMotionDetectionMode(TMotionDetectionConfig* self, byte mode)
	{
		SetConfigAttribute((TXmlConfig*)self, 3, (int)mode);
	}

	internal unsafe static void SetMotionDetectionEnabled(TMotionDetectionConfig* self, [MarshalAs(UnmanagedType.U1)] bool fEnabled)
	{
		SetConfigAttribute((TXmlConfig*)self, 14, fEnabled);
	}

	internal unsafe static void SetTransmitOnlyOnRecording(TMotionDetectionConfig* self, [MarshalAs(UnmanagedType.U1)] bool fTransmitOnlyOnRec)
	{
		SetConfigAttribute((TXmlConfig*)self, 5, fTransmitOnlyOnRec);
	}

	internal unsafe static void SetFollowMotion(TMotionDetectionConfig* self, [MarshalAs(UnmanagedType.U1)] bool fFollow)
	{
		SetConfigAttribute((TXmlConfig*)self, 6, fFollow);
	}

	/// <summary>
	/// Returns the address of the list embedded at offset 1248, not a copy, so it is valid only
	/// while the encoder config lives.
	/// </summary>
	internal unsafe static TMotionDetectionConfigList* GetMotionDetectionConfigList(THardVideoEncoderConfig* self)
	{
		return (TMotionDetectionConfigList*)((nint)self + 1248);
	}

	/// <summary>
	/// The parameter is at offset 28 and the type at offset 8; both are read as raw unsigned words.
	/// </summary>
	internal unsafe static uint GetOmniCommandParameter(TOmniCommand* self)
	{
		return (uint)(*(int*)((nint)self + 28));
	}

	internal unsafe static uint GetOmniCommandType(TOmniCommand* self)
	{
		return (uint)(*(int*)((nint)self + 8));
	}

	/// <summary>
	/// The port and interval are stored unchecked, including zero or negative values.
	/// </summary>
	internal unsafe static void SetNtpPort(TNTPConfig* self, int nNTPPort)
	{
		*(int*)((nint)self + 28) = nNTPPort;
	}

	internal unsafe static void SetNtpInterval(TNTPConfig* self, int nNTPInterval)
	{
		*(int*)((nint)self + 32) = nNTPInterval;
	}

	/// <summary>
	/// The error code is an int at offset 32, cast to the enum without any range check.
	/// </summary>
	internal unsafe static EAddUnitErrorType GetAddUnitErrorCode(TAddUnitStatus* self)
	{
		return (EAddUnitErrorType)(*(int*)((nint)self + 32));
	}

	internal unsafe static void SetAddUnitErrorCode(TAddUnitStatus* self, EAddUnitErrorType eErrorCode)
	{
		*(int*)((nint)self + 32) = (int)eErrorCode;
	}

	/// <summary>
	/// Returns a pointer into the status object at offset 460.
	/// </summary>
	internal unsafe static TStringEx* GetAddUnitErrorMessage(TAddUnitStatus* self)
	{
		return (TStringEx*)((nint)self + 460);
	}

	internal unsafe static int GetAddUnitDetailCode(TAddUnitStatus* self)
	{
		return *(int*)((nint)self + 484);
	}

	/// <summary>
	/// These add-unit setters each write one field, at offsets 320, 264 and 396; bools take one
	/// byte.
	/// </summary>
	internal unsafe static void SetUseDefaultLogin(TAddUnitCommand* self, [MarshalAs(UnmanagedType.U1)] bool fUseDefaultLogin)
	{
		*(bool*)((nint)self + 320) = fUseDefaultLogin;
	}

	internal unsafe static void SetExtensionType(TAddUnitCommand* self, int nExtensionType)
	{
		*(int*)((nint)self + 264) = nExtensionType;
	}

	internal unsafe static void SetAddUnitEnabled(TAddUnitCommand* self, [MarshalAs(UnmanagedType.U1)] bool fEnable)
	{
		*(bool*)((nint)self + 396) = fEnable;
	}

	internal unsafe static void SetApplicationGuid(TAddUnitCommand* self, TGuid* appGuid)
	{
		// Writes the GUID into the field at offset 56 through AssignGuid.
		AssignGuid((TGuid*)((nint)self + 56), appGuid);
	}

	internal unsafe static void SetMasterKeyIndex(TUpdateEncryptionMasterKeyCommand* self, uint nMki)
	{
		*(int*)((nint)self + 68) = (int)nMki;
	}

	/// <summary>
	/// Stores only the frame pointer. The header accessors below read the RTP bytes at that
	/// address, so the frame must outlive its use here.
	/// </summary>
	internal unsafe static void SetRtpDataFrame(TRTPDataHeader* self, byte* szDataFrame)
	{
		*(int*)((nint)self + 4) = (int)szDataFrame;
	}

	internal unsafe static byte* GetRtpDataFrame(TRTPDataHeader* self)
	{
		return (byte*)*(int*)((nint)self + 4);
	}

	internal unsafe static TRTPDataHeader.RTPHeader* GetRtpHeader(TRTPDataHeader* self)
	{
		// The fixed header starts at the frame's first byte, so this is the same address that
		// GetRtpDataFrame returns.
		return (TRTPDataHeader.RTPHeader*)*(int*)((nint)self + 4);
	}

	/// <summary>
	/// The extension header follows the 12-byte fixed header and the CSRC list, so with a CSRC size
	/// of 8 it starts 20 bytes into the frame. Returns null when no extension is present.
	/// </summary>
	internal unsafe static TRTPDataHeader.RTPHeaderExtension* GetRtpHeaderExtension(TRTPDataHeader* self)
	{
		if (!HasRtpExtension(self))
		{
			return null;
		}
		return (TRTPDataHeader.RTPHeaderExtension*)(*(int*)((nint)self + 4) + (int)GetRtpCsrcSize(self) + 12);
	}

	/// <summary>
	/// The RTP fixed header is 12 bytes: flags, payload type, sequence number, timestamp and SSRC.
	/// </summary>
	internal static uint GetRtpFixedHeaderSize()
	{
		return 12u;
	}

	/// <summary>
	/// The extension length counts 32-bit words after the extension's own 4-byte header, so a
	/// length of 3 gives 3*4+4 = 16 bytes. The result is zero when no extension is present.
	/// </summary>
	internal unsafe static uint GetRtpExtensionSize(TRTPDataHeader* self)
	{
		if (!HasRtpExtension(self))
		{
			return 0u;
		}
		return (uint)((GetRtpExtensionLength(self) * 4) + 4);
	}

	/// <summary>
	/// Sums the fixed header, CSRC list and extension, which is the offset of the payload. For
	/// example, a CSRC size of 8 and an extension length of 3 give 12+8+16 = 36 bytes.
	/// </summary>
	internal unsafe static uint GetRtpTotalHeaderSize(TRTPDataHeader* self)
	{
		int extensionSize = 0;
		if (HasRtpExtension(self))
		{
			extensionSize = (int)((GetRtpExtensionLength(self) * 4) + 4);
		}
		return (uint)extensionSize + GetRtpCsrcSize(self) + 12u;
	}

	/// <summary>
	/// Both footer helpers store the raw pointer at offset 0; the init form returns self.
	/// </summary>
	internal unsafe static TSRTPDataFooter* InitSrtpFooter(TSRTPDataFooter* self, byte* szDataFrame)
	{
		*(int*)self = (int)szDataFrame;
		return self;
	}

	internal unsafe static void SetSrtpFooterData(TSRTPDataFooter* self, byte* szDataFrame)
	{
		*(int*)self = (int)szDataFrame;
	}

	/// <summary>
	/// Wraps a raw header pointer in the object's first word; the data is not copied.
	/// </summary>
	internal unsafe static TGenericHeader* InitGenericHeader(TGenericHeader* self, byte* szHeaderData)
	{
		*(int*)self = (int)szHeaderData;
		return self;
	}

	internal unsafe static void SetGenericHeaderData(TGenericHeader* self, byte* szHeaderData)
	{
		*(int*)self = (int)szHeaderData;
	}

	internal static int GetGenericHeaderSize()
	{
		return 4;
	}

	/// <summary>
	/// The RTP header view is embedded at offset 36 of the buffer, and the default payload type is
	/// written through it.
	/// </summary>
	internal unsafe static void SetDefaultPayloadType(TRTPDataBuffer* self, byte nDefaultPayloadType)
	{
		SetRtpPayloadType((TRTPDataHeader*)((nint)self + 36), nDefaultPayloadType);
	}

	/// <summary>
	/// In RTP, when the padding flag is set the final byte of the packet holds the padding length,
	/// so a buffer of size 100 reads index 99. Returns 0 without reading the buffer when the flag
	/// is clear.
	/// </summary>
	internal unsafe static int GetPaddingLength(TRTPDataBuffer* self)
	{
		if (!HasRtpPadding((TRTPDataHeader*)((nint)self + 36)))
		{
			return 0;
		}
		int lastIndex = GetRtpBufferSize(self, true) - 1;
		return *(byte*)((nint)GetRtpBufferData(self) + lastIndex);
	}

	/// <summary>
	/// Any nonzero byte at offset 52 counts as true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTimedAction(TCustomEventActionCommand* self)
	{
		return *(byte*)((nint)self + 52) != 0;
	}

	internal unsafe static uint GetCustomEventOutputIndex(TCustomEventActionCommand* self)
	{
		return (uint)(*(int*)((nint)self + 28));
	}

	internal unsafe static void DestroySocketThreadPool(ExtensionWrapper.SocketThreadPoolImpl* self)
	{
		// Releases the pool by passing self to FreeSocketThreadPool as the base pool.
		FreeSocketThreadPool((TSocketThreadPool*)self);
	}

	internal unsafe static void DestroyTelnetTraceParser(TelnetTraceParser* self)
	{
		DestroyDiagnosticListener((TDiagnosticListener*)self);
	}

	/// <summary>
	/// List nodes hold next at offset 0, previous at 4 and the element at 8, so the element is the
	/// node pointer plus 8.
	/// </summary>
	internal unsafe static TEntityConfig** ConfigListIteratorValue(std.amx* self)
	{
		return (TEntityConfig**)(*(int*)self + 8);
	}

	/// <summary>
	/// Iterators compare node addresses only; the owning list plays no part in equality.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConfigListConstIteratorNotEqual(std.amy* self, std.amy* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal unsafe static _GUID* GuidListIteratorValue(std.amz* self)
	{
		return (_GUID*)(*(int*)self + 8);
	}

	/// <summary>
	/// The second word holds the owned node; zero means there is nothing to delete.
	/// </summary>
	internal unsafe static void ReleaseNodeStorage(std.amu* self)
	{
		uint node = (uint)(*(int*)((nint)self + 4));
		if (node != 0)
		{
			delete((void*)node);
		}
	}

	/// <summary>
	/// Moves both words and zeroes the source, so releasing the source afterwards deletes nothing.
	/// </summary>
	internal unsafe static std.amu* MoveNodeStorage(std.amu* self, std.amu* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return self;
	}

	/// <summary>
	/// The element count is the word at offset 4, next to the head pointer at offset 0.
	/// </summary>
	internal unsafe static uint WideListSize(std.anj* self)
	{
		return (uint)(*(int*)((nint)self + 4));
	}

	internal unsafe static void DestroyWideList(std.anj* self)
	{
		TidyWideList(self);
	}

	internal unsafe static ATL.amv* InitComPointer(ATL.amv* self)
	{
		*(int*)self = 0;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AddressPoolPtrEquals(ATL.anm* self, IGxAddressPool* pT)
	{
		// Compares raw addresses only; no interface identity query is made.
		return *(int*)self == (nint)pT;
	}

	internal unsafe static ATL.ann* GetAddressPoolPtr(ATL.anm* self)
	{
		return (ATL.ann*)*(int*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GuidListConstIteratorNotEqual(std.kj* self, std.kj* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal unsafe static _GUID* GuidListConstIteratorValue(std.kj* self)
	{
		return (_GUID*)(*(int*)self + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ListIsEmpty(std.lr* self)
	{
		return *(int*)((nint)self + 4) == 0;
	}

	/// <summary>
	/// The begin helpers copy the list's first word into the caller's iterator and return it, so no
	/// iterator is allocated.
	/// </summary>
	internal unsafe static std.dw* GetListBegin(std.anq* self, std.dw* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.amz* GetGuidListBegin(std.ms* self, std.amz* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.amx* GetConfigListBegin(std.anr* self, std.amx* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.anu* InitNodePair(std.anu* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Both words start at zero, so a later ReleaseBufferPair deletes nothing.
	/// </summary>
	internal unsafe static std.anv* InitBufferPair(std.anv* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// The iterator constructors store only the node pointer; the list argument is accepted but not
	/// used.
	/// </summary>
	internal unsafe static std.amz* InitGuidListIterator(std.amz* self, std.ok* node, std.ol* list)
	{
		*(int*)self = (int)node;
		return self;
	}

	internal unsafe static std.amx* InitConfigListIterator(std.amx* self, std.aoa* node, std.aob* list)
	{
		*(int*)self = (int)node;
		return self;
	}

	internal unsafe static std.kj* InitGuidListConstIterator(std.kj* self, std.ok* node, std.ol* list)
	{
		*(int*)self = (int)node;
		return self;
	}

	internal unsafe static std.amy* InitConfigListConstIterator(std.amy* self, std.aoa* node, std.aob* list)
	{
		*(int*)self = (int)node;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConfigListConstIteratorEqual(std.amy* self, std.amy* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static TEntityConfig** ConfigListConstIteratorValue(std.amy* self)
	{
		return (TEntityConfig**)(*(int*)self + 8);
	}

	internal unsafe static std.aoe* InitConfigListUncheckedIterator(std.aoe* self, std.aoa* _Pnode, std.aob* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// Deletes the buffer held in the second word, if there is one.
	/// </summary>
	internal unsafe static void ReleaseBufferPair(std.anv* self)
	{
		uint buffer = (uint)(*(int*)((nint)self + 4));
		if (buffer != 0)
		{
			delete((void*)buffer);
		}
	}

	internal unsafe static std.aoh* GetWideListAllocator(std.anj* self)
	{
		return (std.aoh*)self;
	}

	/// <summary>
	/// Frees every node except the head through FreeNonHeadNodes, then releases the head sentinel
	/// at offset 0. Each node is 12 bytes: two links plus a 2-byte element with padding.
	/// </summary>
	internal unsafe static void TidyWideList(std.anj* self)
	{
		FreeNonHeadNodes((std.aoh*)self, (std.aol*)*(int*)self);
		std.aol* head = (std.aol*)*(int*)self;
		DestroyNodePointer((std.aol**)head);
		DestroyNodePointer((std.aol**)((nint)head + 4));
		DeallocateBytes((void*)head, 12u);
	}

	internal unsafe static std.amh* GetWideListBegin(std.anj* self, std.amh* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	/// <summary>
	/// The allocator has no state, so a copy just returns self.
	/// </summary>
	internal unsafe static std.aoh* CopyWideListAllocator(std.aoh* self, std.aoh* _Al)
	{
		return self;
	}

	internal unsafe static ATL.amw* InitComPointerAlt(ATL.amw* self)
	{
		*(int*)self = 0;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GuidListConstIteratorEqual(std.kj* self, std.kj* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static std.amh* InitWideListIterator(std.amh* self, std.aol* _Pnode, std.aom* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal unsafe static std.aoh* GetWideListPairAllocator(std.aoo* self)
	{
		return (std.aoh*)self;
	}

	internal unsafe static std.aoh* GetWideListAllocatorAlt(std.anj* self)
	{
		return (std.aoh*)self;
	}

	internal unsafe static ATL.anm* InitAddressPoolPtr(ATL.anm* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static std.aoh* GetWideListPairAllocatorAlt(std.aoo* self)
	{
		return (std.aoh*)self;
	}

	internal unsafe static std.amu* ForwardNodeStorage(std.amu* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Like MoveNodeStorage, the source is zeroed, so a ReleaseBufferPair on it does nothing.
	/// </summary>
	internal unsafe static void MoveBufferPair(std.anv* self, std.anv* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
	}

	/// <summary>
	/// Starts with a null head and a size of zero; the tag and allocator arguments carry no data.
	/// </summary>
	internal unsafe static std.aoo* InitWideListPair(std.aoo* self, std._One_then_variadic_args_t tag, std.aoh* _Val1)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal unsafe static std.ol* ForwardGuidNode(std.ol* _Val)
	{
		return _Val;
	}

	internal unsafe static std.aob* ForwardConfigList(std.aob* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Frees one 12-byte node. The link destroy calls have no body, so only DeallocateBytes does
	/// work; FreeWideListNodeAlt below is identical.
	/// </summary>
	internal unsafe static void FreeWideListNode(std.aoh* _Al, std.aol* _Ptr)
	{
		DestroyNodePointer((std.aol**)_Ptr);
		DestroyNodePointer((std.aol**)((nint)_Ptr + 4));
		DeallocateBytes((void*)_Ptr, 12u);
	}

	internal unsafe static std.apf* InitWideListConstIterator(std.apf* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static std.aml* InitWideListUncheckedConstIterator(std.aml* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// The holder keeps the allocator at offset 0 and a pending node at offset 4, which starts
	/// empty.
	/// </summary>
	internal unsafe static std.aph* InitWideListNodeHolder(std.aph* self, std.aoh* _Al_)
	{
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// The element sits at the node plus 8 and is read as a 16-bit wide char.
	/// </summary>
	internal unsafe static ushort* WideListConstIteratorValue(std.apf* self)
	{
		return (ushort*)(*(int*)self + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideListUncheckedConstIteratorNotEqual(std.aml* self, std.aml* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal unsafe static ushort* WideListUncheckedConstIteratorValue(std.aml* self)
	{
		return (ushort*)(*(int*)self + 8);
	}

	internal unsafe static std.amh* InitWideListIterator(std.amh* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static std.aom* InitWideListData(std.aom* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal unsafe static std.aml* GetWideListConstBegin(std.anj* self, std.aml* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.apf* GetWideListConstBegin(std.anj* self, std.apf* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static void TraitsDeallocateNodes(std.aoh* allocator, std.aol* _Ptr, uint _Count)
	{
		DeallocateBytes((void*)_Ptr, _Count * 12);
	}

	internal unsafe static std.aml* InitWideListUncheckedConstIterator(std.aml* self, std.aol* node, std.aom* list)
	{
		*(int*)self = (int)node;
		return self;
	}

	internal unsafe static std.apf* InitWideListConstIterator(std.apf* self, std.aol* node, std.aom* list)
	{
		*(int*)self = (int)node;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideListUncheckedConstIteratorEqual(std.aml* self, std.aml* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static std.apf* MakeWideListConstIterator(std.anj* self, std.apf* result, std.aol* _Where)
	{
		*(int*)result = (int)_Where;
		return result;
	}

	/// <summary>
	/// The owned list is embedded 4 bytes into the owner object.
	/// </summary>
	internal unsafe static void DestroyWideListOwner(amr* self)
	{
		DestroyWideList((std.anj*)((nint)self + 4));
	}

	internal unsafe static std.aoh* ForwardWideListAllocator(std.aoh* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void FreeWideListNodeAlt(std.aoh* _Al, std.aol* _Ptr)
	{
		DestroyNodePointer((std.aol**)_Ptr);
		DestroyNodePointer((std.aol**)((nint)_Ptr + 4));
		DeallocateBytes((void*)_Ptr, 12u);
	}

	internal unsafe static void DestroyNodePointer(std.aol** _Obj)
	{
	}

	internal unsafe static void ConstructNodeLink(std.aol** _Obj, std.aol** value)
	{
		*(int*)_Obj = *(int*)value;
	}

	/// <summary>
	/// Stores the new link and returns the previous one; ExchangeNodeLink and ExchangeNodeWithRaw
	/// below do the same.
	/// </summary>
	internal unsafe static std.aol* ExchangeNodePointer(std.aol** _Val, std.aol** _New_val)
	{
		std.aol* previous = (std.aol*)*(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return previous;
	}

	internal unsafe static std.aom* ForwardListData(std.aom* _Val)
	{
		return _Val;
	}

	internal unsafe static std.aom* AddressOfListData(std.aom* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Frees a node the holder still owns; zero means the node was released or never allocated.
	/// </summary>
	internal unsafe static void FreeNodeHolderAlt(std.aqk* self)
	{
		uint node = (uint)(*(int*)((nint)self + 4));
		if (node != 0)
		{
			DeallocateBytes((void*)node, 12u);
		}
	}

	internal unsafe static void FreeNodeHolder(std.aqm* self)
	{
		uint node = (uint)(*(int*)((nint)self + 4));
		if (node != 0)
		{
			DeallocateBytes((void*)node, 12u);
		}
	}

	/// <summary>
	/// The slot is zeroed before AllocateBytes runs, so it holds no stale pointer during the call.
	/// </summary>
	internal unsafe static void AllocateNodeHolder(std.aqm* self)
	{
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 4) = (int)AllocateBytes(12u);
	}

	/// <summary>
	/// Hands the node to the caller and zeroes the slot, so FreeNodeHolder will not free it.
	/// </summary>
	internal unsafe static std.aol* ReleaseNodeHolder(std.aqm* self)
	{
		std.aol* node = (std.aol*)*(int*)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return node;
	}

	internal unsafe static std.aqm* InitNodeHolder(std.aqm* self, std.aoh* _Al_)
	{
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideListIteratorNotEqual(std.amh* self, std.amh* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideListIteratorEqual(std.amh* self, std.amh* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static ushort* WideListIteratorValue(std.amh* self)
	{
		return (ushort*)(*(int*)self + 8);
	}

	/// <summary>
	/// 357913941 is 0xFFFFFFFF divided by 12 and rounded down: the largest count of 12-byte nodes
	/// whose byte total fits in 32 bits.
	/// </summary>
	internal unsafe static uint WideListMaxSize(std.anj* self)
	{
		return 357913941u;
	}

	internal unsafe static void DestroyWideListData(std.aom* self)
	{
	}

	internal unsafe static uint WideListAllocatorMaxSize(std.aoh* allocator)
	{
		return 357913941u;
	}

	/// <summary>
	/// Rejects counts above the limit before multiplying, because 357913942 * 12 would wrap to just
	/// 8 bytes in 32-bit arithmetic.
	/// </summary>
	internal unsafe static std.aol* AllocateWideListNodes(std.aoh* self, uint _Count)
	{
		if (_Count > 357913941)
		{
			_Xlength_error();
		}
		return (std.aol*)AllocateBytes(_Count * 12);
	}

	internal unsafe static void DeallocateWideListNodes(std.aoh* self, std.aol* _Ptr, uint _Count)
	{
		DeallocateBytes((void*)_Ptr, _Count * 12);
	}

	internal unsafe static int* ForwardInt(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ushort* ForwardWideChar(ushort* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the element into node storage that is already allocated; DestroyWideChar has no body,
	/// since a char needs no cleanup.
	/// </summary>
	internal unsafe static void ConstructWideChar(std.aoh* allocator, ushort* _Ptr, ushort* value)
	{
		*_Ptr = *value;
	}

	internal unsafe static std.aol* ExchangeNodeLink(std.aol** _Val, std.aol** _New_val)
	{
		std.aol* previous = (std.aol*)*(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return previous;
	}

	internal unsafe static void ConstructNextLink(std.aol** _Obj, std.aol** value)
	{
		*(int*)_Obj = *(int*)value;
	}

	internal unsafe static void ConstructPrevLink(std.aol** _Obj, std.aol** value)
	{
		*(int*)_Obj = *(int*)value;
	}

	internal unsafe static void DestroyWideChar(std.aoh* allocator, ushort* _Ptr)
	{
	}

	internal unsafe static std.aol** ForwardNodeLink(std.aol** _Val)
	{
		return _Val;
	}

	internal unsafe static std.aol** AddressOfNodeLink(std.aol** _Arg)
	{
		return _Arg;
	}

	internal unsafe static ushort* AddressOfWideChar(ushort* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.aol* ExchangeNodeWithRaw(std.aol** _Val, void** _New_val)
	{
		std.aol* previous = (std.aol*)*(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return previous;
	}

	/// <summary>
	/// Measures the output with _scwprintf and resizes the string to length+1 so _snwprintf_s has
	/// room for its terminator. It then writes the text and sets the size to length, so the
	/// terminator is not counted. For example, 1234 with %d gives length 4: size 5 while writing, 4
	/// afterwards.
	/// </summary>
	internal unsafe static void FormatWideString(std.zh* rStrToFormat, char* szFormat, int* argument)
	{
		int length = _scwprintf(szFormat, *argument);
		if (length > 0)
		{
			uint required = (uint)(length + 1);
			uint size = (uint)(*(int*)((nint)rStrToFormat + 16));
			if (required <= size)
			{
				WideStringSetSize(rStrToFormat, required);
			}
			else
			{
				WideStringAppend(rStrToFormat, required - size, '\0');
			}
			int value = *argument;
			char* buffer = (char*)rStrToFormat;
			// The buffer address is chosen after resizing, because resizing can change the
			// capacity and therefore whether the chars are inline or in the heap buffer at offset
			// 0.
			if ((uint)(*(int*)((nint)rStrToFormat + 20)) >= 8)
			{
				buffer = (char*)*(int*)rStrToFormat;
			}
			// Writes at most length chars into a buffer of length+1, leaving room for the
			// terminator.
			_snwprintf_s(buffer, (uint)(length + 1), (uint)length, szFormat, value);
		}
		uint currentSize = (uint)(*(int*)((nint)rStrToFormat + 16));
		if ((uint)length <= currentSize)
		{
			WideStringSetSize(rStrToFormat, (uint)length);
		}
		else
		{
			WideStringAppend(rStrToFormat, (uint)length - currentSize, '\0');
		}
	}

	/// <summary>
	/// Follows exactly the same steps as FormatWideString.
	/// </summary>
	internal unsafe static void FormatWideStringAlt(std.zh* rStrToFormat, char* szFormat, int* argument)
	{
		int length = _scwprintf(szFormat, *argument);
		if (length > 0)
		{
			uint required = (uint)(length + 1);
			uint size = (uint)(*(int*)((nint)rStrToFormat + 16));
			if (required <= size)
			{
				WideStringSetSize(rStrToFormat, required);
			}
			else
			{
				WideStringAppend(rStrToFormat, required - size, '\0');
			}
			int value = *argument;
			char* buffer = (char*)rStrToFormat;
			if ((uint)(*(int*)((nint)rStrToFormat + 20)) >= 8)
			{
				buffer = (char*)*(int*)rStrToFormat;
			}
			_snwprintf_s(buffer, (uint)(length + 1), (uint)length, szFormat, value);
		}
		uint currentSize = (uint)(*(int*)((nint)rStrToFormat + 16));
		if ((uint)length <= currentSize)
		{
			WideStringSetSize(rStrToFormat, (uint)length);
		}
		else
		{
			WideStringAppend(rStrToFormat, (uint)length - currentSize, '\0');
		}
	}

	internal unsafe static std.aol** ForwardNodeLinkRef(std.aol** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.aol** MoveNodeLink(std.aol** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The channel callbacks have no body, so errors and send or receive completions are ignored
	/// here.
	/// </summary>
	internal unsafe static void OnChannelError(CChannelIface* self, eChannelError nErrorCode, uint nWinsockError, char* strLocation)
	{
	}

	internal unsafe static void OnSendComplete(CChannelIface* self, void* CompletionData, eChannelError nErrorCode)
	{
	}

	internal unsafe static void OnReceiveComplete(CChannelIface* self, void* CompletionData, eChannelError nErrorCode)
	{
	}
}
