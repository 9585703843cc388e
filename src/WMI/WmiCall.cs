/*
 * Runs a WQL query through a local CIM session and turns each returned instance into a
 * name-to-value dictionary, skipping properties whose value is null. CallAsync runs the same
 * synchronous query on the thread pool.
 */
namespace InventoryLib
{
    using Microsoft.Management.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Threading;

    internal class WMICall : IWMICall
    {
        private const string DefaultNamespace = @"root\cimv2";

        private Dictionary<string, object> ConvertInstanceData(CimInstance cimInstance)
        {
            var returned = new Dictionary<string, object>();
            foreach (var item in cimInstance.CimInstanceProperties)
            {
                // Because null properties are dropped, PropertyLoader finds no key for them and
                // leaves those properties at their defaults.
                if (item.Value is not null)
                {
                    returned.Add(item.Name, item.Value);
                }
            }
            return returned;
        }

        public List<Dictionary<string, object>> Call(string WQL, string Namespace = null)
        {
            Namespace ??= DefaultNamespace;
            List<Dictionary<string, object>> returned = new();
            // A null computer name opens a session to the local machine; the session is disposed
            // when Call returns, after all instances have been read.
            using var session = CimSession.Create(null);
            var instances = session.QueryInstances(Namespace, "WQL", WQL);
            foreach (var instance in instances)
            {
                using (instance)
                {
                    returned.Add(ConvertInstanceData(instance));
                }
            }
            // An empty result throws KeyNotFoundException instead of returning an empty list, so
            // callers of this version must catch it when nothing matches.
            if (returned.Count < 1)
            {
                throw new KeyNotFoundException();
            }
            return returned;
        }

        public async Task<List<Dictionary<string, object>>> CallAsync(string WQL, CancellationToken token, string Namespace = null)
        {
            token.ThrowIfCancellationRequested();
            // The token is checked before starting and passed to Task.Run, which only keeps a
            // queued task from starting; a query already running carries on.
            return await Task.Run(() => Call(WQL, Namespace), token);
        }
    }
}
