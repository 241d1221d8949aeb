/*
 * Runs each job of the extension wrapper once against a plugged-in MockUnit and prints every
 * outcome to the console. Main puts a GenericPlusExtension, built on a GuctTestEngine, in a using
 * block. It hooks a ConsoleObserver to the event sink before the unit raises an event and lists
 * caps through GenericPlusCapsConverter. It then calls ValidateConfig three ways, then SetConfig,
 * then RequestPtzCoordinates after a PTZ move. GenericPlusExtension sets StreamBitrateConverter as
 * its config converter, so the caps read after SetConfig is where a default bitrate of 4096 would
 * show.
 */
using System;
using ExtensionWrapper;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
using Lantedor.UnitCertificationTool.Utils;
using Lantedor.UnitCertificationTool.Utils.Configurable;

// GUCT's part, and no more: it builds the smallest extension on a mock unit of the unit driver stand-in and runs
// each job of the extension wrapper once.
internal static unsafe class Program
{
    private static void Main()
    {
        MockUnit unit = MockUnit.PlugIn("MockCam 3000", "192.168.1.64");
        // The wrapper is disposed when this block ends, after the PTZ request, so any job added
        // later has to stay inside it. The closing line prints only once disposal has finished.
        using (GenericPlusExtension extension = new GenericPlusExtension(new GuctTestEngine()))
        {
            Console.WriteLine("Wrapper built for the {0} extension, on unit {1}", extension.ExtensionName(), unit.UnitGuid);

            // The observer has to be subscribed before RaiseEvent on the next line; in the other
            // order the raised event would reach no ConsoleObserver and print nothing.
            extension.ExtensionEventSink.Subscribe(new ConsoleObserver());
            unit.RaiseEvent(unit.VideoStreamGuid, 2u);

            GenericPlusCapsConverter capsConverter = new GenericPlusCapsConverter();
            // These caps come from the unit's own entity config, not the stream's, so each printed
            // pair is a unit-level parameter.
            foreach (ParamValuePair pair in capsConverter.ConvertCaps(unit.GetEntityConfig(unit.UnitGuid)).Params)
            {
                Console.WriteLine("Unit caps: {0} = {1}", pair.Param, pair.Value);
            }

            // The three validations change one input at a time: clean trace text, trace text
            // holding an ERROR line, and a freshly made Guid that names no entity of this unit.
            Print("Validate with clean traces", extension.ValidateConfig(unit.VideoStreamGuid, "Bitrate set to 4096 kbps", null));
            Print("Validate with an error in the traces", extension.ValidateConfig(unit.VideoStreamGuid, "ERROR: bitrate refused", null));
            Print("Validate an unknown entity", extension.ValidateConfig(Guid.NewGuid(), "Bitrate set to 4096 kbps", null));

            // Only EntityGuid is set, and it points at the video stream, which is the config type
            // StreamBitrateConverter casts its pointer to.
            Print("SetConfig of the stream", extension.SetConfig(new SetConfigParams { EntityGuid = unit.VideoStreamGuid }, null));
            // Caps are read again after SetConfig, so the printed default bitrate shows the
            // stream's config as it stands at that point. The indexer needs a BitRateDefault entry
            // in Params.
            ParamValuePair bitrate = capsConverter.ConvertCaps(unit.GetEntityConfig(unit.VideoStreamGuid)).Params[ParameterType.BitRateDefault];
            Console.WriteLine("Stream caps after SetConfig: {0} = {1}", bitrate.Param, bitrate.Value);

            // The mock PTZ is moved first, so the coordinates requested next follow this move.
            unit.MovePtz(45, -10, 3);
            Console.WriteLine("PTZ coordinates: {0}", extension.RequestPtzCoordinates(unit.PtzGuid, null));
        }
        Console.WriteLine("Wrapper disposed");
    }

    /// <summary>
    /// Each line gives the job name, then succeeded or failed from result.Succeeded, then the
    /// details with surrounding whitespace trimmed.
    /// </summary>
    private static void Print(string job, ExtensionWrapperResult result)
    {
        Console.WriteLine("{0}: {1} {2}", job, result.Succeeded ? "succeeded" : "failed", result.GetDetails().Trim());
    }
}

/// <summary>
/// Keeps progress state only: SetProgress overwrites name and percentage, Progress adds one to
/// ProgressStep, and Config stays null until something assigns it.
/// </summary>
internal class GuctTestEngine : ITestEngine
{
    public int ProgressPercentage { get; set; }
    public string ProgressStepName { get; set; }
    public int ProgressStep { get; set; }
    public IImmutableConfigurableParameters Config { get; set; }

    public void SetProgress(string name, int percentage)
    {
        ProgressStepName = name;
        ProgressPercentage = percentage;
    }

    public void Progress()
    {
        ProgressStep++;
    }
}

/// <summary>
/// Prints one line per event with its type and entity Guid, such as the event Main raises after
/// subscribing.
/// </summary>
internal class ConsoleObserver : IEventObserver
{
    public void OnEventReceived(ExtensionEvent receivedEvent)
    {
        Console.WriteLine("Observer got event {0} of entity {1}", receivedEvent.EventType, receivedEvent.EntityGuid);
    }
}

// The smallest extension: its wrapper, its caps converter, and a converter that sets the stream's default bitrate
internal class GenericPlusExtension : ExtensionWrapperBase
{
    /// <summary>
    /// The base constructor takes the engine first. The converter is assigned after it, so
    /// m_configConverter holds StreamBitrateConverter only once construction completes.
    /// </summary>
    public GenericPlusExtension(ITestEngine engine) : base(engine)
    {
        m_configConverter = new StreamBitrateConverter();
    }

    /// <summary>
    /// This value is what Main prints as the extension name on its first line.
    /// </summary>
    public override ExtensionNameEnum ExtensionName()
    {
        return ExtensionNameEnum.GenericPlus;
    }
}

/// <summary>
/// Adds nothing to CapsConverter; it only gives the extension a converter type of its own.
/// </summary>
internal class GenericPlusCapsConverter : CapsConverter
{
}

internal unsafe class StreamBitrateConverter : ISetConfigConverter
{
    /// <summary>
    /// Writes 4096 into nDefaultBitrate whatever the entity is, since it checks neither entityType
    /// nor guctConfig and puts nothing in result. The pointer must address a whole video stream
    /// config. staticConfig lies at byte 136 and streamConfig 376 bytes into it, so the write lands
    /// at byte 512.
    /// </summary>
    public void ConvertEntityConfig(TEntityConfig* archiverConfig, SetConfigParams guctConfig, ExtensionWrapperResult result)
    {
        ((TVideoStreamEntityConfig*)archiverConfig)->staticConfig.streamConfig.nDefaultBitrate = 4096;
    }
}
