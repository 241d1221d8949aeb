/*
 * Assembly-level attribute that may be applied any number of times, each use carrying one inline
 * namespace name. No property exposes the name, so the name exists only as the constructor
 * argument recorded in metadata.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Security;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading.Tasks.Dataflow;
using System.Xml.XPath;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.UnitDriver;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
using Lantedor.UnitCertificationTool.Utils;
using Lantedor.UnitCertificationTool.Utils.Configurable;
using RTSPClientWrapper;
using Lantedor.VideoSurveillance.Archiver.Common;

namespace vc.cppcli.attributes.u
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        /// <summary>
        /// The body is empty and discards the argument, so reading the value back requires the
        /// custom attribute data rather than an instance.
        /// </summary>
        public CppInlineNamespaceAttribute(string inlineNamespace)
        {
        }
    }
}
