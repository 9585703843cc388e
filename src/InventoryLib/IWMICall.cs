/*
 * Runs a WQL query, optionally in a given namespace, and returns each row as a dictionary, either
 * synchronously or with cancellation.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace InventoryLib
{
    internal interface IWMICall
    {
        List<Dictionary<string, object>> Call(string WQL, string Namespace = null);
        Task<List<Dictionary<string, object>>> CallAsync(string WQL, CancellationToken token, string Namespace = null);
    }
}
