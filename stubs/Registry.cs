// Stands in for the Windows registry (Microsoft.Win32) on machines without it:
// keys and values are read from the machine that WindowsStandIn.StandInMachine reads, and cannot be written.
namespace Microsoft.Win32
{
    using Newtonsoft.Json.Linq;
    using System;
    using System.Linq;
    using WindowsStandIn;

    public enum RegistryHive
    {
        LocalMachine,
        Users,
    }

    public enum RegistryView
    {
        Default,
        Registry64,
    }

    public class RegistryKey : IDisposable
    {
        private readonly JObject node;

        private RegistryKey(JObject node)
        {
            this.node = node;
        }

        /// <summary>
        /// A 64-bit machine: the Default and the 64-bit view are the same keys.
        /// </summary>
        public static RegistryKey OpenBaseKey(RegistryHive hKey, RegistryView view)
        {
            var hive = hKey == RegistryHive.LocalMachine ? "HKEY_LOCAL_MACHINE" : "HKEY_USERS";
            return new RegistryKey(StandInMachine.Child(StandInMachine.Load()["Registry"], hive) as JObject);
        }

        public RegistryKey OpenSubKey(string name)
        {
            return OpenSubKey(name, false);
        }

        /// <summary>
        /// Writable is ignored in this stub. The real RegistryKey opens the key for writing when it
        /// is true.
        /// </summary>
        public RegistryKey OpenSubKey(string name, bool writable)
        {
            JToken subKey = node;
            foreach (var part in name.Split('\\', StringSplitOptions.RemoveEmptyEntries))
            {
                subKey = StandInMachine.Child(subKey, part);
            }
            return subKey is JObject found ? new RegistryKey(found) : null;
        }

        public string[] GetValueNames()
        {
            return node.Properties().Where(p => p.Value.Type != JTokenType.Object).Select(p => p.Name).ToArray();
        }

        public string[] GetSubKeyNames()
        {
            return node.Properties().Where(p => p.Value.Type == JTokenType.Object).Select(p => p.Name).ToArray();
        }

        /// <summary>
        /// A string is a REG_SZ, an integer a REG_DWORD, an array of strings a REG_MULTI_SZ; null where there is no such value.
        /// </summary>
        public object GetValue(string name)
        {
            var value = StandInMachine.Child(node, name);
            return value?.Type switch
            {
                null or JTokenType.Object => null,
                JTokenType.Integer => (int)value,
                JTokenType.Array => value.ToObject<string[]>(),
                _ => (string)value,
            };
        }

        // The stand-in's key holds no handle: nothing to release.
        public void Dispose()
        {
        }
    }
}
