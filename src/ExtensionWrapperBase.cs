using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

// Unit Certification Tool Utils
using Lantedor.UnitCertificationTool.Utils;
using Lantedor.UnitCertificationTool.Utils.Logging;
using Lantedor.UnitCertificationTool.Utils.Configurable;

// Enums that all extension wrappers must use
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;

namespace ExtensionWrapper
{
    /// <summary>
    /// Base class for all Extension Wrappers
    /// This is the base class for all extension wrappers.  Each extension wrapper
    /// should implement this abstract class.  Note to add new commands, just make
    /// add them to the ExtensionWrapperBase class.
    /// </summary>
    public abstract partial class ExtensionWrapperBase : IDisposable
    {
        /// <summary>
        /// Milliseconds the wrapper waits for an omni command answer.
        /// </summary>
        public int DefaultTimeout;
        /// <summary>
        /// GetBaseRegistry appends m_extensionRegistryKey to this with no separator.
        /// </summary>
        public static string RegistryBase = "SOFTWARE\\Lantedor\\UnitCertificationTool5.8";

        public static string ExtractionRegistryKey = "SOFTWARE\\Lantedor\\OmnicastArchiver5.8";

        // Telnet port associated with the telnet parser.
        private static int telnetPort;
        /// <summary>
        /// Setting the port later does not move the telnet trace, which started with the port read
        /// in the static constructor.
        /// </summary>
        public static int TelnetPort
        {
            get { return telnetPort; }
            set { telnetPort = value; }
        }
        public static int SerialPortTimeout = 90000;
        /// <summary>
        /// Milliseconds SetConfig sleeps after applying a config when no wait time is given; 1000
        /// is one second.
        /// </summary>
        public static int DefaultSetConfigWaitTime = 1000;

        #region Event observation

        private ExtensionEventSinkObservable extensionEventSink;

        /// <summary>
        /// Replacing the observable does not dispose the old one; ReleaseManagedResources disposes
        /// whichever is set at that time.
        /// </summary>
        public ExtensionEventSinkObservable ExtensionEventSink { get { return extensionEventSink; } set { extensionEventSink = value; } }
        #endregion

        /// <summary>
        /// Opaque pointer to store the extension type
        /// </summary>
        protected int m_extensionType;
        /// <summary>
        /// Opaque pointer to the TGenericEntityManager
        /// </summary>
        protected unsafe TGenericEntityManager* m_entityManager;
        /// <summary>
        /// Opaque pointer to interal driver's directory proxy
        /// </summary>
        protected unsafe GxDirectoryProxyGuct* m_directoryProxy;
        /// <summary>
        /// Opaque pointer to interal driver's service impl
        /// </summary>
        protected unsafe ServiceImplGuct* m_serviceImpl;
        /// <summary>
        /// Opaque pointer to the omni socker thread pool (this is a custom pool used by GUCT)
        /// </summary>
        protected unsafe SocketThreadPoolImpl* m_socketThreadPool;
        /// <summary>
        /// The registry key for registry data the extension wants to store
        /// </summary>
        protected string m_extensionRegistryKey;

        /// <summary>
        /// A reference to the engine which is calling this extension
        /// </summary>
        protected ITestEngine m_engine;
        /// <summary>
        /// A reference to the caps converter that the extension will use
        /// </summary>
        protected ICapsConverter m_capsConverter;
        /// <summary>
        /// A reference to the converter that the extension will use
        /// </summary>
        protected ISetConfigConverter m_configConverter;
        /// <summary>
        /// A reference to the validator that the extension will use
        /// </summary>
        protected ISetConfigValidator m_configValidator;

        /// <summary>
        /// Holds the response to the latest requested data command 
        /// (Used by the extension to store the response of an omni command as a string)
        /// </summary>
        protected string m_omniCommandString;

        protected ConfigurableParameters m_configurableParameters;

        #region Callback storage
        // Store the callback functions, so that they are never garbage collected
        protected RegisterEntityCallback m_registerCallback;
        protected UnregisterEntityCallback m_unregisterCallback;
        protected OmniCommandCallback m_omniCommandCallback;
        protected OmniStatusCallback m_omniStatusCallback;
        protected OmniEventCallback m_omniEventCallback;
        #endregion Callback storage

        #region AutoResetEvents used and internal storage

        // These events will be signaled when the SDK calls the registration callbacks
        protected ManualResetEvent m_entityRegisteredEvent;

