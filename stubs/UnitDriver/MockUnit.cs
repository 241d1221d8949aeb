// Stand-in for a camera unit (a device), which is not here: a unit with a video encoder, a video stream and a PTZ,
// whose entity configs the unit driver stand-in (UnitDriver.cs) serves from native memory. The host plugs it into the
// driver, moves its PTZ and has it raise events.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ExtensionWrapper;

public sealed unsafe class MockUnit
{
    public readonly Guid UnitGuid = Guid.NewGuid();
    public readonly Guid VideoEncoderGuid = Guid.NewGuid();
    public readonly Guid VideoStreamGuid = Guid.NewGuid();
    public readonly Guid PtzGuid = Guid.NewGuid();

    // The native config of each entity, by entity guid
    private readonly Dictionary<Guid, nint> entityConfigs = new Dictionary<Guid, nint>();
    private int pan, tilt, zoom;

    private MockUnit(string model, string ipAddress)
    {
        TUnitConfig* unit = (TUnitConfig*)NewEntityConfig(UnitGuid, TTypeEntity.TET_UNIT, sizeof(TUnitConfig));
        SetString(&unit->szModel, model);
        SetString(&unit->szManufacturer, "Lantedor Mock Devices");
        SetString(&unit->szVersionNumber, "1.0.0");
        SetString(&unit->szSerialNumber, UnitGuid.ToString("N").Substring(0, 12));
        SetString(&unit->ipAddress, ipAddress);
        unit->nMaxMotionRecords = 16;
        unit->bCanChangeIpAddress = 1;
        unit->bSupportsMultiCast = 1;
        unit->commandPort = 80;
        unit->discoveryPort = 554;
        // Caps flags: video, configurable video settings, custom reboot
        *(ulong*)((byte*)unit + 1288) = 1UL << 36 | 1UL << 34 | 1UL << 37;

        NewEntityConfig(VideoEncoderGuid, TTypeEntity.TET_VIDEOENCODER, 1040);
        TVideoStreamEntityConfig* stream = (TVideoStreamEntityConfig*)NewEntityConfig(VideoStreamGuid, TTypeEntity.TET_VIDEOSTREAM, sizeof(TVideoStreamEntityConfig));
        stream->staticConfig.streamConfig.nDefaultBitrate = 2048;
        stream->staticConfig.streamConfig.nMaxBitrate = 8192;
        NewEntityConfig(PtzGuid, TTypeEntity.TET_PTZ, 1064);
    }

    /// <summary>
    /// Plugs a new unit into the unit driver, which registers its entities with every extension wrapper
    /// </summary>
    public static MockUnit PlugIn(string model, string ipAddress)
    {
        MockUnit unit = new MockUnit(model, ipAddress);
        Module1.PlugInUnit(unit);
        return unit;
    }

    internal IEnumerable<nint> EntityConfigs
    {
        get { return entityConfigs.Values; }
    }

    /// <summary>
    /// The position of the PTZ, as the unit reports it
    /// </summary>
    internal string PtzPosition
    {
        get { return string.Format("Pan={0} Tilt={1} Zoom={2}", pan, tilt, zoom); }
    }

    /// <returns>The native config of the unit's entity, null if the unit has no such entity</returns>
    public TEntityConfig* GetEntityConfig(Guid entityGuid)
    {
        nint entityConfig;
        return entityConfigs.TryGetValue(entityGuid, out entityConfig) ? (TEntityConfig*)entityConfig : null;
    }

    public void MovePtz(int pan, int tilt, int zoom)
    {
        this.pan = pan;
        this.tilt = tilt;
        this.zoom = zoom;
    }

    /// <summary>
    /// The unit raises an event on one of its entities, which the driver passes to every extension wrapper
    /// </summary>
    public void RaiseEvent(Guid entityGuid, uint eventType)
    {
        COmniEvent unitEvent = new COmniEvent();
        unitEvent.entityGuid = entityGuid;
        unitEvent.eventType = eventType;
        Module1.RaiseUnitEvent(&unitEvent);
    }

    private static void SetString(TStringEx* nativeString, string text)
    {
        Module1.AssignWideString((std.zh*)nativeString, text);
    }

    private TEntityConfig* NewEntityConfig(Guid entityGuid, TTypeEntity entityType, int size)
    {
        TEntityConfig* entityConfig = (TEntityConfig*)NativeMemory.AllocZeroed((nuint)size);
        entityConfig->entityType = (int)entityType;
        entityConfig->entityGuid = entityGuid;
        entityConfigs[entityGuid] = (nint)entityConfig;
        return entityConfig;
    }
}
