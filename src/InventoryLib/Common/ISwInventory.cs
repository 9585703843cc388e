/*
 * Internal contract for collecting software inventory; SwInventory below implements it.
 */
using System.Threading.Tasks;

namespace InventoryLib.Common
{
    internal interface ISwInventory
    {
        Task<InventorySoftware> CollectInventoryAsync();
    }
}
