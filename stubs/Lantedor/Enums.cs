// Stand-in for Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums (the unit driver interfaces): the members the extension wrapper uses.
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums
{
    public enum ParameterType
    {
        Custom,
        Model,
        Manufacturer,
        UnitFirmwareVersion,
        SerialNumber,
        Audio,
        Video,
        HasConfigurableAudioSettings,
        HasConfigurableVideoSettings,
        MotionInfosMaxCount,
        IPAddressConfigurable,
        HasFactoryReset,
        HasCustomReboot,
        MulticastSupported,
        ConfigurableSpeed,
        ConfigurablePitch,
        ConfigurableSampleRate,
        ConfigurableChannelCount,
        BitRateMutable,
        BitRateDefault,
        BitRateMaximum,
        GOPSizeMutable
    }

    public enum EntityType
    {
        Unit,
        VideoDecoder,
        AudioDecoder,
        OutputPin,
        VideoStream
    }
}
