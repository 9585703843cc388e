/*
 * Runs the hardware and software collections at the same time, waits for both, and combines their
 * results into one EndPointData. An endpoint ID is added only when the first computer-system name
 * and the first BIOS serial number are both present; otherwise a warning is logged.
 */
using InventoryLib.Primitives;
using Microsoft.Extensions.Logging;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace InventoryLib.Common
{
    public class Inventory : IInventory
    {
        private readonly ILogger<Inventory> logger;

        /// <summary>
        /// The logger may be null; this class then skips its own warning.
        /// </summary>
        public Inventory(ILogger<Inventory> logger = null)
        {
            this.logger = logger;
        }

        public async Task<EndPointData> DoInventoryAsync(CancellationToken token)
        {
            var hwTask = new HwInventory(token, logger).CollectInventoryAsync();
            var swTask = new SwInventory(token, logger).CollectInventoryAsync();

            // Reading .Result after WhenAll does not block, and a failure from either task
            // surfaces here.
            await Task.WhenAll(hwTask, swTask);

            var result = new EndPointData { Hardware = hwTask.Result, Software = swTask.Result };

            var name = result.Hardware.ComputerSystem?.FirstOrDefault()?.Name;
            var serialNumber = result.Hardware.BIOS?.FirstOrDefault()?.SerialNumber;

            if (name is null || serialNumber is null)
            {
                logger?.LogWarning("Could not generate the endpoint ID - computer name or BIOS serial number missing");
            }
            else
            {
                result.GenerateEndPointID(name, serialNumber);
            }

            return result;
        }
    }
}
