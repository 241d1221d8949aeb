/*
 * Exercises ExtensionWrapperBase through a minimal subclass against MockUnit drivers. It covers
 * config validation and SetConfig for registered entities, the telnet trace feed, PTZ coordinate
 * requests, event delivery to sink observers and unit address formatting. Tests that need a unit
 * plug it in before constructing the wrapper and dispose the wrapper at the end of a using block.
 * SetConfig sends the entity config through the subclass's converter, and the test then reads the
 * converter's write back from the mock driver.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using ExtensionWrapper;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
using Lantedor.UnitCertificationTool.Utils;
using Lantedor.UnitCertificationTool.Utils.Configurable;
using Xunit;

public unsafe class ExtensionWrapperBaseTests
{
    /// <summary>
    /// Stub engine: its properties only hold values and its progress calls do nothing, since the
    /// wrapper just needs an ITestEngine to be built.
    /// </summary>
    private class TestEngine : ITestEngine
    {
        public int ProgressPercentage { get; set; }
        public string ProgressStepName { get; set; }
        public int ProgressStep { get; set; }
        public IImmutableConfigurableParameters Config { get; set; }

        public void SetProgress(string name, int percentage)
        {
        }

        public void Progress()
        {
        }
    }

    // What an extension author hands in: a wrapper and a converter that writes the unit's motion records
    private class TestExtension : ExtensionWrapperBase
    {
        public TestExtension() : base(new TestEngine())
        {
            m_configConverter = new MotionRecordsConverter();
        }

        public override ExtensionNameEnum ExtensionName()
        {
            return ExtensionNameEnum.GenericPlus;
        }

        /// <summary>
        /// Exposes the base class's GetUnitIpPortString to the address test.
        /// </summary>
        public string UnitIpPortString(UnitConfig unitConfig)
        {
            return GetUnitIpPortString(unitConfig);
        }
    }

    private class MotionRecordsConverter : ISetConfigConverter
    {
        /// <summary>
        /// Casts the generic entity config to the unit layout and sets nMaxMotionRecords to 42, a
        /// marker the SetConfig test reads back from the driver. It does not touch guctConfig or
        /// result.
        /// </summary>
        public void ConvertEntityConfig(TEntityConfig* archiverConfig, SetConfigParams guctConfig, ExtensionWrapperResult result)
        {
            ((TUnitConfig*)archiverConfig)->nMaxMotionRecords = 42;
        }
    }

    private class RecordingObserver : IEventObserver
    {
        /// <summary>
        /// A ConcurrentQueue lets the observer be called from whatever thread the sink uses while
        /// the test reads the queue.
        /// </summary>
        public readonly ConcurrentQueue<ExtensionEvent> Events = new ConcurrentQueue<ExtensionEvent>();

        public void OnEventReceived(ExtensionEvent receivedEvent)
        {
            Events.Enqueue(receivedEvent);
        }
    }

    [Fact]
    public void ValidatesConfigOfRegisteredEntitiesOnly()
    {
        MockUnit unit = MockUnit.PlugIn("Validate", "10.0.0.1");
        using (TestExtension extension = new TestExtension())
        {
            // The unit was plugged in before the wrapper was built, so its video encoder is a
            // known entity. Plain traces pass, while a trace containing error: fails.
            Assert.True(extension.ValidateConfig(unit.VideoEncoderGuid, "Frame rate set to 30", null).Succeeded);

            ExtensionWrapperResult result = extension.ValidateConfig(unit.VideoEncoderGuid, "error: frame rate refused", null);
            Assert.False(result.Succeeded);
            Assert.Contains("Errors were found", result.GetDetails());

            // A guid that no plugged-in unit owns fails, with a message naming that guid.
            Guid unknownGuid = Guid.NewGuid();
            result = extension.ValidateConfig(unknownGuid, "Frame rate set to 30", null);
            Assert.False(result.Succeeded);
            Assert.Contains("does not know the entity " + unknownGuid, result.GetDetails());
        }
    }

    [Fact]
    public void SetConfigWritesTheConvertedConfigIntoTheDriver()
    {
        MockUnit unit = MockUnit.PlugIn("SetConfig", "10.0.0.2");
        using (TestExtension extension = new TestExtension())
        {
            Assert.True(extension.SetConfig(new SetConfigParams { EntityGuid = unit.UnitGuid }, null).Succeeded);
            // Reading 42 back shows the converter's write reached the unit's own config in the
            // driver.
            Assert.Equal(42, ((TUnitConfig*)unit.GetEntityConfig(unit.UnitGuid))->nMaxMotionRecords);

            Assert.False(extension.SetConfig(new SetConfigParams { EntityGuid = Guid.NewGuid() }, null).Succeeded);
        }
    }

    [Fact]
    public void TelnetClientsReceiveTheTraceOfASetConfig()
    {
        MockUnit unit = MockUnit.PlugIn("Telnet", "10.0.0.3");
        using (TestExtension extension = new TestExtension())
        using (TcpClient client = new TcpClient("127.0.0.1", ExtensionWrapperBase.TelnetPort))
        {
            // Five seconds bounds each ReadLine: if no reply arrives, the stream read throws
            // instead of hanging the test run.
            client.ReceiveTimeout = 5000;
            StreamReader reader = new StreamReader(client.GetStream());
            // A telnet client is greeted with this banner line before any trace.
            Assert.Equal("Unit driver trace", reader.ReadLine());

            // Lines from other activity may come first, so the loop skips to the first one that
            // mentions this unit. If the server closes the connection, ReadLine returns null and
            // the loop fails with an exception.
            extension.SetConfig(new SetConfigParams { EntityGuid = unit.UnitGuid }, null, 0);
            string line;
            while (!(line = reader.ReadLine()).Contains(unit.UnitGuid.ToString()))
            {
            }
            Assert.Equal("SetConfig TET_UNIT " + unit.UnitGuid + ": applied", line);
        }
    }

    [Fact]
    public void RequestsPtzCoordinatesOfTheUnit()
    {
        MockUnit unit = MockUnit.PlugIn("Ptz", "10.0.0.4");
        using (TestExtension extension = new TestExtension())
        {
            unit.MovePtz(10, -5, 2);
            // The reply lists Pan, Tilt and Zoom in that order, and negative values keep their
            // sign.
            Assert.Equal("Pan=10 Tilt=-5 Zoom=2", extension.RequestPtzCoordinates(unit.PtzGuid, null));
            unit.MovePtz(-170, 45, 8);
            Assert.Equal("Pan=-170 Tilt=45 Zoom=8", extension.RequestPtzCoordinates(unit.PtzGuid, null));

            // A command the unit cannot run fails at once, with no answer
            Stopwatch stopwatch = Stopwatch.StartNew();
            // Timing against DefaultTimeout tells an immediate refusal apart from a request that
            // merely waited out the timeout.
            Assert.Null(extension.RequestPtzCoordinates(unit.UnitGuid, null));
            Assert.True(stopwatch.ElapsedMilliseconds < extension.DefaultTimeout);
        }
    }

    [Fact]
    public void UnitEventsReachSubscribedObservers()
    {
        MockUnit unit = MockUnit.PlugIn("Events", "10.0.0.5");
        RecordingObserver observer = new RecordingObserver();
        using (TestExtension extension = new TestExtension())
        {
            extension.ExtensionEventSink.Subscribe(observer);

            // The assertion runs right after RaiseEvent with no wait, so delivery is expected to
            // be complete when RaiseEvent returns. The predicate counts only events for this
            // stream.
            unit.RaiseEvent(unit.VideoStreamGuid, 3u);

            ExtensionEvent unitEvent = Assert.Single(observer.Events, received => received.EntityGuid == unit.VideoStreamGuid);
            Assert.Equal(3u, unitEvent.EventType);
        }

        // A disposed wrapper has released its part of the driver, which no longer calls it
        unit.RaiseEvent(unit.VideoStreamGuid, 4u);
        // There is still exactly one matching event: the 3u raised before disposal.
        Assert.Single(observer.Events, received => received.EntityGuid == unit.VideoStreamGuid);
    }

    [Fact]
    public void FormatsTheUnitAddressOfAUnitConfig()
    {
        using (TestExtension extension = new TestExtension())
        {
            // The address is wrapped in brackets and joined to the HTTP port. A host that is not
            // an IP address throws with exactly this message.
            Assert.Equal("[192.168.0.10]:8080", extension.UnitIpPortString(new UnitConfig { IPAddress = "192.168.0.10", HttpPort = "8080" }));
            ArgumentException error = Assert.Throws<ArgumentException>(() => extension.UnitIpPortString(new UnitConfig { IPAddress = "camera", HttpPort = "8080" }));
            Assert.Equal("Invalid ip address format", error.Message);
        }
    }
}
