// Stand-in for Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface (the unit driver interfaces): the members the extension wrapper uses.
using System;
using System.Collections;
using System.Collections.Generic;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface
{
    public class ParamValuePair
    {
        public ParameterType ParamEnum { get; set; }
        public string Param { get; set; }
        public string Value { get; set; }

        public bool TryGetBoolValue(ref bool value)
        {
            return bool.TryParse(Value, out value);
        }
    }

    /// <summary>
    /// The parameters of an entity, one pair for each parameter type
    /// </summary>
    public class ParamValuePairContainer : IEnumerable<ParamValuePair>
    {
        private readonly List<ParamValuePair> pairs = new List<ParamValuePair>();

        public ParamValuePair this[ParameterType paramEnum]
        {
            get { return pairs.Find(pair => pair.ParamEnum == paramEnum); }
        }

        public void UpdateOrAdd(ParameterType paramEnum, string value)
        {
            ParamValuePair pair = this[paramEnum];
            if (pair == null)
            {
                pair = new ParamValuePair { ParamEnum = paramEnum, Param = paramEnum.ToString() };
                pairs.Add(pair);
            }
            pair.Value = value;
        }

        public void UpdateOrAdd(ParameterType paramEnum, bool value)
        {
            UpdateOrAdd(paramEnum, value.ToString());
        }

        public void UpdateOrAdd(ParameterType paramEnum, uint value)
        {
            UpdateOrAdd(paramEnum, value.ToString());
        }

        public IEnumerator<ParamValuePair> GetEnumerator()
        {
            return pairs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class EntityCaps
    {
        public EntityType EntityType { get; set; }
        public Guid EntityGuid { get; set; }
        public ParamValuePairContainer Params { get; set; }
    }

    public class UnitConfig
    {
        public string IPAddress { get; set; }
        public string HttpPort { get; set; }
    }

    public class SetConfigParams
    {
        public Guid EntityGuid { get; set; }
    }

    public enum CommandType
    {
        PTZGetCoordinates
    }

    public class Command
    {
        public Guid EntityGuid { get; set; }
        public CommandType CommandType { get; set; }
    }
}
