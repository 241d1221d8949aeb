/*
 * Declares native types in the global namespace: structs with no fields, sized only by their Size
 * attribute, and enums with no members. The structs work as fixed-size slots and pointer targets;
 * TDiagnosticListener, for one, holds a TDiagnosticServer pointer without any of that struct's
 * bytes being read from C#. A few are public, so other assemblies can name them, while the rest
 * stay internal. The enums still have int underneath, so any int cast to one keeps its value, and
 * each one's default is 0.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Eight bytes, the size of the Windows FILETIME pair of 32-bit halves, so it can hold that value
/// by position even though no field names the halves.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct _FILETIME
{
}

/// <summary>
/// Sixteen bytes, the size of System.Guid and of TGuid below, so a Guid's bytes fit in the same
/// space by value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct _GUID
{
}

/// <summary>
/// At 12 bytes this fits the Windows SECURITY_ATTRIBUTES layout in a 32-bit process, where its
/// pointer member takes 4 bytes; a 64-bit process lays that structure out larger.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal unsafe struct _SECURITY_ATTRIBUTES
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct amr
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct bjq
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct CChannelIface
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct CertificateUsage
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct CHighTimePair
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct CHighTimePairList
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal unsafe struct CObjectKey
{
}

internal enum EAddUnitErrorType
{
}

internal enum eCameraApplicationHardwareDetection
{
}

internal enum eChannelError
{
}

internal enum eConnectionType
{
}

internal enum eEntityType
{
}

/// <summary>
/// It is public, unlike most types here, so other assemblies can declare it or point to it. Its 4
/// bytes hold nothing readable.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public unsafe struct GxDirectoryProxyGuct
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct HINSTANCE__
{
}

/// <summary>
/// Four bytes, the width of a handle in a 32-bit process.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct HKEY__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct IGxAddressPool
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ILoggerFactory
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct qw
{
}

/// <summary>
/// At 400 bytes, with TAddUnitStatus at 488, passing one by value copies every byte, while a
/// pointer copies only an address.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 400)]
internal unsafe struct TAddUnitCommand
{
}

[StructLayout(LayoutKind.Sequential, Size = 488)]
internal unsafe struct TAddUnitStatus
{
}

/// <summary>
/// Sixteen bytes, the size of a Windows VARIANT in a 32-bit process.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct tagVARIANT
{
}

/// <summary>
/// Its nested EncryptionType is a type declaration, not a field, so it leaves these 4 bytes
/// unchanged. The enum is named TArchiverCollectionConfig.EncryptionType.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TArchiverCollectionConfig
{
    internal enum EncryptionType
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
internal unsafe struct TAttachEntity
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TAttachEntityList
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct TAudioAttributConfig
{
}

/// <summary>
/// It is public, like TOutputPinConfig and TVideoDecoderConfig, so these configs of 996, 976 and
/// 1040 bytes can appear in public signatures.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 996)]
public unsafe struct TAudioCodecConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
internal unsafe struct TAudioCompressionConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 52)]
internal unsafe struct TAudioDeviceCaps
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct TAudioDeviceConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TBitArray
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct TConnectionConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 128)]
internal unsafe struct TConsole
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TCoverageConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal unsafe struct TCustomEventActionCommand
{
}

[StructLayout(LayoutKind.Sequential, Size = 804)]
internal unsafe struct TDeviceConfig
{
}

/// <summary>
/// It is reached through TDiagnosticListener.server as a pointer, so that code can hold its address
/// without any of these 4 bytes being read.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TDiagnosticServer
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal unsafe struct TDiscreetValueArray
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TEncoderCommand
{
}

[StructLayout(LayoutKind.Sequential, Size = 800)]
internal unsafe struct TEventEntityConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 224)]
internal unsafe struct TFailOverApp
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TFormatParam
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TGenericHeader
{
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal unsafe struct TGenericStringParamValuePair
{
}

/// <summary>
/// Same 16 bytes as _GUID above, so both can take a Guid's bytes by position.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TGuid
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct TGxDirectoryProxy
{
}

[StructLayout(LayoutKind.Sequential, Size = 1252)]
internal unsafe struct THardVideoEncoderConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct TInputPinCaps
{
}

[StructLayout(LayoutKind.Sequential, Size = 972)]
internal unsafe struct TInputPinConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TMotionDetectionAnalyticsConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TMotionDetectionCaps
{
}

[StructLayout(LayoutKind.Sequential, Size = 692)]
internal unsafe struct TMotionDetectionConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TMotionDetectionConfigList
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct TMotionMap
{
}

[StructLayout(LayoutKind.Sequential, Size = 92)]
internal unsafe struct TMotionZone
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TMotionZoneList
{
}

[StructLayout(LayoutKind.Sequential, Size = 72)]
internal unsafe struct TNetworkConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 132)]
internal unsafe struct TNetworkConnection
{
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal unsafe struct TNTPConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TOmniStatus
{
}

[StructLayout(LayoutKind.Sequential, Size = 976)]
public unsafe struct TOutputPinConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TPtzMotorCaps
{
}

[StructLayout(LayoutKind.Sequential, Size = 1064)]
internal unsafe struct TPtzMotorConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TRegEditorImp
{
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
internal unsafe struct TRTPDataBuffer
{
}

/// <summary>
/// Its two nested header types are declarations only, so the outer 8 bytes come from Size alone.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct TRTPDataHeader
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct RTPHeader
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal unsafe struct RTPHeaderExtension
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct TSerializable
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct TSerialPortCaps
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TSourceListen
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TSRTPDataFooter
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal unsafe struct TTimeZoneConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct TUnitCaps
{
}

[StructLayout(LayoutKind.Sequential, Size = 60)]
internal unsafe struct TUnitLoginConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 96)]
internal unsafe struct TUnitNetworkConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 72)]
internal unsafe struct TUpdateEncryptionMasterKeyCommand
{
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
internal unsafe struct TValidConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 940)]
internal unsafe struct TVidCodecConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal unsafe struct TVideoAttributConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TVideoAttributConfigList
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TVideoCompressionConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 588)]
internal unsafe struct TVideoCompressionConfigEx
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TVideoCompressionConfigList
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe struct TVideoDataFormat
{
}

/// <summary>
/// Same 1040 bytes as TVideoEncoderConfig below, but this one is public. Neither shows a field, so
/// equal size is the only thing they are seen to share.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1040)]
public unsafe struct TVideoDecoderConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 96)]
internal unsafe struct TVideoDeviceCaps
{
}

[StructLayout(LayoutKind.Sequential, Size = 96)]
internal unsafe struct TVideoDeviceConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 1040)]
internal unsafe struct TVideoEncoderConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
internal unsafe struct TVideoResolution
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct TVideoStreamDynamicConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TVideoStreamDynamicConfigList
{
}

/// <summary>
/// Four bytes, a different size from the 424-byte TVideoStreamStaticConfig that
/// TVideoStreamEntityConfig holds by value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TVideoStreamStaticConfigList
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
internal unsafe struct TXmlConfig
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal unsafe struct TXmlConfigData
{
}

/// <summary>
/// The nested _HighTimeFormat enum has no members and takes no space in these 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct CHighTime
{
    internal enum _HighTimeFormat
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TSocketThreadPool
{
}

/// <summary>
/// Twenty-four bytes, the size of a Windows CRITICAL_SECTION in a 32-bit process.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal unsafe struct _RTL_CRITICAL_SECTION
{
}
