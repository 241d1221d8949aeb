using Lantedor.UnitCertificationTool.Utils;
using System;
using System.Runtime.ConstrainedExecution;
using System.Text.RegularExpressions;

namespace ExtensionWrapper
{
    /// <summary>
    /// This class offers the ability for extension wrapper user to configure how validation works on their unit.
    /// </summary>
    public class SetConfigValidator : ISetConfigValidator
    {
        /// <summary>
        /// This function will verify if the update in configuration reflects in the trace.
        /// </summary>
        /// <param name="entityconfig"></param>
        /// <param name="traces"></param>
        /// <param name="configname"></param>
        /// <param name="configvalue"></param>
        /// <returns></returns>
        public virtual unsafe ExtensionWrapperResult ValidateConfigChange(TEntityConfig* entityConfig, string traces, string configName, string configValue)
        {
            // Every branch below fills in this same result, and the default validation overwrites
            // its Succeeded.
            ExtensionWrapperResult result = new ExtensionWrapperResult(true);
            // entityType is an int, so each case casts the enum. Any other type, and any unknown
            // value, gets the default validation.
            switch (entityConfig->entityType)
            {
                case (int)TTypeEntity.TET_UNIT:
                    {
                        ValidateUnitConfig(entityConfig, traces, result);
                        break;
                    }
                case (int)TTypeEntity.TET_VIDEOENCODER:
                    {
                        // Only the video encoder branch receives the changed config's name and
                        // value. The base version ignores them.
                        ValidateVideoEncoderConfig(entityConfig, traces, result, configName, configValue);
                        break;
                    }
                case (int)TTypeEntity.TET_VIDEOSTREAM:
                    {
                        ValidateVideoStreamConfig(entityConfig, traces, result);
                        break;
                    }
                default:
                    {
                        DefaultValidation(entityConfig, traces, result);
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Called when we are validating the video encoder config. This function in turn calls the Server Status Validate function which can be overriden by the extension wrapper unit.
        /// </summary>
        /// <param name="entityConfig"></param>
        /// <param name="traces"></param>
        /// <param name="result"></param>
        protected virtual unsafe void ValidateVideoEncoderConfig(TEntityConfig* entityConfig, string traces, ExtensionWrapperResult result, string configName, string configValue)
        {
            DefaultValidation(entityConfig, traces, result);
        }

        /// <summary>
        /// Called when we are validating a stream config. This function in turn calls the Server Status Validate function which can be overriden by the extension wrapper unit.
        /// </summary>
        /// <param name="entityConfig"></param>
        /// <param name="traces"></param>
        /// <param name="result"></param>
        protected virtual unsafe void ValidateVideoStreamConfig(TEntityConfig* entityConfig, string traces, ExtensionWrapperResult result)
        {
            DefaultValidation(entityConfig, traces, result);
        }
        /// <summary>
        /// Called when we are validating the unit config. This function in turn calls the Server Status Validate function which can be overriden by the extension wrapper unit.
        /// </summary>
        /// <param name="entityConfig"></param>
        /// <param name="traces"></param>
        /// <param name="result"></param>
        protected virtual unsafe void ValidateUnitConfig(TEntityConfig* entityConfig, string traces, ExtensionWrapperResult result)
        {
            DefaultValidation(entityConfig, traces, result);
        }

        /// <summary>
        /// We look for if the word "error" or "fatal" appears in the traces. The result fails if one is found, succeeds otherwise.
        /// </summary>
        /// <param name="entityConfig"></param>
        /// <param name="traces"></param>
        /// <param name="result"></param>
        protected virtual unsafe void DefaultValidation(TEntityConfig* entityConfig, string traces, ExtensionWrapperResult result)
        {
            // This is a plain substring match that ignores case, so "ERROR", "errors" or
            // "nonfatal" all fail the result. traces must not be null, or Regex.IsMatch throws
            // ArgumentNullException.
            bool succeeded = !Regex.IsMatch(traces, "error|fatal", RegexOptions.IgnoreCase);
            // Set both ways, so a result marked failed earlier becomes succeeded again when the
            // traces are clear.
            result.Succeeded = succeeded;
            if (!succeeded)
            {
                result.AppendLine("Errors were found in the SetConfig traces.");
            }
        }
    }
}
