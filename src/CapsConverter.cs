/*
 * Builds capability descriptions (EntityCaps) from native configuration structs reached through
 * unsafe pointers, with one virtual method per entity kind. Each Convert method first calls
 * InitCommonCaps with the pointer cast to TEntityConfig*, so the common part of each struct is
 * read the same way. For units and audio decoders it then fills a ParamValuePairContainer and
 * assigns it to caps.Params. Some feature bits are read from raw byte offsets instead of named
 * fields. The bit-rate and GOP helpers add entries to a container the caller passes in rather than
 * returning one.
 */
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;

namespace ExtensionWrapper
{
    public abstract partial class CapsConverter : ICapsConverter
    {
        public CapsConverter()
        {
        }

        /// <summary>
        /// Model, manufacturer, firmware and serial strings are copied into managed strings, while
        /// boolean features come either from single bits of one 64-bit flag word or from nonzero
        /// int fields.
        /// </summary>
        protected virtual unsafe EntityCaps ConvertUnitCaps(TUnitConfig* unitConfig)
        {
            EntityCaps caps = InitCommonCaps((TEntityConfig*)unitConfig, EntityType.Unit);
            ParamValuePairContainer paramsPair = new ParamValuePairContainer();
            paramsPair.UpdateOrAdd(ParameterType.Model, ExtensionWrapperHelpers.ConvertNativeStringToManaged(&unitConfig->szModel));
            // Reads eight bytes at a fixed byte offset in the unit struct as one flag word; each
            // test below shifts a bit down to position 0 and masks it, so a word with only bit 35
            // set gives Audio true and every other flag false.
            ulong capsFlags = *(ulong*)((byte*)unitConfig + 1288);
            bool bSupported = 0 != (capsFlags >> 35 & 0x01);
            paramsPair.UpdateOrAdd(ParameterType.Audio, bSupported);
            bSupported = 0 != (capsFlags >> 36 & 0x01);
            paramsPair.UpdateOrAdd(ParameterType.Video, bSupported);
            bSupported = 0 != (capsFlags >> 33 & 0x01);
            paramsPair.UpdateOrAdd(ParameterType.HasConfigurableAudioSettings, bSupported);
            bSupported = 0 != (capsFlags >> 34 & 0x01);
            paramsPair.UpdateOrAdd(ParameterType.HasConfigurableVideoSettings, bSupported);
            paramsPair.UpdateOrAdd(ParameterType.Manufacturer, ExtensionWrapperHelpers.ConvertNativeStringToManaged(&unitConfig->szManufacturer));
            paramsPair.UpdateOrAdd(ParameterType.UnitFirmwareVersion, ExtensionWrapperHelpers.ConvertNativeStringToManaged(&unitConfig->szVersionNumber));
            paramsPair.UpdateOrAdd(ParameterType.SerialNumber, ExtensionWrapperHelpers.ConvertNativeStringToManaged(&unitConfig->szSerialNumber));
            // The cast makes the stored parameter a uint; a negative native value would turn into
            // a large unsigned number.
            paramsPair.UpdateOrAdd(ParameterType.MotionInfosMaxCount, (uint)unitConfig->nMaxMotionRecords);
            paramsPair.UpdateOrAdd(ParameterType.IPAddressConfigurable, unitConfig->bCanChangeIpAddress != 0);
            bSupported = 0 != (capsFlags >> 59 & 0x01);
            paramsPair.UpdateOrAdd(ParameterType.HasFactoryReset, bSupported);
            bSupported = 0 != (capsFlags >> 37 & 0x01);
            paramsPair.UpdateOrAdd(ParameterType.HasCustomReboot, bSupported);
            paramsPair.UpdateOrAdd(ParameterType.MulticastSupported, unitConfig->bSupportsMultiCast != 0);
            caps.Params = paramsPair;
            return caps;
        }

        /// <summary>
        /// No Params are added here; the result holds only what InitCommonCaps sets.
        /// </summary>
        protected virtual unsafe EntityCaps ConvertVideoDecoderCaps(TVideoDecoderConfig* decoderConfig)
        {
            EntityCaps caps = InitCommonCaps((TEntityConfig*)decoderConfig, EntityType.VideoDecoder);
            return caps;
        }

        protected virtual unsafe EntityCaps ConvertAudioDecoderCaps(TAudioCodecConfig* audioConfig)
        {
            EntityCaps caps = InitCommonCaps((TEntityConfig*)audioConfig, EntityType.AudioDecoder);
            // Starts from the audio codec parameters and adds the speed flag to that same
            // container.
            ParamValuePairContainer paramsPair = ConvertAudioCodecCaps(audioConfig);
            // Reads a single byte at a fixed offset from the start of the audio config.
            byte speedFlags = *((byte*)audioConfig + 996 + 48);
            // True only when bits 7 and 6 are both set: 0xC0 gives true, while 0x80 or 0x40 gives
            // false, since shifting a byte right by 7 leaves just its top bit.
            bool hasSpeed = 0 != (speedFlags >> 7) && 0 != (speedFlags >> 6 & 0x01);
            paramsPair.UpdateOrAdd(ParameterType.ConfigurableSpeed, hasSpeed);
            caps.Params = paramsPair;
            return caps;
        }

        protected virtual unsafe EntityCaps ConvertOutputPinCaps(TOutputPinConfig* outputPinConfig)
        {
            EntityCaps caps = InitCommonCaps((TEntityConfig*)outputPinConfig, EntityType.OutputPin);
            return caps;
        }

        protected virtual unsafe void ConvertAndAddBitRates(TVideoStreamStaticConfig* stream, ParamValuePairContainer streamParams)
        {
            // Bit rate is always reported as not changeable; the default and maximum are taken
            // from the stream config and cast to uint.
            streamParams.UpdateOrAdd(ParameterType.BitRateMutable, false);
            streamParams.UpdateOrAdd(ParameterType.BitRateDefault, (uint)stream->streamConfig.nDefaultBitrate);
            streamParams.UpdateOrAdd(ParameterType.BitRateMaximum, (uint)stream->streamConfig.nMaxBitrate);
        }

        protected virtual unsafe void ConvertAndAddGopSize(TVideoStreamStaticConfig* stream, ParamValuePairContainer streamParams)
        {
            // Only marks GOP size as fixed; no size values are added.
            streamParams.UpdateOrAdd(ParameterType.GOPSizeMutable, false);
        }
    }
}
