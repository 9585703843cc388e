/*
 * Reads a registry subkey's values and, recursively, its child keys into nested dictionaries, with
 * an async entry point that runs the read on the thread pool. Static LocalMachine and Users keys
 * are opened once, using a registry view chosen from process and OS bitness.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace InventoryLib.Local.Reg
{
    internal class RegCall : IRegCall
    {
        private readonly RegistryKey key = null;
        public RegCall(RegistryKey key)
        {
            this.key = key;
        }

        private string GetSubKeys(RegistryKey SubKey, string return_string)
        {
            foreach (var subkeyname in SubKey.GetSubKeyNames())
            {
                return_string = return_string + subkeyname + "\n";
                using RegistryKey childKey = SubKey.OpenSubKey(subkeyname, true);
                return_string = GetSubKeys(childKey, return_string);
            }
            return return_string;
        }

        /// <summary>
        /// Values are keyed by value name and children by their path relative to the base key; for
        /// example, subKey SOFTWARE\A with child B gives SOFTWARE\A\B. A missing subkey throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<string, object> GetSubKey(string subKey, bool shallow = false)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            using var s = key.OpenSubKey(subKey);

            if (s == null) throw new KeyNotFoundException();

            var names = s.GetValueNames();

            foreach (var name in names)
            {
                result.Add(name, s.GetValue(name));
            }

            var childkeys = s.GetSubKeyNames();

            foreach (var childkey in childkeys)
            {
                var childkeystring = childkey;

                // An empty subKey means the base key itself, so child names stay bare, without a
                // leading backslash.
                if (subKey.Length > 0)
                {
                    childkeystring = $@"{subKey}\{childkey}";
                }
                // With shallow set, only direct children are listed, with null values; otherwise
                // each child holds its full nested dictionary.
                result.Add(childkeystring, shallow ? null : GetSubKey(childkeystring));
            }
            return result;
        }
        public async System.Threading.Tasks.Task<Dictionary<string, object>> GetValuesAsync(string subKey, System.Threading.CancellationToken token, bool shallow = false)
        {
            // Cancellation is checked only before the work starts; once GetSubKey is running, the
            // token is no longer observed.
            token.ThrowIfCancellationRequested();

            return await System.Threading.Tasks.Task.Run(() => GetSubKey(subKey, shallow), token);
        }

        /// <summary>
        /// Only a 32-bit process on a 64-bit OS asks for Registry64, so it reads the native 64-bit
        /// keys instead of the redirected 32-bit view.
        /// </summary>
        private static readonly RegistryView RegView = !Environment.Is64BitOperatingSystem || Environment.Is64BitProcess
                            ? RegistryView.Default
                            : RegistryView.Registry64;

        public static RegistryKey LocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegView);
        public static RegistryKey Users = RegistryKey.OpenBaseKey(RegistryHive.Users, RegView);

    }
}
