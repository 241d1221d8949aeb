using Lantedor.UnitCertificationTool.Utils;
using Lantedor.UnitCertificationTool.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExtensionWrapper
{
    /// <summary>
    /// This class offers the ability for extension wrapper users to define a callback that will run whenever we receive an event from the extension wrapper. 
    /// 
    /// If users are limited by the extension wrapper interface, the class could also be extended to define more precisely what type of events users are interested in, specified when a subscription is made.
    /// </summary>
    public class ExtensionEventSinkObservable : IDisposable
    {
        /// <summary>
        /// list of observers subscribed
        /// </summary>
        private HashSet<IEventObserver> m_eventObservers;

        /// <summary>
        /// Initializing the observers set
        /// </summary>
        public ExtensionEventSinkObservable()
        {
            m_eventObservers = new HashSet<IEventObserver>();
        }

        /// <summary>
        /// Adds an observer to the hashset if it's not already in
        /// </summary>
        /// <param name="observer"></param>
        public void Subscribe(IEventObserver observer)
        {
            // HashSet.Add ignores duplicates, so subscribing the same observer twice still yields
            // one notification per event.
            lock (m_eventObservers)
            {
                m_eventObservers.Add(observer);
            }
        }

        /// <summary>
        /// removes the observer to the hashset if it's there
        /// </summary>
        /// <param name="observer"></param>
        public void Unsubscribe(IEventObserver observer)
        {
            lock (m_eventObservers)
            {
                m_eventObservers.Remove(observer);
            }
        }

        /// <summary>
        /// Notifies all observers in m_eventObservers, if they fail to handle the event, the exception is logged
        /// </summary>
        /// <param name="event"></param>
        public void Notify(ExtensionEvent @event)
        {
            // Callbacks run while the lock is held. Other threads' Subscribe or Unsubscribe wait
            // until Notify finishes. The same thread can re-enter the lock, but changing the set
            // during the foreach throws.
            lock (m_eventObservers)
            {
                foreach (var observer in m_eventObservers)
                {
                    // A failing observer is only logged, so the remaining observers still receive
                    // the event.
                    try
                    {
                        observer.OnEventReceived(@event);
                    }
                    catch (Exception ex)
                    {
                        // Grab the exception message and write it to the log file
                        GlobalLogger.LogToFile(ex);
                    }
                }

            }

        }

        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
