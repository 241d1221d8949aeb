// Namespaces that the files name in using lines only, of libraries that are not here. A namespace that holds
// no type is not seen across assemblies, so they are declared here, empty.

namespace IGuid
{
}

namespace m.base_g
{
}

namespace m.config
{
}

namespace RTSPClientWrapper
{
}

namespace Lantedor.VideoSurveillance.Archiver.Common
{
}

namespace Lantedor.UnitCertificationTool.Utils.Logging
{
}

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.UnitDriver
{
}
