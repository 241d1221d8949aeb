using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;

namespace ExtensionWrapper
{
    public abstract partial class CapsConverter
    {
        /// <summary>
        /// Converts the native config of an entity to its caps, with the converter of its entity type
        /// </summary>
        /// <returns>The caps of the entity, null for an entity type that has no caps</returns>
        public virtual unsafe EntityCaps ConvertCaps(TEntityConfig* entityConfig)
        {
            // The entity type picks the struct the pointer is cast to, so it must match the struct
            // the driver passed; each cast relies on that struct starting with the common
            // TEntityConfig fields.
            switch (entityConfig->entityType)
            {
                case (int)TTypeEntity.TET_UNIT:
                    return ConvertUnitCaps((TUnitConfig*)entityConfig);
                case (int)TTypeEntity.TET_VIDEODECODER:
                    return ConvertVideoDecoderCaps((TVideoDecoderConfig*)entityConfig);
                case (int)TTypeEntity.TET_AUDIODECODER:
                    return ConvertAudioDecoderCaps((TAudioCodecConfig*)entityConfig);
                case (int)TTypeEntity.TET_OUTPUTPIN:
                    return ConvertOutputPinCaps((TOutputPinConfig*)entityConfig);
                // A video stream has no converter method of its own: its caps are the common caps,
                // with bit rate and GOP size params added to caps.Params.
                case (int)TTypeEntity.TET_VIDEOSTREAM:
                    {
                        EntityCaps caps = InitCommonCaps(entityConfig, EntityType.VideoStream);
                        TVideoStreamStaticConfig* stream = &((TVideoStreamEntityConfig*)entityConfig)->staticConfig;
                        ConvertAndAddBitRates(stream, caps.Params);
                        ConvertAndAddGopSize(stream, caps.Params);
                        return caps;
                    }
                // Any other entity type gets no caps, so callers must handle null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// The caps that every entity has: its type and guid, with no params yet
        /// </summary>
        protected virtual unsafe EntityCaps InitCommonCaps(TEntityConfig* entityConfig, EntityType entityType)
        {
            EntityCaps caps = new EntityCaps();
            caps.EntityType = entityType;
            caps.EntityGuid = entityConfig->entityGuid;
            // Params starts empty so callers can add to it; the unit and audio decoder converters
            // replace it with their own container.
            caps.Params = new ParamValuePairContainer();
            return caps;
        }

        /// <summary>
        /// The params of an audio codec, from the caps of its audio device
        /// </summary>
        protected virtual unsafe ParamValuePairContainer ConvertAudioCodecCaps(TAudioCodecConfig* audioConfig)
        {
            // Every param here comes from the caps of the audio device behind the codec, not from
            // the codec config itself.
            TAudioDeviceCaps* deviceCaps = Module1.AudioDeviceConfigGetCaps(Module1.AudioCodecConfigGetDeviceConfig(audioConfig));
            ParamValuePairContainer paramsPair = new ParamValuePairContainer();
            paramsPair.UpdateOrAdd(ParameterType.ConfigurablePitch, Module1.AudioDeviceCapsBit6(deviceCaps));
            paramsPair.UpdateOrAdd(ParameterType.ConfigurableSpeed, Module1.AudioDeviceCapsBit7(deviceCaps));
            paramsPair.UpdateOrAdd(ParameterType.ConfigurableSampleRate, Module1.AudioDeviceCapsBit10(deviceCaps));
            paramsPair.UpdateOrAdd(ParameterType.ConfigurableChannelCount, Module1.AudioDeviceCapsBit11(deviceCaps));
            paramsPair.UpdateOrAdd(ParameterType.BitRateMutable, Module1.AudioDeviceCapsBit12(deviceCaps));
            // Default and maximum bit rate are read as values, while the params above are single
            // flags.
            paramsPair.UpdateOrAdd(ParameterType.BitRateDefault, Module1.AudioDeviceCapsGetValueAt32(deviceCaps));
            paramsPair.UpdateOrAdd(ParameterType.BitRateMaximum, Module1.AudioDeviceCapsGetValueAt36(deviceCaps));
            return paramsPair;
        }
    }
}
