namespace InventoryLib.Primitives.WMI
{
    using System;
    using System.Collections.Generic;
    using InventoryLib.Primitives.Common;
    /// <summary>
    /// Represents a computer system running Windows
    /// </summary>
    public class Win32_ComputerSystem : PropertyLoader
    {
        /// <summary>
        /// Every public property below is assigned from the row by name, so each property type must
        /// fit the raw WMI value. The scalar properties here are ushort, short, uint, ulong, long,
        /// byte, bool and string, and the arrays are ushort[], string[] and byte[]. Changing a
        /// property's type to one the value does not fit makes SetValue throw whenever that value
        /// is present. A property is absent from the row when the query did not select it or its
        /// value was null. It is then left at zero, false, null or DateTime.MinValue, so a zero
        /// here cannot be told apart from an unreported value. The legacy WMI path keeps null
        /// entries in the row and the CIM path drops them, and both end in the same defaults here.
        /// InstallDate is converted only when it arrives as a DMTF string; a DateTime value is
        /// assigned as is. A property whose name matches no WMI property simply stays at its
        /// default.
        /// </summary>
        public Win32_ComputerSystem(Dictionary<string, object> dataRaw = null) : base(dataRaw) { }
        /// <summary>
        /// Retrieves the status of the administrator password on the system. The password might be set through the BIOS.This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public ushort AdminPasswordStatus { get; protected set; }

        /// <summary>
        /// If TRUE, the computer system automatically manages the system paging file(s). If FALSE, this capability will not be used.
        /// </summary>
        public bool AutomaticManagedPagefile { get; protected set; }

        /// <summary>
        /// If TRUE, the computer will automatically reboot after a system failure is encountered.
        /// </summary>
        public bool AutomaticResetBootOption { get; protected set; }
        /// <summary>
        /// If TRUE, automatic resetting of the system, after a system watchdog time-out, is enabled. This property is inherited from CIM_ComputerSystem
        /// </summary>
        public bool AutomaticResetCapability { get; protected set; }

        /// <summary>
        /// Describes the time delay that the system BIOS will wait before starting the boot process. This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public ushort BootOptionOnLimit { get; protected set; }

        /// <summary>
        /// Describes the action taken if the time-out limit "timer" expires and no restart or recovery action has started. This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public ushort BootOptionOnWatchDog { get; protected set; }

        /// <summary>
        /// If TRUE, a Boot ROM is supported. 
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public bool BootROMSupported { get; protected set; }

        /// <summary>
        /// Reserved for future use.
        /// </summary>
        public string BootupState { get; protected set; }

        /// <summary>
        /// Contains strings that describe the "BootStatus" code. 
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public ushort[] BootStatus { get; protected set; }

        /// <summary>
        /// Short description of an object—a one-line string.
        /// </summary>
        public string Caption { get; protected set; }
        /// <summary>
        /// System Common Enumeration for the Boot-up State. 
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public ushort ChassisBootupState { get; protected set; }

        /// <summary>
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public string ChassisSKUNumber { get; protected set; }

        /// <summary>
        /// Name of the class or subclass used in the creation of an instance. When used with other key properties of the class, this property allows all instances of the class and its subclasses to be uniquely identified.
        /// </summary>
        public string CreationClassName { get; protected set; }
        /// <summary>
        /// Time zone where the computer system is physically located.
        /// </summary>
        public short CurrentTimeZone { get; protected set; }

        /// <summary>
        /// If TRUE, daylight savings time is in effect.
        /// </summary>
        public bool DaylightInEffect { get; protected set; }

        /// <summary>
        /// Short description of the object—a one-line string.
        /// </summary>
        public string Description { get; protected set; }

        /// <summary>
        /// Name of the computer system.
        /// </summary>
        public string DNSHostName { get; protected set; }

        /// <summary>
        /// Name of the domain to which a computer belongs.
        /// </summary>
        public string Domain { get; protected set; }
        /// <summary>
        /// Indicates whether the computer system is a workstation, server, Domain Controller, or some other type of computer running a Windows operating system in a workgroup or domain. Additional information is given in the table below.
        /// </summary>
        public ushort DomainRole { get; protected set; }

