/*
 * Holds TPM details from one Win32_Tpm query result, each property loaded under its own name
 * through PropertyLoader.
 */
namespace InventoryLib.Primitives.WMI
{
    using InventoryLib.Primitives.Common;
    using System.Collections.Generic;

    public class Win32_Tpm : PropertyLoader
    {
        /// <summary>
        /// The dictionary is optional; with null, every flag stays false, ManufacturerId stays 0
        /// and every string stays null.
        /// </summary>
        public Win32_Tpm(Dictionary<string, object> dataRaw = null) : base(dataRaw) { }
        

        public bool IsActivated_InitialValue { get; internal set; }

        public bool IsEnabled_InitialValue { get; internal set; }

        public bool IsOwned_InitialValue { get; internal set; }

        public uint ManufacturerId { get; internal set; }

        public string ManufacturerVersion { get; internal set; }

        public string ManufacturerVersionInfo { get; internal set; }

        public string PhysicalPresenceVersionInfo { get; internal set; }

        public string SpecVersion { get; internal set; }
    }
}
