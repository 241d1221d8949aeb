/*
 * Contract for turning a native entity configuration pointer into EntityCaps.
 */
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;

namespace ExtensionWrapper
{
    public interface ICapsConverter
    {
        unsafe EntityCaps ConvertCaps(TEntityConfig* entityConfig);
    }
}
