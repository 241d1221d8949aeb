/*
 * Checks how native entity configs convert into managed EntityCaps and how native unit events
 * convert into ExtensionEvent. Each caps test zero-fills a native config struct on the stack and
 * writes fields at the offsets the converter reads. It then passes the struct through Convert,
 * which stamps the entity type and guid into the shared TEntityConfig header before converting.
 * Values come back as strings in the Params container, so booleans compare as "True" and "False"
 * and numbers in decimal.
 */
using System;
using ExtensionWrapper;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
using Lantedor.UnitCertificationTool.Utils;
using Xunit;

public unsafe class CapsConverterTests
{
    // An extension author's caps converter, with no overrides
    private class AuthorCapsConverter : CapsConverter
    {
    }

    /// <summary>
    /// The header fields are overwritten on each call, so one struct can be converted again as
    /// another type, as the output pin test does with TET_PTZ.
    /// </summary>
    private static EntityCaps Convert(void* entityConfig, TTypeEntity entityType, Guid entityGuid)
    {
        ((TEntityConfig*)entityConfig)->entityType = (int)entityType;
        ((TEntityConfig*)entityConfig)->entityGuid = entityGuid;
        return new AuthorCapsConverter().ConvertCaps((TEntityConfig*)entityConfig);
    }

    /// <summary>
    /// Copies the text into the first seven characters of the string's inline buffer and sets no
    /// size field. This relies on the string being zeroed, so its capacity at byte 20 reads 0 and
    /// the text stays inline, and the zeros after the text end it. Text longer than seven
    /// characters makes CopyTo throw.
    /// </summary>
    private static void Write(TStringEx* nativeString, string text)
    {
        text.AsSpan().CopyTo(new Span<char>(nativeString, 7));
    }

    [Fact]
    public void ConvertsUnitCaps()
    {
        TUnitConfig unit = new TUnitConfig();
        Write(&unit.szModel, "Q6155");
        Write(&unit.szManufacturer, "Axis");
        Write(&unit.szVersionNumber, "10.12");
        Write(&unit.szSerialNumber, "ACCC8E");
        unit.nMaxMotionRecords = 12;
        unit.bSupportsMultiCast = 1;
        // The caps flags are a 64-bit field at byte 1288 of the unit config. Bits 35, 33 and 59
        // should turn on the audio group and leave the video group False. The second pass replaces
        // the whole field with bits 36, 34 and 37 and expects both groups to flip.
        ulong* capsFlags = (ulong*)((byte*)&unit + 1288);
        *capsFlags = 1UL << 35 | 1UL << 33 | 1UL << 59;
        Guid unitGuid = Guid.NewGuid();

        EntityCaps caps = Convert(&unit, TTypeEntity.TET_UNIT, unitGuid);
        Assert.Equal(EntityType.Unit, caps.EntityType);
        Assert.Equal(unitGuid, caps.EntityGuid);
        Assert.Equal("Q6155", caps.Params[ParameterType.Model].Value);
        Assert.Equal("Axis", caps.Params[ParameterType.Manufacturer].Value);
        Assert.Equal("10.12", caps.Params[ParameterType.UnitFirmwareVersion].Value);
        Assert.Equal("ACCC8E", caps.Params[ParameterType.SerialNumber].Value);
        Assert.Equal("12", caps.Params[ParameterType.MotionInfosMaxCount].Value);
        Assert.Equal("True", caps.Params[ParameterType.MulticastSupported].Value);
        // bCanChangeIpAddress is left zero, so this flag converts to False.
        Assert.Equal("False", caps.Params[ParameterType.IPAddressConfigurable].Value);
        AssertFlags(caps, "True", ParameterType.Audio, ParameterType.HasConfigurableAudioSettings, ParameterType.HasFactoryReset);
        AssertFlags(caps, "False", ParameterType.Video, ParameterType.HasConfigurableVideoSettings, ParameterType.HasCustomReboot);

        *capsFlags = 1UL << 36 | 1UL << 34 | 1UL << 37;
        caps = Convert(&unit, TTypeEntity.TET_UNIT, unitGuid);
        AssertFlags(caps, "False", ParameterType.Audio, ParameterType.HasConfigurableAudioSettings, ParameterType.HasFactoryReset);
        AssertFlags(caps, "True", ParameterType.Video, ParameterType.HasConfigurableVideoSettings, ParameterType.HasCustomReboot);
    }

