using System;
using System.Globalization;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;

namespace ExtensionWrapper
{
    /// <summary>
    /// A custom class for certain parameter names we need to have custom UCT only, this class will not appear as the extensionWrapper dll
    /// </summary>
    public class CustomParamValuePair : ParamValuePair
    {
        /// <summary>
        /// These strings are the Param names of the custom pairs, so changing one changes the name
        /// that readers look up.
        /// </summary>
        public const string ImageRotation = "ImageRotation";
        public const string SupportedImageRotation = "SupportedImageRotation";
        public const string PeopleCountingSupported = "Unit_PeopleCountingSupported";
        public const string ImageRotationSupported = "VideoInput_ImageRotationSupported";

        /// <summary>
        /// Add a new Param Value Pair
        /// </summary>
        /// <param name="param">Parameter</param>
        /// <param name="value">Value</param>
        public CustomParamValuePair(string param, Double value)
        {
            // ParamEnum Custom marks that the parameter name is in Param rather than in the enum.
            ParamEnum = ParameterType.Custom;
            Param = param;
            // Invariant culture keeps '.' as the decimal mark, so 1.5 is stored as "1.5" on every
            // machine.
            Value = value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Add a new Param Value Pair
        /// </summary>
        /// <param name="param">Parameter</param>
        /// <param name="value">Value</param>
        public CustomParamValuePair(string param, int value)
        {
            ParamEnum = ParameterType.Custom;
            Param = param;
            // This uses the current culture, unlike the double and bool overloads.
            Value = value.ToString();
        }

        /// <summary>
        /// Add a new Param Value Pair
        /// </summary>
        /// <param name="param">Parameter</param>
        /// <param name="value">Value</param>
        public CustomParamValuePair(string param, bool value)
        {
            ParamEnum = ParameterType.Custom;
            Param = param;
            // Gives "True" or "False".
            Value = value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Add a new Param Value Pair
        /// </summary>
        /// <param name="param">Parameter</param>
        /// <param name="value">Value</param>
        public CustomParamValuePair(string param, string value)
        {
            ParamEnum = ParameterType.Custom;
            Param = param;
            // The string is stored as given, null included.
            Value = value;
        }
    }
}
