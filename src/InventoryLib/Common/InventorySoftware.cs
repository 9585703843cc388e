/*
 * Holds the software inventory results, with setters limited to the library so only collection
 * code fills them. Each property is assigned once per collection run, and several can be null when
 * their source could not be read.
 */
using InventoryLib.Primitives.WMI;
using InventoryLib.Primitives.Software;
using InventoryLib.Primitives.Registry;
using System.Collections.Generic;

namespace InventoryLib.Common
{
    public class InventorySoftware
    {
        public List<Win32_OperatingSystem> OperatingSystem { get; internal set; }
        public List<Win32_Service> Services { get; internal set; }
        public RegLogonUI LogonUI { get; internal set; }
        /// <summary>
        /// Combined uninstall entries from the native view, the Wow6432Node view and every readable
        /// per-user view.
        /// </summary>
        public Dictionary<string, object> Uninstall { get; internal set; }
        public Dictionary<string, object> Mssql { get; internal set; }
        public Dictionary<string, object> WindowsDefender { get; internal set; }
        public List<Win32_QuickFixEngineering> Hotfixes { get; internal set; }
        public InternetExplorer InternetExplorer { get; internal set; }
        public Edge Edge { get; internal set; }
        public Build Build { get; internal set; }
        public List<BootEvent> BootEvent { get; internal set; }
    }
}
