namespace InventoryLib.Primitives.WMI
{
    using System.Collections.Generic;
    using InventoryLib.Primitives.Common;

    public class Win32_LogicalDisk : PropertyLoader
    {
        /// <summary>
        /// Size and FreeSpace are ulong byte counts, so used space is Size minus FreeSpace:
        /// 256000000000 - 56000000000 = 200000000000. A row without either value loads it as 0.
        /// </summary>
        public Win32_LogicalDisk(Dictionary<string, object> dataRaw = null) : base(dataRaw) {}

        /// <summary>
        /// Drive letter assigned to a local disk, such as C:.
        /// </summary>
        public string Name { get; protected set; }
        /// <summary>
        /// Type of disk drive that is represented by this logical disk.
        /// </summary>
        public uint DriveType { get; protected set; }
        /// <summary>
        /// File system on the logical disk.
        /// </summary>
        public string FileSystem { get; protected set; }
        /// <summary>
        /// Size of the disk drive. This property must be explicitly specified when a drive is created.
        /// (Win32_size)
        /// </summary>
        public ulong Size { get; protected set; }
        /// <summary>
        /// Space, in bytes, available on the logical disk.
        /// (Win32_size)
        /// </summary>
        public ulong FreeSpace { get; protected set; }
        /// <summary>
        /// Serial number assigned to the filesystem when it was formatted.
        /// </summary>
        public string VolumeSerialNumber { get; protected set; }
    }
}
