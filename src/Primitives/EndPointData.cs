/*
 * Holds one endpoint's inventory: an Id plus hardware and software sections, which start as empty
 * objects rather than null.
 */
namespace InventoryLib.Primitives
{
    using InventoryLib.Common;
    using Newtonsoft.Json;
    using UtilitiesLib.Extensions;

    public class EndPointData
    {
        public string Id { get; internal set; } = string.Empty;

        public InventoryHardware Hardware { get; internal set; } = new();

        public InventorySoftware Software { get; internal set; } = new();

        public void GenerateEndPointID(string Name, string SerialNumber)
        {
            // Upper-casing both parts makes the Id independent of letter case; a null name or
            // serial throws here.
            var valueToHash = Name.ToUpper() + SerialNumber.ToUpper();
            Id = valueToHash.ToPhpSha1();
        }
    }
}
