/*
 * Gives managed code typed access to native configuration records, lists and small arrays in
 * unmanaged memory by reading and writing fixed byte offsets on raw pointers, with 32-bit
 * addresses stored as int. The accessors for device, network, audio, serial, pin and video records
 * return one of three things: a field value, a single capability bit, or the address of an
 * embedded sub-record. Callers chain them, for example from a codec config to its device config to
 * its caps. A discrete value array keeps a buffer pointer, a count and an ownership flag, and its
 * copy, assign and destroy routines use that flag to decide whether to allocate or free. The list
 * and tree helpers treat an iterator as a single node pointer, read element values 8 bytes into a
 * node, and release 12-byte list nodes through DeallocateBytes.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Dynamic;
using System.IO.IsolatedStorage;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Authentication.ExtendedProtection;
using ExtensionWrapper;

internal partial class Module1
{
    /// <summary>
    /// Reads the connection type word at offset 56. When NetworkConfigMasksConnectionBit reports
    /// true, bit 1 is cleared first (&amp; -3 is &amp; ~2), so a stored 3 comes back as 1 and a
    /// stored 2 as 0. Without masking, 3 stays 3.
    /// </summary>
    internal static unsafe eConnectionType NetworkConfigGetConnectionType(TNetworkConfig* obj)
    {
        eConnectionType result;
        if (NetworkConfigMasksConnectionBit(obj))
        {
            result = (eConnectionType)((uint)((*(int*)((nint)obj + 56)) & -3));
        }
        else
        {
            result = (eConnectionType)((uint)((*(int*)((nint)obj + 56))));
        }
        return result;
    }

    /// <summary>
    /// True only when the word at offset 64 is nonzero and either the byte at 68 is zero or bit 4
    /// (value 16) of the flags word at 60 is clear. When the word at 64 is zero the result is false
    /// whatever the other fields hold. Example: 64=1, 68=1, flags=0x10 gives false; with flags=0 it
    /// gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NetworkConfigMasksConnectionBit(TNetworkConfig* obj)
    {
        int num = 0;
        if ((*(int*)((nint)obj + 64)) != 0)
        {
            // The unsigned comparison with zero is true only when the masked value is exactly 0,
            // that is, when flag bit 4 is clear.
            if ((*(byte*)((nint)obj + 68)) == 0 || ((uint)((*(int*)((nint)obj + 60)) & 16)) <= 0u)
            {
                num = 1;
            }
        }
        return ((byte)(num)) != 0;
    }

    /// <summary>
    /// Returns the raw flags word at offset 60, the same word whose bit 4 feeds
    /// NetworkConfigMasksConnectionBit.
    /// </summary>
    internal static unsafe uint NetworkConfigGetFlags(TNetworkConfig* obj)
    {
        return (uint)((*(int*)((nint)obj + 60)));
    }

    /// <summary>
    /// Tests the word at offset 64, which is also the first condition for masking the connection
    /// type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NetworkConfigIsSet(TNetworkConfig* obj)
    {
        return (*(int*)((nint)obj + 64)) != 0;
    }

    /// <summary>
    /// The network record is embedded at offset 800 of the device record, so the same masking rule
    /// as NetworkConfigGetConnectionType applies.
    /// </summary>
    internal static unsafe eConnectionType DeviceConfigGetConnectionType(TDeviceConfig* obj)
    {
        return NetworkConfigGetConnectionType((TNetworkConfig*)((nint)obj + 800));
    }

    /// <summary>
    /// The AudioDeviceCapsBitN readers treat the bytes from offset 48 as a little-endian bit field.
    /// Bit N sits in byte 48 + N/8 at position N%8, so bit 10 is bit 2 of byte 49.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AudioDeviceCapsBit6(TAudioDeviceCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 48)) >> 6) & 1)) != 0);
    }

    /// <summary>
    /// For bit 7 the shift alone leaves a single bit, so no mask is needed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AudioDeviceCapsBit7(TAudioDeviceCaps* obj)
    {
        return ((byte)(((byte)((*(byte*)((nint)obj + 48)) >> 7))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AudioDeviceCapsBit10(TAudioDeviceCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 49)) >> 2) & 1)) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AudioDeviceCapsBit11(TAudioDeviceCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 49)) >> 3) & 1)) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AudioDeviceCapsBit12(TAudioDeviceCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 49)) >> 4) & 1)) != 0);
    }

    /// <summary>
    /// Returns the raw word at offset 32 reinterpreted as unsigned, so a negative stored int comes
    /// back as a large value.
    /// </summary>
    internal static unsafe uint AudioDeviceCapsGetValueAt32(TAudioDeviceCaps* obj)
    {
        return (uint)((*(int*)((nint)obj + 32)));
    }

    /// <summary>
    /// Same as the reader for offset 32, one word later at offset 36.
    /// </summary>
    internal static unsafe uint AudioDeviceCapsGetValueAt36(TAudioDeviceCaps* obj)
    {
        return (uint)((*(int*)((nint)obj + 36)));
    }

    /// <summary>
    /// Returns an address inside the record, not a copy. The caps begin 4 bytes into the audio
    /// device config, and writes through the result change the owning record.
    /// </summary>
    internal static unsafe TAudioDeviceCaps* AudioDeviceConfigGetCaps(TAudioDeviceConfig* obj)
    {
        return (TAudioDeviceCaps*)((nint)obj + 4);
    }

    /// <summary>
    /// The audio device config is embedded at offset 992 of the codec config, so
    /// AudioDeviceConfigGetCaps(AudioCodecConfigGetDeviceConfig(c)) reaches the caps at offset 996
    /// of c.
    /// </summary>
    internal static unsafe TAudioDeviceConfig* AudioCodecConfigGetDeviceConfig(TAudioCodecConfig* obj)
    {
        return (TAudioDeviceConfig*)((nint)obj + 992);
    }

    /// <summary>
    /// Serial port caps bits start at offset 4. Bit N is read from byte 4 + N/8 at position N%8, so
    /// bits 8 to 10 come from byte 5.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SerialPortCapsBit0(TSerialPortCaps* obj)
    {
        return ((byte)(((*(byte*)((nint)obj + 4) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SerialPortCapsBit4(TSerialPortCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 4) >> 4) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SerialPortCapsBit5(TSerialPortCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 4) >> 5) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SerialPortCapsBit6(TSerialPortCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 4) >> 6) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SerialPortCapsBit7(TSerialPortCaps* obj)
    {
        return ((byte)(((byte)((*(byte*)((nint)obj + 4) >> 7)))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SerialPortCapsBit8(TSerialPortCaps* obj)
    {
        return ((byte)(((*(byte*)((nint)obj + 5) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SerialPortCapsBit9(TSerialPortCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 5) >> 1) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SerialPortCapsBit10(TSerialPortCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 5) >> 2) & 1))) != 0);
    }

    /// <summary>
    /// Returns the signed word at offset 936 without conversion, unlike most readers here, which
    /// return their word as unsigned.
    /// </summary>
    internal static unsafe int PtzMotorConfigGetValueAt936(TPtzMotorConfig* obj)
    {
        return (*(int*)((nint)obj + 936));
    }

    /// <summary>
    /// Address of the motor caps embedded 1056 bytes into the config.
    /// </summary>
    internal static unsafe TPtzMotorCaps* PtzMotorConfigGetCaps(TPtzMotorConfig* obj)
    {
        return (TPtzMotorCaps*)((nint)obj + 1056);
    }

    /// <summary>
    /// Input pin caps bits 0 and 1 are the two lowest bits of the byte at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InputPinCapsBit0(TInputPinCaps* obj)
    {
        return ((byte)(((*(byte*)((nint)obj + 4) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InputPinCapsBit1(TInputPinCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 4) >> 1) & 1))) != 0);
    }

    /// <summary>
    /// The input pin caps are embedded at offset 968, so InputPinCapsBit0 on the result reads byte
    /// 972 of the config.
    /// </summary>
    internal static unsafe TInputPinCaps* InputPinConfigGetCaps(TInputPinConfig* obj)
    {
        return (TInputPinCaps*)((nint)obj + 968);
    }

    /// <summary>
    /// Width is the first word of the resolution record and height the second; both are returned as
    /// unsigned.
    /// </summary>
    internal static unsafe uint VideoResolutionGetWidth(TVideoResolution* obj)
    {
        return (uint)((*(int*)obj));
    }

    internal static unsafe uint VideoResolutionGetHeight(TVideoResolution* obj)
    {
        return (uint)((*(int*)((nint)obj + 4)));
    }

    /// <summary>
    /// Raw words at offsets 40 and 44 of the data format record, returned as unsigned.
    /// </summary>
    internal static unsafe uint VideoDataFormatGetValueAt40(TVideoDataFormat* obj)
    {
        return (uint)((*(int*)((nint)obj + 40)));
    }

    internal static unsafe uint VideoDataFormatGetValueAt44(TVideoDataFormat* obj)
    {
        return (uint)((*(int*)((nint)obj + 44)));
    }

    /// <summary>
    /// The list header starts at offset 0 of the data format record, so this is a pointer cast with
    /// no offset.
    /// </summary>
    internal static unsafe std.ju* VideoDataFormatGetList(TVideoDataFormat* obj)
    {
        return (std.ju*)obj;
    }

    /// <summary>
    /// Video device caps bits are held from offset 88. Bit N is in byte 88 + N/8 at position N%8;
    /// for example, bit 28 is bit 4 of byte 91 and bit 40 is bit 0 of byte 93.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VideoDeviceCapsBit0(TVideoDeviceCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 88)) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VideoDeviceCapsBit1(TVideoDeviceCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 88) >> 1) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VideoDeviceCapsBit2(TVideoDeviceCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 88) >> 2) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VideoDeviceCapsBit3(TVideoDeviceCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 88) >> 3) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VideoDeviceCapsBit15(TVideoDeviceCaps* obj)
    {
        return ((byte)(((byte)((*(byte*)((nint)obj + 89) >> 7)))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VideoDeviceCapsBit20(TVideoDeviceCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 90) >> 4) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VideoDeviceCapsBit28(TVideoDeviceCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 91) >> 4) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VideoDeviceCapsBit40(TVideoDeviceCaps* obj)
    {
        return ((byte)(((*(byte*)((nint)obj + 93) & 1))) != 0);
    }

    /// <summary>
    /// Offsets inside the video device config are: data format at 8, string at 68, caps at 92. Each
    /// accessor returns an address into the same record.
    /// </summary>
    internal static unsafe TVideoDataFormat* VideoDeviceConfigGetDataFormat(TVideoDeviceConfig* obj)
    {
        return (TVideoDataFormat*)((nint)obj + 8);
    }

    internal static unsafe TStringEx* VideoDeviceConfigGetString(TVideoDeviceConfig* obj)
    {
        return (TStringEx*)((nint)obj + 68);
    }

    internal static unsafe TVideoDeviceCaps* VideoDeviceConfigGetCaps(TVideoDeviceConfig* obj)
    {
        return (TVideoDeviceCaps*)((nint)obj + 92);
    }

    /// <summary>
    /// The video device config sits at offset 936 of the codec config, the same offset
    /// HardVideoEncoderConfigDeviceValueIsZero uses on an encoder config.
    /// </summary>
    internal static unsafe TVideoDeviceConfig* VideoCodecConfigGetDeviceConfig(TVidCodecConfig* obj)
    {
        return (TVideoDeviceConfig*)((nint)obj + 936);
    }

    /// <summary>
    /// Copy-constructs: obj is treated as uninitialized, so no Clear runs first and any earlier
    /// buffer in obj is neither read nor freed.
    /// </summary>
    internal static unsafe TDiscreetValueArray* DiscreetValueArrayInit(TDiscreetValueArray* obj, TDiscreetValueArray* rCopy)
    {
        DiscreetValueArrayCopy(obj, rCopy);
        return obj;
    }

    /// <summary>
    /// Zeroes the buffer pointer at offset 0 and the count at offset 4; the ownership byte at
    /// offset 8 is not written here.
    /// </summary>
    internal static unsafe TDiscreetValueArray* DiscreetValueArrayInit(TDiscreetValueArray* obj)
    {
        *(int*)obj = 0;
        *(int*)((nint)obj + 4) = 0;
        return obj;
    }

    /// <summary>
    /// Frees the buffer only when the ownership byte at offset 8 is nonzero and the pointer is
    /// non-null, then zeroes pointer and count. A borrowed buffer is simply forgotten.
    /// </summary>
    internal static unsafe void DiscreetValueArrayDestroy(TDiscreetValueArray* obj)
    {
        if (((sbyte)(*(byte*)((nint)obj + 8))) != 0)
        {
            uint _Src = (uint)((*(int*)obj));
            if (_Src != 0u)
            {
                free(_Src);
            }
        }
        *(int*)obj = 0;
        *(int*)((nint)obj + 4) = 0;
    }

    /// <summary>
    /// Same steps as DiscreetValueArrayDestroy. Assign calls it before copying so that an owned
    /// buffer is released first.
    /// </summary>
    internal static unsafe void DiscreetValueArrayClear(TDiscreetValueArray* obj)
    {
        if (((sbyte)(*(byte*)((nint)obj + 8))) != 0)
        {
            uint _Src = (uint)((*(int*)obj));
            if (_Src != 0u)
            {
                free(_Src);
            }
        }
        *(int*)obj = 0;
        *(int*)((nint)obj + 4) = 0;
    }

    /// <summary>
    /// Releases any owned buffer, then stores the caller's pointer and count and records fOwner.
    /// With fOwner true the array takes over the buffer and frees it on Clear, Destroy, Assign or
    /// the next Set, so the caller must not free it too.
    /// </summary>
    internal static unsafe void DiscreetValueArraySet(TDiscreetValueArray* obj, int* pnArray, int nSize, [MarshalAs(UnmanagedType.U1)] bool fOwner)
    {
        if (((sbyte)(*(byte*)((nint)obj + 8))) != 0)
        {
            uint _Src = (uint)((*(int*)obj));
            if (_Src != 0u)
            {
                free(_Src);
            }
        }
        *(int*)obj = (int)pnArray;
        *(int*)((nint)obj + 4) = nSize;
        *(bool*)((nint)obj + 8) = fOwner;
    }

    /// <summary>
    /// Indexes run from 0 to count - 1. With a count of 0, GetLastIndex returns -1, so a loop from
    /// first to last runs no times.
    /// </summary>
    internal static unsafe int DiscreetValueArrayGetFirstIndex(TDiscreetValueArray* obj)
    {
        return 0;
    }

    internal static unsafe int DiscreetValueArrayGetLastIndex(TDiscreetValueArray* obj)
    {
        return ((*(int*)((nint)obj + 4) - 1));
    }

    /// <summary>
    /// The self-assignment check matters: without it, Clear would free an owned buffer and Copy
    /// would then read from the freed memory.
    /// </summary>
    internal static unsafe TDiscreetValueArray* DiscreetValueArrayAssign(TDiscreetValueArray* obj, TDiscreetValueArray* rRight)
    {
        if (obj != rRight)
        {
            DiscreetValueArrayClear(obj);
            DiscreetValueArrayCopy(obj, rRight);
        }
        return obj;
    }

    /// <summary>
    /// Copies the count and the ownership flag first. An owning source gets a fresh buffer of count
    /// * 4 bytes filled from the source, so 5 values give a 20-byte allocation. A non-owning source
    /// has only its pointer copied, so both arrays share storage and neither frees it.
    /// </summary>
    internal static unsafe void DiscreetValueArrayCopy(TDiscreetValueArray* obj, TDiscreetValueArray* rCopy)
    {
        *(int*)((nint)obj + 4) = *(int*)((nint)rCopy + 4);
        *(byte*)((nint)obj + 8) = *(byte*)((nint)rCopy + 8);
        if (((sbyte)(*(byte*)((nint)rCopy + 8))) != 0)
        {
            uint _Count;
            void* _Ptr;
            uint _Count2 = (uint)((*(int*)((nint)obj + 4)));
            uint _Count3;
            // Counts above 1073741823 would overflow the shift by 2 (0x40000000 << 2 wraps to 0),
            // so the request saturates to uint.MaxValue instead of asking for a wrapped, too-small
            // size.
            if (_Count2 <= 1073741823u)
            {
                _Count3 = _Count2 << 2;
            }
            else
            {
                _Count3 = uint.MaxValue;
            }
            _Ptr = malloc(_Count3);
            *(int*)obj = (int)_Ptr;
            _Count = (uint)((*(int*)((nint)obj + 4) * 4));
            // Copies count * 4 bytes from the source buffer whose pointer is stored at offset 0 of
            // rCopy.
            memcpy_s(_Ptr, _Count, *(int*)rCopy, _Count);
        }
        else
        {
            *(int*)obj = *(int*)rCopy;
        }
    }

    /// <summary>
    /// Unlike the embedded-record accessors, this loads the pointer stored at offset 584 and
    /// returns it, so the result points to a separate record.
    /// </summary>
    internal static unsafe TVideoCompressionConfig* VideoCompressionConfigExGetConfig(TVideoCompressionConfigEx* obj)
    {
        return (TVideoCompressionConfig*)(*(int*)((nint)obj + 584));
    }

    /// <summary>
    /// Motion detection caps bits are held from offset 12; bit 15 is the top bit of byte 13.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MotionDetectionCapsBit2(TMotionDetectionCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 12) >> 2) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MotionDetectionCapsBit3(TMotionDetectionCaps* obj)
    {
        return ((byte)((((*(byte*)((nint)obj + 12) >> 3) & 1))) != 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MotionDetectionCapsBit15(TMotionDetectionCaps* obj)
    {
        return ((byte)(((byte)((*(byte*)((nint)obj + 13) >> 7)))) != 0);
    }

    /// <summary>
    /// Static stream config layout: device config at 24, string at 224, motion caps at 248, network
    /// config at 296, a flag byte at 368 and a further byte at 369.
    /// </summary>
    internal static unsafe TVideoDeviceConfig* VideoStreamStaticConfigGetDeviceConfig(TVideoStreamStaticConfig* obj)
    {
        return (TVideoDeviceConfig*)((nint)obj + 24);
    }

    internal static unsafe TStringEx* VideoStreamStaticConfigGetString(TVideoStreamStaticConfig* obj)
    {
        return (TStringEx*)((nint)obj + 224);
    }

    internal static unsafe TMotionDetectionCaps* VideoStreamStaticConfigGetMotionDetectionCaps(TVideoStreamStaticConfig* obj)
    {
        return (TMotionDetectionCaps*)((nint)obj + 248);
    }

    internal static unsafe TNetworkConfig* VideoStreamStaticConfigGetNetworkConfig(TVideoStreamStaticConfig* obj)
    {
        return (TNetworkConfig*)((nint)obj + 296);
    }

    /// <summary>
    /// Any nonzero byte at 368 counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VideoStreamStaticConfigGetFlagAt368(TVideoStreamStaticConfig* obj)
    {
        return (((*(byte*)((nint)obj + 368)) != 0L));
    }

    internal static unsafe byte VideoStreamStaticConfigGetByteAt369(TVideoStreamStaticConfig* obj)
    {
        return (*(byte*)((nint)obj + 369));
    }

    /// <summary>
    /// Delegates to VideoDeviceConfigGetDataFormatCount on the device config at offset 24, the same
    /// address VideoStreamStaticConfigGetDeviceConfig returns.
    /// </summary>
    internal static unsafe uint VideoStreamStaticConfigGetDeviceValue(TVideoStreamStaticConfig* obj)
    {
        return (uint)(VideoDeviceConfigGetDataFormatCount((TVideoDeviceConfig*)((nint)obj + 24)));
    }

    /// <summary>
    /// Connection type of the network config embedded at 296, with the masking rule of
    /// NetworkConfigGetConnectionType.
    /// </summary>
    internal static unsafe eConnectionType VideoStreamStaticConfigGetConnectionType(TVideoStreamStaticConfig* obj)
    {
        return NetworkConfigGetConnectionType((TNetworkConfig*)((nint)obj + 296));
    }

    /// <summary>
    /// Address of the compression config list embedded 28 bytes into the dynamic config.
    /// </summary>
    internal static unsafe TVideoCompressionConfigList* VideoStreamDynamicConfigGetCompressionConfigs(TVideoStreamDynamicConfig* obj)
    {
        return (TVideoCompressionConfigList*)((nint)obj + 28);
    }

    /// <summary>
    /// A key is identified only by the int at offset 8, and -1 marks an invalid key. The assign,
    /// equality and ordering helpers below copy or compare that word alone.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ObjectKeyIsValid(CObjectKey* obj)
    {
        return (*(int*)((nint)obj + 8)) != -1;
    }

    /// <summary>
    /// Copies only the identifying word; other bytes of the key are left unchanged.
    /// </summary>
    internal static unsafe void ObjectKeyAssign(CObjectKey* obj, CObjectKey* key)
    {
        *(int*)((nint)obj + 8) = *(int*)((nint)key + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ObjectKeyEquals(CObjectKey* obj, CObjectKey* key)
    {
        return (*(int*)((nint)obj + 8)) == (*(int*)((nint)key + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ObjectKeyNotEquals(CObjectKey* obj, CObjectKey* key)
    {
        return (*(int*)((nint)obj + 8)) != (*(int*)((nint)key + 8));
    }

    /// <summary>
    /// Signed comparison, so the invalid value -1 orders before any id of 0 or more.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ObjectKeyLess(CObjectKey* obj, CObjectKey* key)
    {
        return (*(int*)((nint)obj + 8)) < (*(int*)((nint)key + 8));
    }

    /// <summary>
    /// Picks the character data of strParam. When its capacity word at offset 20 is 8 or more, the
    /// characters live in a separate buffer whose pointer is at offset 0; otherwise they are stored
    /// inline from offset 0. Matches when StringExCompare against the pair's string at offset 4
    /// returns 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GenericStringParamMatches(TGenericStringParamValuePair* obj, TStringEx* strParam)
    {
        char* pwzParam = (char*)strParam;
        if (((uint)(*(int*)((nint)strParam + 20))) >= 8u)
        {
            pwzParam = (char*)(*(int*)strParam);
        }
        return StringExCompare((TStringEx*)((nint)obj + 4), pwzParam) == 0;
    }

    /// <summary>
    /// The static and dynamic stream config lists are embedded at offsets 1136 and 1156 of the
    /// encoder config.
    /// </summary>
    internal static unsafe TVideoStreamStaticConfigList* HardVideoEncoderConfigGetStaticConfigs(THardVideoEncoderConfig* obj)
    {
        return (TVideoStreamStaticConfigList*)((nint)obj + 1136);
    }

    internal static unsafe TVideoStreamDynamicConfigList* HardVideoEncoderConfigGetDynamicConfigs(THardVideoEncoderConfig* obj)
    {
        return (TVideoStreamDynamicConfigList*)((nint)obj + 1156);
    }

    /// <summary>
    /// True when the data format count of the device config at offset 936 is 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HardVideoEncoderConfigDeviceValueIsZero(THardVideoEncoderConfig* obj)
    {
        return VideoDeviceConfigGetDataFormatCount((TVideoDeviceConfig*)((nint)obj + 936)) == 0;
    }

    /// <summary>
    /// Has no body, so destroying a bit rate record releases nothing.
    /// </summary>
    internal static unsafe void BitRateDestroy(TBitRate* obj)
    {
    }

    /// <summary>
    /// An iterator holds one node pointer, and the resolution value starts 16 bytes into its node.
    /// </summary>
    internal static unsafe TVideoResolution* ResolutionIteratorGetValue(std.hp* obj)
    {
        return (TVideoResolution*)(*(int*)obj + 16);
    }

    /// <summary>
    /// List nodes hold the next pointer at 0, the previous pointer at 4 and the value at 8, so
    /// every list iterator's value is node + 8. Here that value is itself a pointer to the element.
    /// </summary>
    internal static unsafe TVideoCompressionConfigEx** CompressionConfigIteratorGetValue(std.kb* obj)
    {
        return (TVideoCompressionConfigEx**)(*(int*)obj + 8);
    }

    internal static unsafe TEncoderCommand** EncoderCommandIteratorGetValue(std.kc* obj)
    {
        return (TEncoderCommand**)(*(int*)obj + 8);
    }

    /// <summary>
    /// Iterators are equal when they hold the same node pointer; the owning list is not compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EncoderCommandConstIteratorNotEquals(std.hq* obj, std.hq* _Right)
    {
        return *(int*)obj != *(int*)_Right;
    }

    internal static unsafe TVideoStreamDynamicConfig** DynamicConfigIteratorGetValue(std.kd* obj)
    {
        return (TVideoStreamDynamicConfig**)(*(int*)obj + 8);
    }

    internal static unsafe TVideoStreamStaticConfig** StaticConfigIteratorGetValue(std.ke* obj)
    {
        return (TVideoStreamStaticConfig**)(*(int*)obj + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DynamicConfigConstIteratorNotEquals(std.hy* obj, std.hy* _Right)
    {
        return *(int*)obj != *(int*)_Right;
    }

    internal static unsafe TVideoStreamDynamicConfig** DynamicConfigConstIteratorGetValue(std.hy* obj)
    {
        return (TVideoStreamDynamicConfig**)(*(int*)obj + 8);
    }

    /// <summary>
    /// Copies the list's first word, its head node pointer, into the caller's iterator n and
    /// returns n.
    /// </summary>
    internal static unsafe std.kd* DynamicConfigListGetFirst(std.lx* obj, std.kd* n)
    {
        *(int*)n = *(int*)obj;
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StaticConfigConstIteratorNotEquals(std.hx* obj, std.hx* _Right)
    {
        return *(int*)obj != *(int*)_Right;
    }

    internal static unsafe TVideoStreamStaticConfig** StaticConfigConstIteratorGetValue(std.hx* obj)
    {
        return (TVideoStreamStaticConfig**)(*(int*)obj + 8);
    }

    internal static unsafe std.ke* StaticConfigListGetFirst(std.lz* obj, std.ke* n)
    {
        *(int*)n = *(int*)obj;
        return n;
    }

    /// <summary>
    /// The element count lives in the word at offset 4 of the list.
    /// </summary>
    internal static unsafe uint ListGetSize(std.ma* obj)
    {
        return (uint)((*(int*)((nint)obj + 4)));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EncoderCommandListIsEmpty(std.mi* obj)
    {
        return (*(int*)((nint)obj + 4)) == 0;
    }

    internal static unsafe std.kc* EncoderCommandListGetFirst(std.mi* obj, std.kc* n)
    {
        *(int*)n = *(int*)obj;
        return n;
    }

    /// <summary>
    /// Zeroes both words of the pair and returns it for chaining.
    /// </summary>
    internal static unsafe std.mu* ResetNodePair(std.mu* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    /// <summary>
    /// Every iterator Init stores only the node pointer. The list argument is accepted but not
    /// recorded, so these iterators cannot tell which list they belong to.
    /// </summary>
    internal static unsafe std.hy* DynamicConfigConstIteratorInit(std.hy* h, std.nf* _Pnode, std.ng* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    internal static unsafe std.kd* DynamicConfigIteratorInit(std.kd* h, std.nf* _Pnode, std.ng* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    internal static unsafe std.hx* StaticConfigConstIteratorInit(std.hx* h, std.nh* _Pnode, std.ni* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    internal static unsafe std.ke* StaticConfigIteratorInit(std.ke* h, std.nh* _Pnode, std.ni* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    internal static unsafe std.kb* CompressionConfigIteratorInit(std.kb* h, std.nj* _Pnode, std.nk* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    internal static unsafe std.kc* EncoderCommandIteratorInit(std.kc* h, std.np* _Pnode, std.nq* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    internal static unsafe std.hw* CompressionConfigConstIteratorInit(std.hw* h, std.nj* _Pnode, std.nk* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    internal static unsafe std.hq* EncoderCommandConstIteratorInit(std.hq* h, std.np* _Pnode, std.nq* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    internal static unsafe std.hp* ResolutionIteratorInit(std.hp* h, std.nv* _Pnode, std.nw* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    internal static unsafe TVideoCompressionConfigEx** CompressionConfigConstIteratorGetValue(std.hw* obj)
    {
        return (TVideoCompressionConfigEx**)(*(int*)obj + 8);
    }

    internal static unsafe std.nx* CompressionConfigUncheckedIteratorInit(std.nx* h, std.nj* _Pnode, std.nk* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EncoderCommandConstIteratorEquals(std.hq* obj, std.hq* _Right)
    {
        return (*(int*)obj) == (*(int*)_Right);
    }

    internal static unsafe TEncoderCommand** EncoderCommandConstIteratorGetValue(std.hq* obj)
    {
        return (TEncoderCommand**)(*(int*)obj + 8);
    }

    internal static unsafe std.ny* EncoderCommandUncheckedIteratorInit(std.ny* h, std.np* _Pnode, std.nq* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DynamicConfigConstIteratorEquals(std.hy* obj, std.hy* _Right)
    {
        return (*(int*)obj) == (*(int*)_Right);
    }

    internal static unsafe std.lw* DynamicConfigUncheckedIteratorInit(std.lw* h, std.nf* _Pnode, std.ng* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StaticConfigConstIteratorEquals(std.hx* obj, std.hx* _Right)
    {
        return (*(int*)obj) == (*(int*)_Right);
    }

    internal static unsafe std.ly* StaticConfigUncheckedIteratorInit(std.ly* h, std.nh* _Pnode, std.ni* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    /// <summary>
    /// The node list starts at offset 0 of the resolution list, so the cast needs no offset.
    /// </summary>
    internal static unsafe std.nw* ResolutionListGetNodeList(std.mj* obj)
    {
        return (std.nw*)obj;
    }

    internal static unsafe std.jl* TreeIteratorInit(std.jl* h, std.ok* _Pnode, std.ol* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    /// <summary>
    /// Picks the parameter's characters by the same inline-or-heap rule as
    /// GenericStringParamMatches, then compares them with the name stored 4 bytes into h using
    /// StringExEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ParameterNameMatches(qw* h, TStringEx* Parameter)
    {
        nint name = (nint)h + 4;
        char* text = (char*)Parameter;
        if (((uint)(*(int*)((nint)Parameter + 20))) >= 8u)
        {
            text = (char*)(*(int*)Parameter);
        }
        return StringExEquals((TStringEx*)name, text);
    }

    /// <summary>
    /// The Forward and Move overloads return their argument unchanged; they only carry a pointer
    /// through to the next call.
    /// </summary>
    internal static unsafe std.ng* Forward(std.ng* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ni* Forward(std.ni* _Val)
    {
        return _Val;
    }

    internal static unsafe std.nk* Forward(std.nk* _Val)
    {
        return _Val;
    }

    internal static unsafe std.nq* Forward(std.nq* _Val)
    {
        return _Val;
    }

    internal static unsafe std.nw* Forward(std.nw* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Releases the command's attribute list by treating the command as an XML config record
    /// starting at the same address.
    /// </summary>
    internal static unsafe void EncoderCommandDestroy(TEncoderCommand* obj)
    {
        CleanAttributeList((TXmlConfig*)obj);
    }

    internal static unsafe uint EncoderCommandListGetSize(std.mi* obj)
    {
        return (uint)((*(int*)((nint)obj + 4)));
    }

    internal static unsafe std.hq* EncoderCommandListGetFirst(std.mi* obj, std.hq* n)
    {
        *(int*)n = *(int*)obj;
        return n;
    }

    /// <summary>
    /// Frees the head node through EncoderCommandListFreeHead. The list's head pointer is not
    /// cleared, so the list must not be used after this call.
    /// </summary>
    internal static unsafe void EncoderCommandListDestroy(std.mi* obj)
    {
        EncoderCommandListFreeHead(obj);
    }

    /// <summary>
    /// When the word at offset 4 is nonzero, it is handed to DeallocateBytes with a size of 24, the
    /// size AllocateVectorProxy requests.
    /// </summary>
    internal static unsafe void ReleaseVectorProxy(std.wk* h)
    {
        uint _Count = (uint)((*(int*)((nint)h + 4)));
        if (_Count != 0u)
        {
            DeallocateBytes(_Count, 24u);
        }
    }

    /// <summary>
    /// Has no body, so releasing the node list frees nothing here.
    /// </summary>
    internal static unsafe void EncoderCommandNodeListRelease(std.nq* obj)
    {
    }

    internal static unsafe std.xs* EncoderCommandListGetAllocator(std.mi* obj)
    {
        return (std.xs*)obj;
    }

    /// <summary>
    /// First passes the head pointer to FreeNonHeadNodes, then releases the 12-byte head node
    /// itself. The head is read before it is freed because no other copy of it is kept.
    /// </summary>
    internal static unsafe void EncoderCommandListFreeHead(std.mi* obj)
    {
        FreeNonHeadNodes((std.xs*)obj, *(int*)obj);
        std.np* head = (std.np*)(*(int*)obj);
        DestroyNodePointer((std.np**)head);
        DestroyNodePointer((std.np**)((nint)head + 4));
        DeallocateBytes((void*)head, 12u);
    }

    /// <summary>
    /// Removes the half-open node range [_First, _Last). The node before _First is linked straight
    /// to _Last, then each removed node is freed as a 12-byte block and counted, and the list size
    /// at offset 4 drops by that count. An empty range returns _Last untouched. Example: erasing
    /// two nodes from a 5-element list leaves size 3.
    /// </summary>
    internal static unsafe std.np* EncoderCommandListErase(std.mi* h, std.np* _First, std.np* _Last)
    {
        if (((nint)_First) == ((nint)_Last))
        {
            return _Last;
        }
        uint _Num;
        std.np* _Nextnode;
        // The previous pointer sits at offset 4 of a node and the next pointer at offset 0.
        // Relinking happens before any node is freed, so the list stays linked while the loop
        // runs.
        std.np* _Prevnode = (std.np*)(*(int*)((nint)_First + 4));
        *(int*)_Prevnode = (int)_Last;
        *(int*)((nint)_Last + 4) = (int)_Prevnode;
        _Num = 0u;
        do
        {
            // The next pointer is read before the node is freed, because the node's memory cannot
            // be read afterwards.
            _Nextnode = (std.np*)(*(int*)_First);
            DestroyNodePointer((std.np**)_First);
            DestroyNodePointer((std.np**)((nint)_First + 4));
            DeallocateBytes((void*)_First, 12u);
            _First = _Nextnode;
            _Num++;
        }
        while ((nint)_Nextnode != (nint)_Last);
        *(int*)((nint)h + 4) = *(int*)((nint)h + 4) - (int)_Num;
        return _Last;
    }

    /// <summary>
    /// Wraps an existing node pointer in an iterator without checking that it belongs to h.
    /// </summary>
    internal static unsafe std.kc* EncoderCommandListMakeIterator(std.mi* h, std.kc* n, std.np* _Where)
    {
        *(int*)n = (int)_Where;
        return n;
    }

    internal static unsafe std.xv* TreeGetAllocator(std.ms* obj)
    {
        return (std.xv*)obj;
    }

    /// <summary>
    /// Same as the list GetFirst helpers: copies the tree's first word into the iterator.
    /// </summary>
    internal static unsafe std.jl* TreeGetFirst(std.ms* obj, std.jl* n)
    {
        *(int*)n = *(int*)obj;
        return n;
    }

    /// <summary>
    /// Always returns the source allocator, so a copied container uses the allocator of the one it
    /// was copied from.
    /// </summary>
    internal static unsafe std.xv* SelectAllocatorForCopy(std.xv* _Rhs, std.xv* _Al)
    {
        return _Rhs;
    }

    internal static unsafe std.xs* CompressedPairGetAllocator(std.yw* obj)
    {
        return (std.xs*)obj;
    }

    internal static unsafe void DestroyEncoderCommandNode(std.nq* list, std.np* _Ptr)
    {
    }

    internal static unsafe std.xv* PairGetAllocator(std.za* obj)
    {
        return (std.xv*)obj;
    }

    /// <summary>
    /// Tree elements are 24 bytes, so _Count elements release _Count * 24 bytes.
    /// </summary>
    internal static unsafe void DeallocateElements(std.xv* h, std.ok* _Ptr, uint _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 24u);
    }

    internal static unsafe _GUID* Forward(_GUID* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the element pointer from h into _Obj.
    /// </summary>
    internal static unsafe void AssignElementPointer(std.ok** _Obj, std.ok** h)
    {
        *(int*)_Obj = *(int*)h;
    }

    internal static unsafe void DestroyEncoderCommandRange(std.hq* _First, std.hq* _Last)
    {
    }

    /// <summary>
    /// DestroyNode and FreeNode do the same work: they run DestroyNodePointer on the next and
    /// previous links, which has no body, then release the 12-byte node.
    /// </summary>
    internal static unsafe void DestroyNode(std.xs* _Al, std.np* _Ptr)
    {
        DestroyNodePointer((std.np**)_Ptr);
        DestroyNodePointer((std.np**)((nint)_Ptr + 4));
        DeallocateBytes((void*)_Ptr, 12u);
    }

    internal static unsafe std.nq* Move(std.nq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Zeroes both words; the tag and the allocator argument are not stored.
    /// </summary>
    internal static unsafe std.za* PairInit(std.za* h, std._One_then_variadic_args_t tag, std.xv* _Val1)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe void FreeNode(std.xs* _Al, std.np* _Ptr)
    {
        DestroyNodePointer((std.np**)_Ptr);
        DestroyNodePointer((std.np**)((nint)_Ptr + 4));
        DeallocateBytes((void*)_Ptr, 12u);
    }

    /// <summary>
    /// Stores the allocator at offset 0 and clears the proxy word at offset 4 that
    /// AllocateVectorProxy fills and the Release helpers read.
    /// </summary>
    internal static unsafe std.zr* TreeProxyHolderInit(std.zr* h, std.xv* _Al_)
    {
        *(int*)h = (int)_Al_;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    /// <summary>
    /// When the word at offset 4 is nonzero, it is given to DeallocateBytes with a size of 12.
    /// </summary>
    internal static unsafe void ReleaseListProxy(std.zt* h)
    {
        uint _Count = (uint)((*(int*)((nint)h + 4)));
        if (_Count != 0u)
        {
            DeallocateBytes(_Count, 12u);
        }
    }

    /// <summary>
    /// Allocates a 24-byte proxy and records it at offset 4; ReleaseVectorProxy frees it with the
    /// same size.
    /// </summary>
    internal static unsafe void AllocateVectorProxy(std.wk* h)
    {
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 4) = (int)AllocateBytes(24u);
    }

    internal static unsafe std.wk* VectorProxyHolderInit(std.wk* h, std.xv* _Al_)
    {
        *(int*)h = (int)_Al_;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    /// <summary>
    /// 357913941 is uint.MaxValue / 12 rounded down: the largest node count whose 12-byte nodes
    /// still fit in a 32-bit byte size (357913941 * 12 = 4294967292).
    /// </summary>
    internal static unsafe uint EncoderCommandListMaxSize(std.mi* h)
    {
        return 357913941u;
    }

    /// <summary>
    /// Releases _Count contiguous 12-byte nodes. The product is not checked, so _Count must stay
    /// within NodeAllocatorMaxSize.
    /// </summary>
    internal static unsafe void DeallocateNodes(std.xs* allocator, std.np* _Ptr, uint _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 12u);
    }

    internal static unsafe std.ol* ResetListPair(std.ol* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe void ReleaseTreeProxy(std.ach* h)
    {
        uint _Count = (uint)((*(int*)((nint)h + 4)));
        if (_Count != 0u)
        {
            DeallocateBytes(_Count, 12u);
        }
    }

    internal static unsafe std.xs* EncoderCommandListGetNodeAllocator(std.mi* obj)
    {
        return (std.xs*)obj;
    }

    internal static unsafe uint NodeAllocatorMaxSize(std.xs* allocator)
    {
        return 357913941u;
    }

    /// <summary>
    /// 178956970 is uint.MaxValue / 24 rounded down, and 178956970 * 24 = 4294967280. One more
    /// element would wrap the 32-bit byte count, so larger requests go to _Xlength_error before any
    /// allocation.
    /// </summary>
    internal static unsafe std.ok* AllocateElements(std.xv* h, uint _Count)
    {
        if (_Count > 178956970u)
        {
            _Xlength_error();
        }
        return (std.ok*)AllocateBytes(_Count * 24u);
    }

    internal static unsafe std.xs* CompressedPairGetNodeAllocator(std.yw* obj)
    {
        return (std.xs*)obj;
    }

    internal static unsafe void ReleaseNodes(std.xs* h, std.np* _Ptr, uint _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 12u);
    }

    internal static unsafe std.ok** Move(std.ok** _Val)
    {
        return _Val;
    }

    internal static unsafe std.ok** Forward(std.ok** _Arg)
    {
        return _Arg;
    }

    internal static unsafe TEncoderCommand** Move(TEncoderCommand** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Has no body, so destroying the pointer slot releases nothing.
    /// </summary>
    internal static unsafe void DestroyEncoderCommandPointer(std.xs* allocator, TEncoderCommand** _Ptr)
    {
    }

    internal static unsafe TEncoderCommand** Forward(TEncoderCommand** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.xv* Forward(std.xv* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Has no body. DestroyNode, FreeNode, EncoderCommandListFreeHead and EncoderCommandListErase
    /// call it on each link, and it leaves the link untouched.
    /// </summary>
    internal static unsafe void DestroyNodePointer(std.np** _Obj)
    {
    }
}
