/*
 * Public entry point contract: one asynchronous, cancellable inventory run that returns
 * EndPointData.
 */
using System.Threading;
using System.Threading.Tasks;
using InventoryLib.Primitives;

namespace InventoryLib.Common
{
    public interface IInventory
    {
        Task<EndPointData> DoInventoryAsync(CancellationToken token);
    }
}
