/*
 * Checks how the event sink fans events out. Observers subscribed to an
 * ExtensionEventSinkObservable should each get the notified event, and an unsubscribed one should
 * get nothing. An observer that throws should have its exception message written to the
 * GlobalLogger log file. The test requires both the delivery and the log line, so a throwing
 * observer must neither stop the others nor go unrecorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ExtensionWrapper;
using Lantedor.UnitCertificationTool.Utils;
using Xunit;

public class ExtensionEventSinkObservableTests
{
    private class RecordingObserver : IEventObserver
    {
        public readonly List<ExtensionEvent> Events = new List<ExtensionEvent>();

        public void OnEventReceived(ExtensionEvent receivedEvent)
        {
            Events.Add(receivedEvent);
        }
    }

    private class ThrowingObserver : IEventObserver
    {
        public void OnEventReceived(ExtensionEvent receivedEvent)
        {
            // The message carries the event's guid, so the log check can find the line written for
            // this very event.
            throw new InvalidOperationException("Observer failed on event " + receivedEvent.EntityGuid);
        }
    }

    [Fact]
    public void NotifiesSubscribedObserversAndLogsTheOnesThatThrow()
    {
        ExtensionEventSinkObservable sink = new ExtensionEventSinkObservable();
        RecordingObserver subscribed = new RecordingObserver();
        RecordingObserver unsubscribed = new RecordingObserver();
        sink.Subscribe(new ThrowingObserver());
        sink.Subscribe(subscribed);
        sink.Subscribe(unsubscribed);
        sink.Unsubscribe(unsubscribed);

        // A fresh guid keeps the log assertion from matching text left in the log file by earlier
        // runs.
        ExtensionEvent unitEvent = new ExtensionEvent { EntityGuid = Guid.NewGuid(), EventType = 4 };
        sink.Notify(unitEvent);

        // Single fails if the observer was called more than once, and Same checks that the very
        // instance passed to Notify arrived.
        Assert.Same(unitEvent, Assert.Single(subscribed.Events));
        Assert.Empty(unsubscribed.Events);
        Assert.Contains("Observer failed on event " + unitEvent.EntityGuid, File.ReadAllText(GlobalLogger.LogFilePath));
    }
}
