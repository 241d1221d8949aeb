/*
 * Contract that writes SetConfigParams into a native entity configuration, with an
 * ExtensionWrapperResult passed in rather than returned.
 */
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;

namespace ExtensionWrapper
{
    public interface ISetConfigConverter
    {
        unsafe void ConvertEntityConfig(TEntityConfig* archiverConfig,
            SetConfigParams guctConfig, ExtensionWrapperResult result);
    }
}
