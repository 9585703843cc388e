/*
 * Contract for collecting hardware inventory asynchronously into one InventoryHardware result.
 */
using System.Threading.Tasks;
using InventoryLib.Primitives;

namespace InventoryLib.Common
{
    internal interface IHwInventory
    {
        Task<InventoryHardware> CollectInventoryAsync();
    }
}