        /// <summary>
        /// If TRUE, daylight savings mode is enabled. Note: Initially, this property was made write-enabled, but this was not desired. This was changed in August 1999, but the device drivers have not been updated to report the change. On Windows XP (NT 5.1), Windows Server 2003, and earlier operating systems, the property is write-egnabled.
        /// Win2K/NT: This property is inherited from CIM_TimeZone.
        /// </summary>
        public bool EnableDaylightSavingsTime { get; protected set; }

        /// <summary>
        /// State of front panel reset button. 0 = Reset button is disabled. 1 = Reset button is enabled. This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public ushort FrontPanelResetStatus { get; protected set; }

        /// <summary>
        /// If TRUE, indicates that a hypervisor is detected as running on this computer system.
        /// </summary>
        public bool HypervisorPresent { get; protected set; }

        /// <summary>
        /// If TRUE, Infrared is supported. 
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public bool InfraredSupported { get; protected set; }

        /// <summary>
        /// Details about the computer and its environment used to initiate the last boot or restart, such as the host boot device name or environment variable arguments.
        /// </summary>
        public string[] InitialLoadInfo { get; protected set; }

        /// <summary>
        /// Specifies the original installation date of an instance of the CIM_SoftwareFeature or CIM_Product classes.
        /// </summary>
        public DateTime InstallDate { get; protected set; }

        /// <summary>
        /// Status of the password that is associated with the keyboard.
        /// </summary>
        public ushort KeyboardPasswordStatus { get; protected set; }

        /// <summary>
        /// Details about the computer and its environment used to initiate the most recent boot or restart, such as the host boot device name or environment variable arguments.
        /// </summary>
        public string LastLoadInfo { get; protected set; }

        /// <summary>
        /// Name of the computer manufacturer.
        /// </summary>
        public string Manufacturer { get; protected set; }

        /// <summary>
        /// Product name that a manufacturer gives to a product.
        /// </summary>
        public string Model { get; protected set; }

        /// <summary>
        /// Label by which the object is known. 
        /// When subclassed, the property can be overridden to be a key property.
        /// </summary>
        public string Name { get; protected set; }
        /// <summary>
        /// Describes how the computer name, as stored in the inherited "Name" property, should be used to build a naming ring_A componentized key is described in the following table.This property is inherited from CIM_System.
        /// </summary>
        public string NameFormat { get; protected set; }

        /// <summary>
        /// If TRUE, the system supports communication with remote management devices. 
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public bool NetworkServerModeEnabled { get; protected set; }
        /// <summary>
        /// Number of logical processors available on the computer.
        /// </summary>
        public uint NumberOfLogicalProcessors { get; protected set; }

        /// <summary>
        /// Number of physical processors currently available on the computer. Note: This property does not include multi-cores. For example, if a computer had two physical processors, each with two cores, this property would be set to 2. This is inherited from CIM_ComputerSystem.
        /// </summary>
        public uint NumberOfProcessors { get; protected set; }

        /// <summary>
        /// Provides an array of bitmaps in the Windows BMP format. The BMPs can be used by a client application to display a logo that is supplied by the OEM.
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public byte[] OEMLogoBitmap { get; protected set; }

        /// <summary>
        /// Manufacturer-supplied data.
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public string[] OEMStringArray { get; protected set; }

        /// <summary>
        /// If TRUE, the computer is part of a domain.
        /// </summary>
        public bool PartOfDomain { get; protected set; }

        /// <summary>
        /// Specifies whether a user has checked the Pause After Reset in the Computer Properties page in Control Panel.
        /// </summary>
        public long PauseAfterReset { get; protected set; }
        /// <summary>
        /// Indicates the system is a desktop, mobile device, workstation, or enterprise server system.
        /// </summary>
        public ushort PCSystemType { get; protected set; }

        /// <summary>
        /// Indicates whether the computer is a specific type of slate, maintenance, or detachable type of system
        /// </summary>
        public ushort PCSystemTypeEx { get; protected set; }

        /// <summary>
        /// Array of the specific power-related capabilities of a device. See the Values property for valid values.
        /// </summary>
        public ushort[] PowerManagementCapabilities { get; protected set; }

