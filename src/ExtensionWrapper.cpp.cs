using System.Diagnostics.CodeAnalysis;
using System.Runtime.ConstrainedExecution;
using System.Security;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.UnitDriver;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
using Lantedor.UnitCertificationTool.Utils;
using Lantedor.UnitCertificationTool.Utils.Configurable;
using vc.cppcli.attributes.u;
using vc.cppcli.attributes.f;
using vc.cppcli.attributes.z;
using vc.cppcli.attributes.w;

namespace ExtensionWrapper
{
}
