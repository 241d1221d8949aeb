using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;

using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;

namespace ExtensionWrapper
{
    /// <summary>
    /// The half of the extension wrapper that talks to the native unit driver
    /// </summary>
    public abstract partial class ExtensionWrapperBase
    {
        /// <summary>
        /// Starts the driver's telnet trace on the telnet port, with the telnet parser; it is stopped when the module unloads
        /// </summary>
        public static unsafe void StartTelnetTrace()
        {
            TTelnetServerConfig serverConfig = new TTelnetServerConfig();
            // The port is cast to ushort, so values above 65535 wrap, e.g. 70000 becomes 4464.
            ushort port = (ushort)telnetPort;
            Module1.SetTelnetPort(&serverConfig, &port);
            m_telnetTraceParser = Module1.CreateTelnetTraceParser(&serverConfig);
            // StopTelnetTrace destroys the parser when the domain unloads or the process exits.
            CrtSupport.ModuleUninitializer._ModuleUninitializer.AddHandler(new EventHandler(StopTelnetTrace));
        }

        private static unsafe void StopTelnetTrace(object source, EventArgs arguments)
        {
            Module1.DestroyTelnetTraceParser(m_telnetTraceParser);
            // Clearing the pointer leaves no pointer to the destroyed parser.
            m_telnetTraceParser = null;
        }

        /// <summary>
        /// Keeps the engine, and creates the driver's entity manager for this extension with the callbacks
        /// </summary>
        protected unsafe void init(ITestEngine engine)
        {
            m_engine = engine;
            // ExtensionName is virtual and is called from the base constructor, so an override
            // runs before the derived constructor body.
            m_extensionType = (int)ExtensionName();
            // The events, dictionary and validator are created before the entity manager, because
            // the callbacks handed to it use them.
            extensionEventSink = new ExtensionEventSinkObservable();
            m_entityRegisteredEvent = new ManualResetEvent(false);
            m_OmniCommandCompleted = new ManualResetEvent(false);
            m_registeredEntities = new ConcurrentDictionary<Guid, bool>();
            m_configValidator = new SetConfigValidator();

            // The delegates are kept in fields so the function pointers handed to native code stay
            // valid.
            m_registerCallback = new RegisterEntityCallback(RegisterEntity);
            m_unregisterCallback = new UnregisterEntityCallback(UnregisterEntity);
            m_omniCommandCallback = new OmniCommandCallback(OmniCommandCompleted);
            m_omniStatusCallback = new OmniStatusCallback(OmniCommandFailed);
            m_omniEventCallback = new OmniEventCallback(EventSink);
            m_entityManager = Module1.CreateEntityManager(m_extensionType,
                Marshal.GetFunctionPointerForDelegate(m_registerCallback),
                Marshal.GetFunctionPointerForDelegate(m_unregisterCallback),
                Marshal.GetFunctionPointerForDelegate(m_omniCommandCallback),
                Marshal.GetFunctionPointerForDelegate(m_omniStatusCallback),
                Marshal.GetFunctionPointerForDelegate(m_omniEventCallback));
        }

        /// <summary>
        /// Converts the new config into the entity's native config, then has the driver apply it and waits for the unit
        /// </summary>
        public virtual unsafe ExtensionWrapperResult SetConfig(SetConfigParams newConfig, ValueType cancel, int waitTime)
        {
            // The driver owns the native config, and the conversion writes into it in place.
            TEntityConfig* entityConfig = Module1.GetEntityConfig(m_entityManager, newConfig.EntityGuid);
            if (entityConfig == null)
            {
                return UnknownEntityResult(newConfig.EntityGuid);
            }

            ExtensionWrapperResult result = new ExtensionWrapperResult(true);
            m_configConverter.ConvertEntityConfig(entityConfig, newConfig, result);
            // The config is applied only if every conversion step succeeded; the call then sleeps
            // waitTime ms without waiting for an answer from the unit.
            if (result.Succeeded)
            {
                Module1.ApplyEntityConfig(m_entityManager, entityConfig);
                Thread.Sleep(waitTime);
            }
            return result;
        }

        /// <summary>
        /// Validates the traces of a config change on the entity's native config
        /// </summary>
        public virtual unsafe ExtensionWrapperResult ValidateConfig(Guid entityGuid, string traces, ValueType cancel, string configName, string configValue)
        {
            TEntityConfig* entityConfig = Module1.GetEntityConfig(m_entityManager, entityGuid);
            if (entityConfig == null)
            {
                return UnknownEntityResult(entityGuid);
            }
            return m_configValidator.ValidateConfigChange(entityConfig, traces, configName, configValue);
        }

        /// <summary>
        /// Sends the command to the driver and waits for its answer
        /// </summary>
        /// <returns>The answer, null if the command failed or was not answered in time</returns>
        public virtual unsafe string RequestExtensionData(Command request, ValueType cancel)
        {
            // The answer and the event are reset before sending, so the answer of an earlier
            // command is not returned; because these are per-instance fields, one request per
            // instance can wait at a time.
            m_currentCmd = request.CommandType;
            m_omniCommandString = null;
            m_OmniCommandCompleted.Reset();

            TOmniCommand command = new TOmniCommand();
            command.commandType = (int)request.CommandType;
            command.entityGuid = request.EntityGuid;
            Module1.SendOmniCommand(m_entityManager, &command);

            // WaitOne gives up after DefaultTimeout ms; the answer is then still null unless the
            // callback came in between.
            m_OmniCommandCompleted.WaitOne(DefaultTimeout);
            return m_omniCommandString;
        }

        /// <summary>
        /// Called only from Dispose(true).
        /// </summary>
        protected virtual void ReleaseManagedResources()
        {
            extensionEventSink.Dispose();
            m_entityRegisteredEvent.Dispose();
            m_OmniCommandCompleted.Dispose();
        }

        protected virtual unsafe void ReleaseNativeResources()
        {
            // The null check and reset make a second call do nothing.
            if (m_entityManager != null)
            {
                Module1.DestroyEntityManager(m_entityManager);
                m_entityManager = null;
            }
        }

        private static ExtensionWrapperResult UnknownEntityResult(Guid entityGuid)
        {
            return new ExtensionWrapperResult(false, string.Format("The driver does not know the entity {0}.", entityGuid));
        }

        private unsafe void RegisterEntity(void* entityConfig)
        {
            // The indexer overwrites, so a guid registered twice stays a single entry; the event
            // stays signaled after the first registration.
            m_registeredEntities[((TEntityConfig*)entityConfig)->entityGuid] = true;
            m_entityRegisteredEvent.Set();
        }

        private unsafe void UnregisterEntity(void* entityConfig)
        {
            bool registered;
            // TryRemove ignores a guid that was never registered.
            m_registeredEntities.TryRemove(((TEntityConfig*)entityConfig)->entityGuid, out registered);
        }

        private unsafe void OmniCommandCompleted(void* command)
        {
            // The answer is stored before the event is set, so the waiter reads it.
            m_omniCommandString = ExtensionWrapperHelpers.ConvertNativeStringToManaged(&((TOmniCommand*)command)->answer);
            m_OmniCommandCompleted.Set();
        }

        // The driver could not run the command: it completes with no answer
        private unsafe void OmniCommandFailed(void* status)
        {
            m_OmniCommandCompleted.Set();
        }
    }
}
