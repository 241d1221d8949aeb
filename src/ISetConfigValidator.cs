/*
 * Contract that checks one named configuration value against a native entity configuration and
 * returns an ExtensionWrapperResult.
 */
namespace ExtensionWrapper
{
    public interface ISetConfigValidator
    {
        unsafe ExtensionWrapperResult ValidateConfigChange(TEntityConfig* entityConfig, string traces, 
                                                           string configName, string configValue);
    }
}
