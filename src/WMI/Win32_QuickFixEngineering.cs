/*
 * Holds one installed update from a Win32_QuickFixEngineering query. PropertyLoader loads every
 * property, but only HotFixID is written when serialized with Newtonsoft.Json, since all the other
 * properties carry JsonIgnore.
 */
namespace InventoryLib.Primitives.WMI
{
    using InventoryLib.Primitives.Common;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class Win32_QuickFixEngineering : PropertyLoader
    {
        public Win32_QuickFixEngineering(Dictionary<string, object> dataRaw = null) : base(dataRaw) { }

        [JsonIgnore]
        public string Caption { get; protected set; }

        [JsonIgnore]
        public string Description { get; protected set; }

        /// <summary>
        /// This is converted from a DMTF string when one is given; a missing or null value leaves
        /// DateTime.MinValue.
        /// </summary>
        [JsonIgnore]
        public DateTime InstallDate { get; protected set; }

        [JsonIgnore]
        public string Name { get; protected set; }

        [JsonIgnore]
        public string Status { get; protected set; }

        [JsonIgnore]
        public string CSName { get; protected set; }

        [JsonIgnore]
        public string FixComments { get; protected set; }

        public string HotFixID { get; protected set; }

        [JsonIgnore]
        public string InstalledBy { get; protected set; }

        /// <summary>
        /// InstalledOn is a string property, so the base constructor does no date conversion on it
        /// and keeps the text as returned.
        /// </summary>
        [JsonIgnore]
        public string InstalledOn { get; protected set; }

        [JsonIgnore]
        public string ServicePackInEffect { get; protected set; }
    }
}
