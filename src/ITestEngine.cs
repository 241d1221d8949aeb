/*
 * Progress contract for a test engine: SetProgress takes a step name and a percentage, Progress
 * takes no arguments, and Config holds the configurable parameters.
 */
using System;
using Lantedor.UnitCertificationTool.Utils.Configurable;

namespace ExtensionWrapper
{
    public interface ITestEngine
    {
        void SetProgress(string name, int percentage);
        void Progress();
        int ProgressPercentage { get; set; }
        string ProgressStepName { get; set; }
        int ProgressStep { get; set; }
        IImmutableConfigurableParameters Config { get; set; }
    }
}
