namespace InventoryLib.Primitives.WMI
{
    using InventoryLib.Primitives.Common;
    using System.Collections.Generic;

    public class Win32_Processor : PropertyLoader
    {
        /// <summary>
        /// Setters here are internal rather than protected, but loading works the same.
        /// NumberOfCores and NumberOfLogicalProcessors count one instance, so totals need a sum
        /// over the list: two rows of 8 cores and 16 logical processors give 16 and 32.
        /// </summary>
        public Win32_Processor(Dictionary<string, object> dataRaw = null) : base(dataRaw) { }

        /// <summary>
        /// Architecture of the processor.
        /// </summary>
        public ushort Architecture { get; internal set; }

        /// <summary>
        /// Label by which the object is known. 
        /// When subclassed, the property can be overridden to be a key property.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// Unique identifier of the processor on the system.
        /// </summary>
        public string DeviceID { get; internal set; }

        /// <summary>
        /// Data width of the processor.
        /// </summary>
        public ushort DataWidth { get; internal set; }

        /// <summary>
        /// Maximum speed of the processor, in MHz.
        /// </summary>
        public uint MaxClockSpeed { get; internal set; }

        /// <summary>
        /// Name of the processor manufacturer.
        /// </summary>
        public string Manufacturer { get; internal set; }

        /// <summary>
        /// Architecture-dependent processor feature flags. For
        /// example, the value might represent the Stepping and Model
        /// values for an Intel processor, such as 0605020B. To decode
        /// these values, see CPUID instruction for IA-32 processors,
        /// processor documentation, or help from the processor's).
        /// </summary>
        public string ProcessorId { get; internal set; }

        /// <summary>
        /// Number of cores for the current instance of the processor.
        /// </summary>
        public uint NumberOfCores { get; internal set; }

        /// <summary>
        /// Number of logical processors for the current instance of the processor.
        /// </summary>
        public uint NumberOfLogicalProcessors { get; internal set; }


    }
}
