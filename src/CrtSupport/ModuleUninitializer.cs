/*
 * Keeps a process-wide stack of EventHandler delegates and invokes them when the current AppDomain
 * unloads or the process exits. The static constructor builds the lock and then the single
 * instance, and the instance's constructor subscribes SingletonDomainUnload to both events.
 * AddHandler pushes under the lock, and the unload handler walks the stack under the same lock, so
 * the most recently added handler runs first, each one getting the event's source and arguments.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Runtime.CompilerServices;

namespace CrtSupport {

    internal class ModuleUninitializer : Stack {
        /// <summary>
        /// Created in the static constructor before the instance, so AddHandler and the unload walk
        /// always have a lock object.
        /// </summary>
        private static object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler) {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();

            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // lockTaken becomes true only once the monitor is held, so the finally block exits
                // it only after a successful entry.
                Monitor.Enter(@lock, ref lockTaken);
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            } finally {
                if (lockTaken) {
                    Monitor.Exit(@lock);
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }
        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler unload = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += unload;
            AppDomain.CurrentDomain.ProcessExit += unload;
        }

        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments) {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();

            try {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                IEnumerator enumerator = GetEnumerator();
                try {
                    while(enumerator.MoveNext()) {
                        ((EventHandler) enumerator.Current).Invoke(source, arguments);
                    }
                } finally {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
            } finally {
                if (lockTaken) {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
}
