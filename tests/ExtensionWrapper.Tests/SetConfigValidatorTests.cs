/*
 * Runs SetConfigValidator for each of four entity types, using one clean trace and two failing
 * ones. The expected outcome is the same for every type.
 */
using ExtensionWrapper;
using Xunit;

public unsafe class SetConfigValidatorTests
{
    [Theory]
    [InlineData(TTypeEntity.TET_UNIT)]
    [InlineData(TTypeEntity.TET_VIDEOENCODER)]
    [InlineData(TTypeEntity.TET_VIDEOSTREAM)]
    [InlineData(TTypeEntity.TET_PTZ)]
    public void FailsOnErrorsInTheTracesOfAnyEntity(TTypeEntity entityType)
    {
        TEntityConfig entityConfig = new TEntityConfig();
        entityConfig.entityType = (int)entityType;
        SetConfigValidator validator = new SetConfigValidator();

        // A trace without error words passes. A trace containing Error 12 or one containing FATAL
        // each fails with the same message.
        Assert.True(validator.ValidateConfigChange(&entityConfig, "Resolution set to 1920x1080", "Resolution", "1920x1080").Succeeded);
        foreach (string traces in new[] { "Set failed: Error 12", "FATAL: unit rebooted" })
        {
            ExtensionWrapperResult result = validator.ValidateConfigChange(&entityConfig, traces, "Resolution", "1920x1080");
            Assert.False(result.Succeeded);
            Assert.Contains("Errors were found in the SetConfig traces.", result.GetDetails());
        }
    }
}
