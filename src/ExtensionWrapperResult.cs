/*
 * Carries a success flag and a text log built up during an extension operation; subclasses add the
 * unit GUID or the capabilities it produced.
 */
using System;
using System.Text;
using vc.cppcli.attributes.r;

namespace ExtensionWrapper
{
    public class ExtensionWrapperResult
    {
        public bool Succeeded;

        public ExtensionWrapperResult(bool succeeded)
        {
            Succeeded = succeeded;
        }

        public ExtensionWrapperResult(bool succeeded, string message)
        {
            Succeeded = succeeded;
            // The message becomes the first line of the details.
            m_details.AppendLine(message);
        }

        /// <summary>
        /// The field initializer runs before either constructor body, so both constructors can
        /// append to it.
        /// </summary>
        StringBuilder m_details = new StringBuilder();

        public void AppendLine(string text)
        {
            m_details.AppendLine(text);
        }

        public void Append(string text)
        {
            m_details.Append(text);
        }

        /// <summary>
        /// Returns all appended text, including line breaks added by AppendLine.
        /// </summary>
        public string GetDetails()
        {
            return m_details.ToString();
        }
    }

    public class AddUnitExtensionWrapperResult : ExtensionWrapperResult
    {
        public Guid UnitGuid;

        public AddUnitExtensionWrapperResult(bool succeeded) : base(succeeded)
        {
        }
    }

    public class GetCapsExtensionWrapperResult : ExtensionWrapperResult
    {
        public Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface.EntityCaps UnitCaps;

        public GetCapsExtensionWrapperResult(bool succeeded) : base(succeeded)
        {
            // Starts with a new EntityCaps so callers can fill it without a null check.
            UnitCaps = new Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface.EntityCaps();
        }
    }
}