        /// <summary>
        /// Used to wait for a CompletedAddUnit event
        /// </summary>
        protected ManualResetEvent m_addUnitCompletedEvent;

        //When deleting we wait until completed message from driver
        protected AutoResetEvent m_deleteUnitCompletedEvent;
        // Signaled when the OmniCommand that the extension wraps is completed (use currentCmd to figure out which command)
        protected ManualResetEvent m_OmniCommandCompleted;
        #endregion AutoResetEvents used

        #region Data indicating: which command, reference to telnetparserm_currentCmd
        // The Omni command, which is currently being wrapped by the extension
        protected CommandType m_currentCmd;

        // A provider for telnet.  This will be different for every unit type
        // Every driver's extension may have a different way of parsing responses from telnet (based on the json they provide to GUCT when registering)
        // So this telnet parser can store that json info to help convert telnet to json more efficiently.
        static unsafe TelnetTraceParser* m_telnetTraceParser;
        #endregion Data indicating: which command, reference to telnetparserm_currentCmd

        #region Dictionaries used for registering
        // A list of all entities who have been registered
        private ConcurrentDictionary<Guid, bool> m_registeredEntities;
        // Associates a unit's mac address to its guid
        private ConcurrentDictionary<String, Guid> m_registeredUnits;

        // Holds the status for each unit in case it's being deleted before it is added
        private ConcurrentDictionary<String, int> m_addUnitStatuses;

        // Contains unit guids of units that are waiting to be unregistered after they are added
        private ConcurrentDictionary<Guid, bool> m_unitsWaitingToBeUnregistered;

        // MAC address of unit units waiting to be unregistered after they are added.
        private ConcurrentDictionary<String, bool> m_pendingAddUnits;
        #endregion Dictionaries used

        /// <summary>
        /// Reads the telnet port from the configurable parameters and starts the telnet trace
        /// </summary>
        static ExtensionWrapperBase()
        {
            // The static constructor runs once per app domain before the first instance, so one
            // trace is started and shared by all wrappers.
            String telnetPortKey = "GUCT.TelnetPort";
            telnetPort = GlobalConfigurableParameters.GetInstance().GetInt(telnetPortKey);
            // An exception here makes the whole type unusable in this app domain.
            StartTelnetTrace();
        }

        /// <summary>
        /// Class constructor (overload)
        /// This extension wrapper will cache the timeout given to it upon class construction
        /// </summary>
        /// <param name="engine">The engine which is calling this extension wrapper, which MUST be passed in</param>
        public ExtensionWrapperBase(ITestEngine engine, int defaultTimeout)
        {
            this.DefaultTimeout = defaultTimeout;
            init(engine);
        }
        /// <summary>
        /// Class constructor
        /// This extension wrapper will cache the timeout, that goes by registry key in driver interface library.
        /// </summary>
        /// <param name="engine">The engine which is calling this extension wrapper, which MUST be passed in</param>
        public ExtensionWrapperBase(ITestEngine engine)
        {
            // This overload reads the timeout from the configurable parameters instead.
            String defaultQueueTimeoutKey = "ExtensionWrapperBase.DefaultTimeout";
            this.DefaultTimeout = GlobalConfigurableParameters.GetInstance().GetInt(defaultQueueTimeoutKey);
            init(engine);
        }

        /// <summary>
        /// From the finalizer only native resources are released, since the managed events may
        /// already be finalized.
        /// </summary>
        ~ExtensionWrapperBase()
        {
            Dispose(false);
        }

        public virtual ExtensionWrapperResult SetConfig(SetConfigParams newConfig, ValueType cancel) // Cancel not supported for driver wrapper
        {
            // Uses DefaultSetConfigWaitTime as the wait after applying.
            return SetConfig(newConfig, cancel, DefaultSetConfigWaitTime); // This will be the standard
        }

        public virtual ExtensionWrapperResult ValidateConfig(Guid entityGuid, string traces, ValueType cancel) // Cancel not supported for driver wrapper
        {
            // An empty config name and value are passed to the validator.
            return ValidateConfig(entityGuid, traces, cancel, string.Empty, string.Empty); // This will be the standard
        }

        public virtual string RequestPtzCoordinates(Guid ptzGuid, ValueType cancel) // Cancel not supported for driver wrapper
        {
            // The coordinates come back as the omni command answer: null on failure or timeout.
            Command request = new Command();
            request.EntityGuid = ptzGuid;
            request.CommandType = CommandType.PTZGetCoordinates;
            
            return RequestExtensionData(request, cancel);
        }

