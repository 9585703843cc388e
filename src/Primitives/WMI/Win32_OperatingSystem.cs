namespace InventoryLib.Primitives.WMI
{
    using System;
    using System.Collections.Generic;
    using Common;

    /// <summary>
    /// The Win32_OperatingSystem WMI class represents a Windows-based operating system installed on a computer. 
    /// This operating system might be on the local Win32-based computer system or on another system.
    /// Type: Class
    /// </summary>
    public class Win32_OperatingSystem : PropertyLoader
    {
        /// <summary>
        /// Unlike the other WMI classes, this constructor has no default argument, so a row or an
        /// explicit null must be passed. LastBootUpTime and LocalDateTime are converted from DMTF
        /// strings to local DateTime values. Uptime is therefore LocalDateTime minus
        /// LastBootUpTime: 08:00 to 14:30 on the same day gives 6.5 hours. A row lacking either
        /// value leaves DateTime.MinValue, and the difference is then meaningless. The memory and
        /// paging figures are ulong and the counters uint, so the raw values must fit those types
        /// or loading throws. MUILanguages needs a string array, and InstallDate follows the same
        /// DMTF rule as the other dates.
        /// </summary>
        public Win32_OperatingSystem(Dictionary<string, object> dataRaw) : base(dataRaw) { }

        /// <summary>
        /// Boot device that is used to start the operating system.
        /// </summary>
        public string BootDevice { get; protected set; }

        /// <summary>
        /// Operating system build number.
        /// [n/i]
        /// </summary>
        public string BuildNumber { get; protected set; }

        /// <summary>
        /// Type of build used for the operating system.
        /// [n/i]
        /// </summary>
        public string BuildType { get; protected set; }

        /// <summary>
        /// Short description of an object – a one-line string.
        /// </summary>
        public string Caption { get; protected set; }

        /// <summary>
        /// Code set associated with a language identifier.
        /// </summary>
        public string CodeSet { get; protected set; }

        /// <summary>
        /// Code for the country/region that the operating system uses. Values are based on international phone dialing prefixes, also referred to as IBM country/region codes. 
        /// </summary>
        public string CountryCode { get; protected set; }

        /// <summary>
        /// Name of the creation class.
        /// </summary>
        public string CreationClassName { get; protected set; }

        /// <summary>
        /// Creation class name of the scoping computer system.
        /// </summary>
        public string CSCreationClassName { get; protected set; }

        /// <summary>
        /// Latest service pack or other maintenance update installed on a computer.
        /// [n/i]
        /// The Win32_OperatingSystem WMI class also has a ServicePackMajorVersion property to help identify the service pack for the operating system.
        /// </summary>
        public string CSDVersion { get; protected set; }

        /// <summary>
        /// Name of the scoping computer system.
        /// </summary>
        public string CSName { get; protected set; }

        /// <summary>
        /// Offset from Coordinated Universal Time (UTC) to the time zone for the locale in which the operating system is registered. If the time zone uses daylight saving time, the offset is adjusted to reflect daylight saving time.
        /// </summary>
        public short CurrentTimeZone { get; protected set; }

        /// <summary>
        /// If TRUE, Data Execution Prevention (DEP) is available. DEP consists of hardware and software technologies that perform additional checks on memory to help prevent malicious code from running. On systems that meet the requirements listed in How Hardware-Enforced Data Execution Prevention Works, DEP is always available on 64-bit versions of Windows Vista, and is turned on by default for 32-bit versions of Windows Vista and Windows XP with Service Pack 2 (SP2) and Windows XP Tablet PC Edition with SP2, but not for other versions of Windows. 
        /// [n/i] This property is not supported in Windows XP - see DataExecutionPrevention_Drivers
        /// </summary>
        public bool DataExecutionPrevention_Available { get; protected set; }


        /// <summary>
        /// Indicates whether 32-bit applications will run. This property can be overridden by changing the boot configuration store. For more information about configuring the system to run applications, see the Remarks section.
        /// [n/i] This property is not supported in Windows XP - see DataExecutionPrevention_Drivers
        /// </summary>
        public bool DataExecutionPrevention_32BitApplications { get; protected set; }

        /// <summary>
        /// Indicates whether all kernel mode drivers are enabled to use DEP compatible memory. This property can be overridden by changing the boot configuration store. For more information about configuring the system to run applications, see the Remarks section.
        /// </summary>
        public bool DataExecutionPrevention_Drivers { get; protected set; }

        /// <summary>
        /// DEP policy of the system. This property can be overridden by changing the boot configuration store. For more information about configuring the system to run applications, see the Remarks section.
        /// </summary>
        public byte DataExecutionPrevention_SupportPolicy { get; protected set; }

        /// <summary>
        /// If TRUE, the operating system is a debug version of Windows.
        /// </summary>
        public bool Debug { get; protected set; }

        /// <summary>
        /// Description of the operating system.
        /// </summary>
        public string Description { get; protected set; }

        /// <summary>
        /// If TRUE, the operating system has been configured to support distributed execution environment (DCOM).
        /// </summary>
        public bool Distributed { get; protected set; }

        /// <summary>
        /// Encryption level used for secure transactions.
        /// </summary>
        public uint EncryptionLevel { get; protected set; }

        /// <summary>
        /// Determines whether the system gives foreground applications priority access to processor resources.
        /// </summary>
        public byte ForegroundApplicationBoost { get; protected set; }

        /// <summary>
        /// Memory of the operating system that is currently unused and available.
        /// [n/i]
        /// </summary>
        public ulong FreePhysicalMemory { get; protected set; }

        /// <summary>
        /// Total amount of memory that the operating system has available, in bytes.
        /// </summary>
        public ulong FreeSpaceInPagingFiles { get; protected set; }

        /// <summary>
        /// Amount of virtual memory available, in kilobytes, for current use. For more information, see Virtual Memory.
        /// </summary>
        public ulong FreeVirtualMemory { get; protected set; }

        /// <summary>
        /// Date when the object is installed.
        /// </summary>
        public DateTime InstallDate { get; protected set; }


        /// <summary>
        /// Size of the system cache memory, in kilobytes.This memory is used by the system to maintain objects in the file system cache, the cache manager, and the copy read scheme in user applications.
        /// </summary>
        public uint LargeSystemCache { get; protected set; }

        /// <summary>
        /// Last time the operating system starts up.
        /// </summary>
        public DateTime LastBootUpTime { get; protected set; }

        /// <summary>
        /// Local date and time of the operating system.
        /// </summary>
        public DateTime LocalDateTime { get; protected set; }

        /// <summary>
        /// Language identifier used by the operating system.
        /// </summary>
        public string Locale { get; protected set; }

        /// <summary>
        /// Name of the operating system manufacturer.
        /// </summary>
        public string Manufacturer { get; protected set; }

        /// <summary>
        /// Maximum number of process contexts that the operating system can support.
        /// </summary>
        public uint MaxNumberOfProcesses { get; protected set; }

        /// <summary>
        /// Maximum number of kilobytes of memory that a user of the operating system can have allocated to their process.
        /// </summary>
        public ulong MaxProcessMemorySize { get; protected set; }

        /// <summary>
        /// Array of language versions installed on the operating system.
        /// </summary>
        public string[] MUILanguages { get; protected set; }

        /// <summary>
        /// Operating system name and partition onits data location. (For example, Microsoft Windows NT4.0|C:\WINNT|\Device\Harddisk0\Partition1)
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// Number of user licenses for the operating system.
        /// </summary>
        public uint NumberOfLicensedUsers { get; protected set; }

        /// <summary>
        /// Number of process contexts currently loaded or running on the operating system.
        /// </summary>
        public uint NumberOfProcesses { get; protected set; }

        /// <summary>
        /// Number of user sessions for which the operating system is currently storing state information.
        /// For some systems, the maximum value of NumberOfUsers is artificially limited.
        /// </summary>
        public uint NumberOfUsers { get; protected set; }

        /// <summary>
        /// Operating system product suite SKU.
        /// </summary>
        public uint OperatingSystemSKU { get; protected set; }

        /// <summary>
        /// Name of the organization that this copy of the operating system is registered to.
        /// </summary>
        public string Organization { get; protected set; }

        /// <summary>
        /// Native operating system architecture.
        /// </summary>
        public string OSArchitecture { get; protected set; }

        /// <summary>
        /// Operating system language version.
        /// More info: http://msdn.microsoft.com/en-us/library/cc233982.aspx#gt_ec7a4836-d863-437a-a36a-6999cec368b5 
        /// </summary>
        public uint OSLanguage { get; protected set; }

        /// <summary>
        /// Product suites available on the operating system. 
        /// </summary>
        public uint OSProductSuite { get; protected set; }


        /// <summary>
        /// Operating system type.
        /// </summary>
        public ushort OSType { get; protected set; }

        /// <summary>
        /// Additional description for the current operating system version.
        /// </summary>
        public string OtherTypeDescription { get; protected set; }

        /// <summary>
        /// If TRUE, physical address extensions (PAE) are enabled.
        /// More info: http://msdn.microsoft.com/en-us/library/windows/hardware/gg462990.aspx 
        /// </summary>
        public bool PAEEnabled { get; protected set; }

        /// <summary>
        /// Product ID.
        /// </summary>
        public string PlusProductID { get; protected set; }

        /// <summary>
        /// Product version number.
        /// </summary>
        public string PlusVersionNumber { get; protected set; }

        /// <summary>
        /// If TRUE, the operating system is a portable version.
        /// </summary>
        public bool PortableOperatingSystem { get; protected set; }

        /// <summary>
        /// If TRUE, the operating system is the primary operating system.
        /// </summary>
        public bool Primary { get; protected set; }

        /// <summary>
        /// Additional system information.
        /// </summary>
        public uint ProductType { get; protected set; }

        /// <summary>
        /// Name of the registered user of the operating system.
        /// </summary>
        public string RegisteredUser { get; protected set; }

        /// <summary>
        /// Operating system product serial identification number.
        /// </summary>
        public string SerialNumber { get; protected set; }

        /// <summary>
        /// Service pack major version number.
        /// </summary>
        public ushort ServicePackMajorVersion { get; protected set; }

        /// <summary>
        /// Service pack minor version number.
        /// </summary>
        public ushort ServicePackMinorVersion { get; protected set; }

        /// <summary>
        /// Total swap space of the operating system, rounded to the next greatest number in megabytes.The swap space can be spread across multiple disks.
        /// </summary>
        public ulong SizeStoredInPagingFiles { get; protected set; }

        /// <summary>
        /// String that indicates the current status of an object.
        /// </summary>
        public string Status { get; protected set; }

        /// <summary>
        /// Product suites installed on the operating system.
        /// </summary>
        public uint SuiteMask { get; protected set; }

        /// <summary>
        /// System device file.
        /// </summary>
        public string SystemDevice { get; protected set; }

        /// <summary>
        /// System directory for the operating system.
        /// </summary>
        public string SystemDirectory { get; protected set; }

        /// <summary>
        /// Logical disk drive on which the operating system resides.
        /// </summary>
        public string SystemDrive { get; protected set; }

        /// <summary>
        /// Total swap space of the operating system, in megabytes.
        /// <strong>Win2K/NT:This value can be NULL on non-Windows operating systems</strong>
        /// </summary>
        public ulong TotalSwapSpaceSize { get; protected set; }

        /// <summary>
        /// Total number of bytes of virtual memory available for an operating system, in kilobytes.This value is calculated by adding physical memory and pagefile space, and then subtracting memory that is reserved for the operating system.See Virtual Memory for more information.
        /// </summary>
        public ulong TotalVirtualMemorySize { get; protected set; }

        /// <summary>
        /// Total amount of physical memory available to the operating system, in bytes. This value does not necessarily indicate the true amount of physical memory, but what is reported to the operating system as available to it.
        /// </summary>
        public ulong TotalVisibleMemorySize { get; protected set; }

        /// <summary>
        /// Build version of the operating system.
        /// </summary>
        public string Version { get; protected set; }

        /// <summary>
        /// System Windows directory.
        /// </summary>
        public string WindowsDirectory { get; protected set; }

        /// <summary>
        /// QuantumLength and QuantumType are byte, so the raw value must fit byte. With no entry in
        /// the row they load as 0.
        /// </summary>
        public byte QuantumLength { get; protected set; }

        public byte QuantumType { get; protected set; }
    }
}
