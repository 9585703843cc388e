/*
 * Groups WMI query results by class, with one list per class because a query can return several
 * instances, such as one entry per disk or memory module. The lists stay null until code in the
 * same assembly assigns them.
 */
namespace InventoryLib.Primitives
{
    using InventoryLib.Primitives.WMI;
    using System.Collections.Generic;

    /// <summary>
    /// Information retrieved from WMI
    /// </summary>
    public class InventoryHardware
    {
        public List<Win32_ComputerSystem> ComputerSystem { get; internal set; }

        public List<Win32_BIOS> BIOS { get; internal set; }

        public List<Win32_LogicalDisk> LogicalDisk { get; internal set; }

        public List<Win32_Processor> Processor { get; internal set; }

        public List<Win32_Tpm> Tpm { get; internal set; }

        public List<Win32_PhysicalMemory> PhysicalMemory { get; internal set; }

        public List<Win32_SystemEnclosure> SystemEnclosure { get; internal set; }

    }
}
