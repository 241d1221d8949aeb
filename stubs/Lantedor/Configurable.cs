// Stand-in for Lantedor.UnitCertificationTool.Utils.Configurable (GUCT's settings): the members the extension wrapper calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace Lantedor.UnitCertificationTool.Utils.Configurable
{
    public interface IImmutableConfigurableParameters
    {
    }

    public class ConfigurableParameters
    {
    }

    /// <summary>
    /// GUCT's global settings, read from the key=value file beside the library
    /// </summary>
    public class GlobalConfigurableParameters
    {
        public const string FileName = "GlobalConfigurableParameters.config";

        private static readonly Lazy<GlobalConfigurableParameters> instance = new Lazy<GlobalConfigurableParameters>(() => new GlobalConfigurableParameters());

        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        private GlobalConfigurableParameters()
        {
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, FileName)))
            {
                int separator = line.IndexOf('=');
                if (separator > 0 && !line.TrimStart().StartsWith("#"))
                {
                    values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }

        public static GlobalConfigurableParameters GetInstance()
        {
            return instance.Value;
        }

        public int GetInt(string key)
        {
            return int.Parse(values[key]);
        }
    }
}
