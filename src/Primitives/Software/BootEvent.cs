/*
 * Holds one boot record loaded by PropertyLoader: TimeCreated, converted when it arrives as a DMTF
 * datetime string, and BootTime.
 */
namespace InventoryLib.Primitives.Software
{
    using InventoryLib.Primitives.Common;
    using System;
    using System.Collections.Generic;

    public class BootEvent : PropertyLoader
    {
        public BootEvent(Dictionary<string, object> dataRaw) : base(dataRaw) { }

        public DateTime TimeCreated { get; internal set; }

        public uint BootTime { get; internal set; }
    }
}