        public virtual unsafe void EventSink(void* ptrEvent)
        {
            // A null native event is dropped and nothing is notified.
            if(ptrEvent != null)
            {
                ExtensionEvent @event = ExtensionWrapperHelpers.ConvertNativeOmniEventToManaged((COmniEvent*)ptrEvent);
                
                extensionEventSink.Notify(@event);
                
            }
        }

        /// <summary>
        /// Abstract function for creating a wrapper around the proper extension type.  Its overriden in the extension wrapper
        /// unit-specific cpp file.
        /// </summary>
        public virtual ExtensionNameEnum ExtensionName()
        {
            // None is passed to the entity manager unless a subclass overrides this.
            return ExtensionNameEnum.None;
        }


        // This function is required for unit that can be encrypted.
        //
        // The unit requires a encryption password to be set to allow the extension to communicate with the unit.
        // If your unit doesn't support it, simply return false.
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEncryptionSupported()
        {
            return false;
        }

        public virtual bool SetCaptureMode(Guid videoEncoderGuid, string captureMode)
        {
            return false;
        }

        /// <summary>
        /// Gets the extension's default registry key
        /// 
        /// This function is used by driver test base to write the test engine's registry's values back to the default SOFTWARE GUCT's directory;
        /// 
        /// Do not remove!!!
        /// </summary>
        public string GetBaseRegistry()
        {
            // A null m_extensionRegistryKey yields RegistryBase alone.
            return RegistryBase + this.m_extensionRegistryKey;
        }

        /// <summary>
        /// Reads a boolean parameter from the entity caps, false if it is missing or not a boolean
        /// </summary>
        protected bool GetBooleanValueFromPair(EntityCaps entityCaps, ParameterType key)
        {
            ParamValuePair pair = entityCaps.Params[key];
            bool value = false;
            if (pair != null && pair.TryGetBoolValue(ref value))
            {
                return value;
            }
            return false;
        }

        /// <summary>
        /// Whether the unit address uses the discovery port instead of the command port
        /// </summary>
        protected virtual bool UseDiscoveryPort()
        {
            return false;
        }

        /// <summary>
        /// Whether adding the unit should be retried after the given error
        /// </summary>
        protected virtual bool RetryAddUnit(int errorCode, int nbTries)
        {
            return false;
        }

        protected string GetUnitIpPortString(IPAddress address, uint port)
        {
            // Brackets keep the colons of an IPv6 address apart from the port, as in
            // "[address]:port".
            return string.Format("[{0}]:{1}", address, port);
        }

        protected string GetUnitIpPortString(string ipAddress, uint commandPort, uint discoveryPort)
        {
            // The discovery port is used only when a subclass overrides UseDiscoveryPort to return
            // true.
            uint port = UseDiscoveryPort() ? discoveryPort : commandPort;
            IPAddress address;
            if (IPAddress.TryParse(ipAddress, out address))
            {
                return GetUnitIpPortString(address, port);
            }
            throw new ArgumentException("Invalid ip address format");
        }

        protected string GetUnitIpPortString(UnitConfig unitConfig)
        {
            uint port;
            // This overload uses the HTTP port, not the command or discovery port; the port is
            // checked first, so a config with both values invalid throws for the port.
            if (uint.TryParse(unitConfig.HttpPort, out port))
            {
                IPAddress address;
                if (IPAddress.TryParse(unitConfig.IPAddress, out address))
                {
                    return GetUnitIpPortString(address, port);
                }
                throw new ArgumentException("Invalid ip address format");
            }
            throw new ArgumentException("Invalid port format");
        }

        protected unsafe string GetUnitIpPortString(TUnitConfig* pUnitConfig)
        {
            // The command and discovery ports of the native config go through the overload that
            // picks one of them.
            string ipAddress = ExtensionWrapperHelpers.ConvertNativeStringToManaged(&pUnitConfig->ipAddress);
            uint commandPort = (uint)pUnitConfig->commandPort;
            uint discoveryPort = (uint)pUnitConfig->discoveryPort;
            return GetUnitIpPortString(ipAddress, commandPort, discoveryPort);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Managed objects are released only on an explicit Dispose.
            if (disposing)
            {
                ReleaseManagedResources();
            }
            ReleaseNativeResources();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After explicit disposal the finalizer need not run.
            System.GC.SuppressFinalize(this);
        }
    }
}
