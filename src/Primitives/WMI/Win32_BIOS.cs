/*
 * Holds the BIOS serial number from one query result; with a null dictionary, SerialNumber stays
 * null.
 */
namespace InventoryLib.Primitives.WMI
{
    using System.Collections.Generic;
    using InventoryLib.Primitives.Common;

    public class Win32_BIOS : PropertyLoader
    {
        public Win32_BIOS(Dictionary<string, object> dataRaw = null) : base(dataRaw) { }

        public string SerialNumber { get; protected set; }
    }
}
