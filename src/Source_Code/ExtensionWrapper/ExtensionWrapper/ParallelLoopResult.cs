namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.UnitDriver
{
}
