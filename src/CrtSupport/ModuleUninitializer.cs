using System;
using System.Collections;


using System.Threading;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Runtime.CompilerServices;

namespace CrtSupport {

    internal class ModuleUninitializer : Stack {
        private static object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler) {
            bool h = false;
            RuntimeHelpers.PrepareConstrainedRegions();

            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref h);
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            } finally {
                if (h) {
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
            EventHandler h = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += h;
            AppDomain.CurrentDomain.ProcessExit += h;
        }

        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments) {
            bool h = false;
            RuntimeHelpers.PrepareConstrainedRegions();

            try {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref h);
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
                if (h) {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
}