        /// <summary>
        /// If TRUE, the device can be power-managed. 
        /// Win2K/NT: This property is inherited from CIM_LogicalDevice.
        /// </summary>
        public bool PowerManagementSupported { get; protected set; }

        /// <summary>
        /// State of the power-on password.
        /// </summary>
        public ushort PowerOnPasswordStatus { get; protected set; }

        /// <summary>
        /// Current power state of a device and its associated functionality, as defined by the Advanced Configuration and Power Interface (ACPI) specification.When a device is in one of the low-power states, 2 through 4, it must respond to specific Plug and Play requests. See the Values property for valid values.
        /// Win2K/NT: This property is inherited from CIM_LogicalDevice.
        /// </summary>
        public ushort PowerState { get; protected set; }

        /// <summary>
        /// State of the power supply or supplies when last booted. 
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public ushort PowerSupplyState { get; protected set; }

        /// <summary>
        /// Specifies the primary user contact information—such as phone number and e-mail contact—for the computer.
        /// </summary>
        public string PrimaryOwnerContact { get; protected set; }

        /// <summary>
        /// Specifies the name of the primary system owner. The system owner is the primary user of the computer.
        /// </summary>
        public string PrimaryOwnerName { get; protected set; }

        /// <summary>
        /// Indicates whether the "reset" button for the system is enabled.
        /// </summary>
        public ushort ResetCapability { get; protected set; }

        /// <summary>
        /// Number of automatic resets since the last reset. A value of -1 indicates that the property is unknown.
        /// </summary>
        public short ResetCount { get; protected set; }

        /// <summary>
        /// Number of consecutive times a system reset is attempted. A value of -1 indicates that the property is unknown.
        /// </summary>
        public short ResetLimit { get; protected set; }

        /// <summary>
        /// Array of descriptions of the roles that the system is currently designated to perform. 
        /// Win2K/NT: This property is inherited from CIM_System.
        /// </summary>
        public string[] Roles { get; protected set; }

        /// <summary>
        /// String indicating the current status of the object.
        /// </summary>
        public string Status { get; protected set; }
        /// <summary>
        /// Product support information for the computer. 
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public string[] SupportContactDescription { get; protected set; }

        /// <summary>
        /// The family that the computer belongs to for example, desktop, laptop.
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public string SystemFamily { get; protected set; }

        /// <summary>
        /// An identifier used by the computer manufacturer to identify a particular class of computer system.
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public string SystemSKUNumber { get; protected set; }

        /// <summary>
        /// Specifies a startup delay parameter for Plug and Play device startup times. 
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public ushort SystemStartupDelay { get; protected set; }

        /// <summary>
        /// Paths to all Windows operating systems loaded on this computer. See the remarks section for more information.
        /// </summary>
        public string[] SystemStartupOptions { get; protected set; }

        /// <summary>
        /// Setting for the computer system startup. 
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public byte SystemStartupSetting { get; protected set; }

        /// <summary>
        /// System running Windows. This can be a 32-bit operating system (for example, X86-based PC, IA64, or 64-bit systems with emulation layers such as WOW6432).
        /// </summary>
        public string SystemType { get; protected set; }

        /// <summary>
        /// Enumeration that indicates the thermal state of the system when last booted. 
        /// Win2K/NT: This property is inherited from CIM_ComputerSystem.
        /// </summary>
        public ushort ThermalState { get; protected set; }

        /// <summary>
        /// Total size of physical memory. Note: If this value is less than 0.5GB, use the Capacity property of the Win32_PhysicalMemory class for more precise capacity information.
        /// </summary>
        public ulong TotalPhysicalMemory { get; protected set; }

        /// <summary>
        /// User name of the logged-in user. NT: Value may be incomplete or inaccurate if accessed locally or remotely. The "UserName" and "Caption" properties are the same.
        /// </summary>
        public string UserName { get; protected set; }

        /// <summary>
        /// System event that caused the system to power up.
        /// </summary>
        public ushort WakeUpType { get; protected set; }

        /// <summary>
        /// domain to which a computer belongs in a workgroup. This is a subclass overridden property.
        /// </summary>
        public string Workgroup { get; protected set; }
    }
}
