/*
 * Runs a WQL query through System.Management and returns each result object as a dictionary of
 * property name to value, using the root\cimv2 namespace when none is given.
 */
namespace InventoryLib
{
    using System.Collections.Generic;
    using System.Management;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// IWMICall implementation based on legacy WMI calls
    /// </summary>
    internal class WMICallLegacy : IWMICall
    {
        public List<Dictionary<string, object>> Call(string WQL, string Namespace = null)
        {
            List<Dictionary<string, object>> returned = new();
            using ManagementObjectSearcher searcher = new(Namespace ?? @"root\cimv2", WQL);
            using var Objects = searcher.Get();
            foreach (ManagementObject obj in Objects)
            {
                using (obj)
                {
                    // If any object has no properties, the whole call returns null and drops the
                    // rows gathered so far, so callers must handle null as well as an empty list.
                    if (!(obj.Properties.Count > 0))
                    {
                        return null;
                    }

                    Dictionary<string, object> values = new();
                    foreach (PropertyData item in obj.Properties)
                    {
                        // Null property values are kept here, unlike in WMICall, so PropertyLoader
                        // finds the key with a null value.
                        values[item.Name] = item.Value;
                    }
                    returned.Add(values);
                }
            }
            return returned;
        }

        public async Task<List<Dictionary<string, object>>> CallAsync(string WQL, CancellationToken token, string Namespace = null)
        {
            // Cancellation is checked only before starting, because the token is not passed on to
            // Task.Run or the query.
            token.ThrowIfCancellationRequested();
            return await Task.Run(() => Call(WQL, Namespace));
        }
    }
}
