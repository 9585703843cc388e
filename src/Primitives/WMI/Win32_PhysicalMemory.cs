namespace InventoryLib.Primitives.WMI
{
    using System;
    using System.Collections.Generic;
    using Common;
    /// <summary>
    /// Describes that a computer system has access to this memory, but this memory is not necessarily reserved for the 
    /// exclusive use of the system. This memory may be shared with other systems. 
    /// When subclassed, instances that represent memory that is reserved for the computer system's exclusive use can be created.
    /// </summary>
    public class Win32_PhysicalMemory : PropertyLoader
    {
        /// <summary>
        /// One instance per memory module row. Capacity is a ulong byte count, so installed memory
        /// is the sum over all rows: two modules of 8589934592 give 17179869184. A row without
        /// Capacity adds 0. The voltage, speed and position fields are uint and the width and type
        /// fields ushort; a raw value that does not fit makes loading throw. InstallDate is
        /// converted only from a DMTF string, otherwise it is assigned as is or left at
        /// DateTime.MinValue.
        /// </summary>
        public Win32_PhysicalMemory(Dictionary<string, object> dataRaw = null) : base(dataRaw)
        {
        }

        /// <summary>
        /// Attributes is uint; a missing value loads as 0.
        /// </summary>
        public uint Attributes { get; protected set; }

        /// <summary>
        /// Identifier of the physical row or bank.
        /// </summary>
        public string BankLabel { get; protected set; }

        /// <summary>
        /// Size of the physical memory. Note: If the value is 0.5GB or more, use the ConfiguredSize of the Win32_PhysicalMemory class for a more accurate memory size.
        /// </summary>
        public ulong Capacity { get; protected set; }

        /// <summary>
        /// Short description of an object— a one-line string.
        /// </summary>
        public string Caption { get; protected set; }

        /// <summary>
        /// Configured speed of the memory device, in megahertz. Note: If this value is less than 0.5GB, use the Capacity property of the Win32_PhysicalMemory class for more precise capacity information.
        /// </summary>
        public uint ConfiguredClockSpeed { get; protected set; }

        /// <summary>
        /// Configured voltage for this memory, in millivolts.
        /// </summary>
        public uint ConfiguredVoltage { get; protected set; }

        /// <summary>
        /// Name of the creation class.
        /// </summary>
        public string CreationClassName { get; protected set; }

        /// <summary>
        /// Data width of the memory device, in bits. For example, a 32-bit memory device has a data width of 32. 
        /// A value of 64 for Near Flat Memory (NFM) describes a memory cache smaller than the full-sized external (or far memory). 
        /// When Far Memory Tier (FMT; what we currently describe as DIMMs) is installed, NFM is the fast local DIMMs and FMT is in a remote server.
        /// </summary>
        public ushort DataWidth { get; protected set; }

        /// <summary>
        /// Short description of an object— a one-line string.
        /// </summary>
        public string Description { get; protected set; }

        /// <summary>
        /// Physical location of the physical memory package, such as J202.
        /// </summary>
        public string DeviceLocator { get; protected set; }

        /// <summary>
        /// Enumeration that identifies the form factor of the physical memory.
        /// Form Factor values shown on BIOS information may not match the DIMM technology used. When the system physically identifies as a 1 =Other Form Factor, inspect the BIOS for SO-DIMM matches to this entry.
        /// </summary>
        public ushort FormFactor { get; protected set; }

        /// <summary>
        /// Indicates whether the memory module is Hot-Swappable. 
        /// If TRUE, indicates that the memory module is Hot-Swappable.
        /// <strong>Win2K/NT: This property cannot be determined from the available information</strong>
        /// </summary>
        public bool HotSwappable { get; protected set; }

        /// <summary>
        /// Date the object was installed. This property does not require a value to indicate that the object is installed.
        /// </summary>
        public DateTime InstallDate { get; protected set; }

        /// <summary>
        /// Depth of the physical memory that is used when memory interleaving is supported. 
        /// For example, a value of 2 for this property indicates that data is interleaved on a 2-row basis across multiple memory packages. 
        /// When 1:1 Near Flat Memory to Far Memory Tier is built, this interleave depth is needed. When there is not a 1:1 interleave, a 0 value 
        /// is placed in this property.
        /// </summary>
        public ushort InterleaveDataDepth { get; protected set; }

        /// <summary>
        /// Position of the physical memory that is used when memory interleaving is supported. 
        /// For example, a value of 5 for this property indicates that the memory package is in position 5 on the specified interleaved memory (for 
        /// example, the memory package is second in a 2-in/4-out configuration). When 1:1 Near Flat Memory to Far Memory Tier is built, this 
        /// interleave depth is needed. When there is not a 1:1 interleave, a 0 value is placed in this property.
        /// </summary>
        public uint InterleavePosition { get; protected set; }

        /// <summary>
        /// Name of the physical memory manufacturer.
        /// </summary>
        public string Manufacturer { get; protected set; }

        /// <summary>
        /// Maximum operating voltage of the memory device, in millivolts.
        /// <strong>Win2K/NT: This property cannot be determined from the available information</strong>
        /// </summary>
        public uint MaxVoltage { get; protected set; }

        /// <summary>
        /// Type of physical memory that is packaged.
        /// </summary>
        public ushort MemoryType { get; protected set; }

        /// <summary>
        /// Minimum operating voltage of the memory device, in millivolts.
        /// <strong>Win2K/NT: This property cannot be determined from the available information</strong>
        /// </summary>
        public uint MinVoltage { get; protected set; }

        /// <summary>
        /// Label by which the object is known. 
        /// When subclassed, the property can be overridden to be a key property.
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// Manufacturer’s model number of the memory module.
        /// <strong>Win2K/NT: This property cannot be determined from the available information</strong>
        /// </summary>
        public string Model { get; protected set; }

        /// <summary>
        /// Information contained in the physical memory package that can be used to distinguish this physical memory from other memory packages.
        /// </summary>
        public string OtherIdentifyingInfo { get; protected set; }

        /// <summary>
        /// Part number assigned by the organization that is responsible for producing or manufacturing the physical memory.
        /// </summary>
        public string PartNumber { get; protected set; }

        /// <summary>
        /// Position or the physical memory in a “row.”
        /// </summary>
        public uint PositionInRow { get; protected set; }

        /// <summary>
        /// If TRUE, the memory module is currently powered on.
        /// </summary>
        public bool PoweredOn { get; protected set; }

        /// <summary>
        /// Indicates whether the memory module is considered to be removable.
        /// </summary>
        public bool Removable { get; protected set; }

        /// <summary>
        /// If TRUE, the physical element is a field-replaceable unit. A physical element is any component that can be specifically identified.
        /// </summary>
        public bool Replaceable { get; protected set; }

        /// <summary>
        /// Serial number of the physical element.
        /// </summary>
        public string SerialNumber { get; protected set; }

        /// <summary>
        /// Stock-keeping unit (SKU) used to identify this physical memory.
        /// </summary>
        public string SKU { get; protected set; }

        /// <summary>
        /// Reports the type of physical memory package as defined in the System Management BIOS (SMBIOS) specification.
        /// </summary>
        public uint SMBIOSMemoryType { get; protected set; }

        /// <summary>
        /// Speed of the memory device, in nanoseconds.
        /// <strong>Win2K/NT: This property cannot be determined from the available information</strong>
        /// </summary>
        public uint Speed { get; protected set; }

        /// <summary>
        /// String that indicates the current status of the object.
        /// </summary>
        public string Status { get; protected set; }

        /// <summary>
        /// Identifier of the physical element.
        /// </summary>
        public string Tag { get; protected set; }

        /// <summary>
        /// Total width of the memory device, in bits. 
        /// When ECC is not running, Total Width is the same as Data Width. When ECC is running, Total Width is greater than Data Width.
        /// A value of 64 for Near Flat Memory (NFM) describes a memory cache smaller than the full-sized external (or far memory). When Far 
        /// Memory Tier (FMT; what we currently describe as DIMMs) is installed, NFM is the fast local DIMMs and FMT is in a remote server.
        /// <strong>Win2K/NT: This property cannot be determined from the available information</strong>
        /// </summary>
        public ushort TotalWidth { get; protected set; }

        /// <summary>
        /// Memory characteristics of the physical memory package.
        /// </summary>
        public ushort TypeDetail { get; protected set; }

        /// <summary>
        /// Version of the physical element.
        /// <strong>Win2K/NT: This property cannot be determined from the available information</strong>
        /// </summary>
        public string Version { get; protected set; }
    }
}
