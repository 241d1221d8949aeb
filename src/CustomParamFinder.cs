/*
 * Matches ParamValuePair entries by parameter name, shaped for use as a search predicate.
 */
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;

namespace ExtensionWrapper
{
    public class CustomParamFinder
    {
        private string paramToFind;

        public string ParamToFind { get => paramToFind; set => paramToFind = value; }

        public CustomParamFinder(string paramToFind)
        {
            this.paramToFind = paramToFind;
        }

        /// <summary>
        /// Compares with string ==, so the match is exact and case-sensitive.
        /// </summary>
        public bool Find(ParamValuePair param)
        {
            return param.Param == paramToFind;
        }
    }
}