    private static void AssertFlags(EntityCaps caps, string value, params ParameterType[] flags)
    {
        foreach (ParameterType flag in flags)
        {
            Assert.Equal(value, caps.Params[flag].Value);
        }
    }

    [Fact]
    public void ConvertsAudioDecoderCapsWithAndWithoutTheSpeedBits()
    {
        TAudioCodecConfig audio = new TAudioCodecConfig();
        // The device caps block starts at byte 996 of the audio codec config. Bytes 48 and 49 hold
        // capability bits, and offsets 32 and 36 hold the default and maximum bitrates as uints.
        byte* deviceCaps = (byte*)&audio + 996;
        deviceCaps[48] = 0xC0;
        deviceCaps[49] = 1 << 2 | 1 << 4;
        *(uint*)(deviceCaps + 32) = 64000u;
        *(uint*)(deviceCaps + 36) = 128000u;

        EntityCaps caps = Convert(&audio, TTypeEntity.TET_AUDIODECODER, Guid.NewGuid());
        Assert.Equal(EntityType.AudioDecoder, caps.EntityType);
        Assert.Equal("True", caps.Params[ParameterType.ConfigurableSpeed].Value);
        Assert.Equal("True", caps.Params[ParameterType.ConfigurablePitch].Value);
        Assert.Equal("True", caps.Params[ParameterType.ConfigurableSampleRate].Value);
        Assert.Equal("False", caps.Params[ParameterType.ConfigurableChannelCount].Value);
        Assert.Equal("True", caps.Params[ParameterType.BitRateMutable].Value);
        Assert.Equal("64000", caps.Params[ParameterType.BitRateDefault].Value);
        Assert.Equal("128000", caps.Params[ParameterType.BitRateMaximum].Value);

        // Going from 0xC0 to 0x80 clears only bit 6, and both speed and pitch turn False, so bit 7
        // alone sets neither.
        deviceCaps[48] = 0x80;
        caps = Convert(&audio, TTypeEntity.TET_AUDIODECODER, Guid.NewGuid());
        Assert.Equal("False", caps.Params[ParameterType.ConfigurableSpeed].Value);
        Assert.Equal("False", caps.Params[ParameterType.ConfigurablePitch].Value);
    }

    [Fact]
    public void ConvertsOutputPinCapsAndNoneForAnEntityWithoutCaps()
    {
        TOutputPinConfig outputPin = new TOutputPinConfig();
        Guid outputPinGuid = Guid.NewGuid();

        EntityCaps caps = Convert(&outputPin, TTypeEntity.TET_OUTPUTPIN, outputPinGuid);
        Assert.Equal(EntityType.OutputPin, caps.EntityType);
        Assert.Equal(outputPinGuid, caps.EntityGuid);
        // An output pin gets caps with its type and guid but no parameters, while the PTZ type
        // gives null rather than empty caps.
        Assert.Empty(caps.Params);

        Assert.Null(Convert(&outputPin, TTypeEntity.TET_PTZ, outputPinGuid));
    }

    [Fact]
    public void ConvertsStreamBitrates()
    {
        TVideoStreamEntityConfig stream = new TVideoStreamEntityConfig();
        stream.staticConfig.streamConfig.nDefaultBitrate = 1500;
        stream.staticConfig.streamConfig.nMaxBitrate = 6000;

        EntityCaps caps = Convert(&stream, TTypeEntity.TET_VIDEOSTREAM, Guid.NewGuid());
        Assert.Equal(EntityType.VideoStream, caps.EntityType);
        // Only the two bitrates are set, and the zeroed rest of the static config leaves both
        // mutability flags False.
        Assert.Equal("False", caps.Params[ParameterType.BitRateMutable].Value);
        Assert.Equal("1500", caps.Params[ParameterType.BitRateDefault].Value);
        Assert.Equal("6000", caps.Params[ParameterType.BitRateMaximum].Value);
        Assert.Equal("False", caps.Params[ParameterType.GOPSizeMutable].Value);
    }

    [Fact]
    public void ConvertsUnitEvents()
    {
        COmniEvent nativeEvent = new COmniEvent();
        nativeEvent.entityGuid = Guid.NewGuid();
        // The value 9 just has to come back unchanged in EventType, along with the guid.
        nativeEvent.eventType = 9u;

        ExtensionEvent unitEvent = ExtensionWrapperHelpers.ConvertNativeOmniEventToManaged(&nativeEvent);
        Assert.Equal(nativeEvent.entityGuid, unitEvent.EntityGuid);
        Assert.Equal(9u, unitEvent.EventType);
    }
}
