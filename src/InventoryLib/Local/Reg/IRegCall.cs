/*
 * Reads a registry subkey's values as a dictionary, synchronously or asynchronously with
 * cancellation, with an optional shallow flag.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;


namespace InventoryLib.Local.Reg
{
    internal interface IRegCall
    {
        Dictionary<string, object> GetSubKey(string subKey, bool shallow = false);
        Task<Dictionary<string, object>> GetValuesAsync(string subKey, CancellationToken token, bool shallow = false);
    }
}
