namespace InventoryLib.Primitives.WMI
{
    using InventoryLib.Primitives.Common;
    using System;
    using System.Collections.Generic;

    public class Win32_Service : PropertyLoader
    {
        /// <summary>
        /// One instance per service row, with every property loaded, DelayedAutoStart included. A
        /// value that is absent from the row or null loads as false, 0, null or DateTime.MinValue,
        /// so a 0 ProcessId or ExitCode can also mean unreported. The numeric fields are uint and
        /// need values that fit uint, or loading throws. StartMode, State, ErrorControl and
        /// ServiceType are kept as the strings the query returns, so any check against them is a
        /// string comparison.
        /// </summary>
        public Win32_Service(Dictionary<string, object> dataRaw = null) : base(dataRaw) { }
        /// <summary>
        /// Indicates whether the service can be paused. 
        /// If TRUE, the service can be paused.
        /// </summary>
        public bool AcceptPause { get; protected set; }

        /// <summary>
        /// Indicates whether the service can be stopped. 
        /// If TRUE, the service can be stopped.
        /// </summary>
        public bool AcceptStop { get; protected set; }

        /// <summary>
        /// Short description of an object – a one-line string.
        /// </summary>
        public string Caption { get; protected set; }

        /// <summary>
        /// Value that the service increments periodically to report its progress during a lengthy start, stop, resume, or pause operation. For example, the service should increment this value as it completes each step of its initialization when it is starting up. User interfaces that are starting the service use this value to track the progress of the service's start operation.
        /// </summary>
        public uint CheckPoint { get; protected set; }

        /// <summary>
        /// Name of the service’s creation class.
        /// </summary>
        public string CreationClassName { get; protected set; }

        /// <summary>
        /// Indicates whether a service is started delayed after startup. If TRUE, the service is delayed and does not start until after other auto-start services are started. If FALSE, the service is not auto-started or is started immediately after startup.
        /// </summary>
        public bool DelayedAutoStart { get; protected set; }

        /// <summary>
        /// Short description of the object—a one-line string.
        /// </summary>
        public string Description { get; protected set; }

        /// <summary>
        /// Indicates whether the service can interact with the desktop. 
        /// If TRUE, the service can interact with the desktop. This value is ignored for running services running in a service account other than LocalSystem.
        /// </summary>
        public bool DesktopInteract { get; protected set; }

        /// <summary>
        /// Unique name used to identify a specific service. 
        /// This name is passed to a service-control manager for starting or stopping the service. Applications wishing to perform operations such as starting, stopping, or pausing a service can use the service’s display name to get the service name, which is the key field used in the WMI class for service identification.
        /// </summary>
        public string DisplayName { get; protected set; }

        /// <summary>
        /// Severity of the error, if the service fails to start during startup.
        /// </summary>
        public string ErrorControl { get; protected set; }

        /// <summary>
        /// Service-specific error code that the service returns when an error occurs while the service is starting or stopping.
        /// </summary>
        public uint ExitCode { get; protected set; }

        /// <summary>
        /// Specifies the original installation date of an instance of a CIM_SoftwareFeature or CIM_Product class.
        /// </summary>
        public DateTime InstallDate { get; protected set; }

        /// <summary>
        /// Name of the service object instance (DCOM application name).
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// Fully qualified path to the service binary file. This can include arguments for automatic services.
        /// </summary>
        public string PathName { get; protected set; }

        /// <summary>
        /// Process identifier associated with a service from the process table in the OS. This value is zero if the service is not running.
        /// </summary>
        public uint ProcessId { get; protected set; }

        /// <summary>
        /// Service-specific error code. The service returns the code when an error occurs while the service is starting or stopping.
        /// </summary>
        public uint ServiceSpecificExitCode { get; protected set; }

        /// <summary>
        /// Value for the type associated with a service. Value from the SERVICE_TYPE tag in the Winnt.h file in the Platform SDK.
        /// </summary>
        public string ServiceType { get; protected set; }

        /// <summary>
        /// If TRUE, the service has been successfully started.
        /// </summary>
        public bool Started { get; protected set; }

        /// <summary>
        /// Start mode associated with a base service(driver).
        /// </summary>
        public string StartMode { get; protected set; }

        /// <summary>
        /// Name of the account used by the service to start. LocalSystem indicates the System account is used.
        /// </summary>
        public string StartName { get; protected set; }

        /// <summary>
        /// Current state of the base service.
        /// </summary>
        public string State { get; protected set; }

        /// <summary>
        /// String that indicates the current status of the object.
        /// </summary>
        public string Status { get; protected set; }

        /// <summary>
        /// Name of the first scoping system creation class.
        /// </summary>
        public string SystemCreationClassName { get; protected set; }

        /// <summary>
        /// Name of the scoping computer system.
        /// </summary>
        public string SystemName { get; protected set; }

        /// <summary>
        /// Unique identifier of the associated Binary element in a service, if specified.
        /// </summary>
        public uint TagId { get; protected set; }

        /// <summary>
        /// Estimated time in milliseconds required for a pending start, stop, pause, or continue operation before the service returns. See Remarks for default value.
        /// </summary>
        public uint WaitHint { get; protected set; }
    }
}
