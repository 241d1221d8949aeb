using ExtensionWrapper;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Type of an entity, as its native config holds it (TEntityConfig.entityType)
/// </summary>
public enum TTypeEntity
{
    TET_UNIT,
    TET_VIDEOENCODER,
    TET_VIDEODECODER,
    TET_AUDIODECODER,
    TET_OUTPUTPIN,
    TET_PTZ,
    TET_VIDEOSTREAM
}

/// <summary>
/// Config of an entity. Every entity's config (unit, stream, decoder, ...) starts with it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 136)]
public unsafe struct TEntityConfig
{
    [FieldOffset(32)]
    public int entityType;
    [FieldOffset(40)]
    public Guid entityGuid;
}

[StructLayout(LayoutKind.Explicit, Size = 1296)]
public unsafe struct TUnitConfig
{
    [FieldOffset(136)]
    public TStringEx szModel;
    [FieldOffset(160)]
    public TStringEx szManufacturer;
    [FieldOffset(184)]
    public TStringEx szVersionNumber;
    [FieldOffset(208)]
    public TStringEx szSerialNumber;
    [FieldOffset(232)]
    public TStringEx ipAddress;
    [FieldOffset(256)]
    public int nMaxMotionRecords;
    [FieldOffset(260)]
    public int bCanChangeIpAddress;
    [FieldOffset(264)]
    public int bSupportsMultiCast;
    [FieldOffset(268)]
    public int commandPort;
    [FieldOffset(272)]
    public int discoveryPort;
}

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct TStreamingConfig
{
    [FieldOffset(0)]
    public int nDefaultBitrate;
    [FieldOffset(4)]
    public int nMaxBitrate;
}

[StructLayout(LayoutKind.Explicit, Size = 424)]
public unsafe struct TVideoStreamStaticConfig
{
    [FieldOffset(376)]
    public TStreamingConfig streamConfig;
}

/// <summary>
/// Config of a video stream entity
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1208)]
public unsafe struct TVideoStreamEntityConfig
{
    [FieldOffset(136)]
    public TVideoStreamStaticConfig staticConfig;
}

/// <summary>
/// A command for an entity, and its answer
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
internal unsafe struct TOmniCommand
{
    [FieldOffset(8)]
    internal int commandType;
    [FieldOffset(12)]
    internal Guid entityGuid;
    [FieldOffset(32)]
    internal TStringEx answer;
}

/// <summary>
/// An event that a unit raised on one of its entities
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct COmniEvent
{
    [FieldOffset(0)]
    public Guid entityGuid;
    [FieldOffset(16)]
    public uint eventType;
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct TTelnetServerConfig
{
    [FieldOffset(6)]
    internal ushort port;
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct TDiagnosticListener
{
    [FieldOffset(8)]
    internal TDiagnosticServer* server;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TelnetTraceParser
{
}

namespace ExtensionWrapper
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public unsafe struct ServiceImplGuct
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public unsafe struct SocketThreadPoolImpl
    {
    }
}
