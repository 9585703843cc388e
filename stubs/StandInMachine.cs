// Stands in for Windows on machines without it: the one Windows machine that WMI, the registry and
// the event log answer for, read from the JSON file that STANDIN_MACHINE names, else machine.json beside this assembly.
namespace WindowsStandIn
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Text.RegularExpressions;

    internal static class StandInMachine
    {
        private static readonly Lazy<JObject> Machine = new(() =>
        {
            var path = Environment.GetEnvironmentVariable("STANDIN_MACHINE");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Path.GetDirectoryName(typeof(StandInMachine).Assembly.Location), "machine.json");
            }
            using var reader = new JsonTextReader(File.OpenText(path)) { DateParseHandling = DateParseHandling.None };
            return JObject.Load(reader);
        });

        /// <summary>
        /// The machine file, read at the first call; it is only read, never changed, afterwards.
        /// </summary>
        public static JObject Load()
        {
            return Machine.Value;
        }

        /// <summary>
        /// Member of a JSON object by name, matched case-insensitively as Windows matches its names; null where there is none.
        /// </summary>
        public static JToken Child(JToken parent, string name)
        {
            return (parent as JObject)?.GetValue(name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Instances of the class that a "SELECT * FROM Class" query names, in the given WMI namespace.
        /// </summary>
        public static List<Dictionary<string, object>> Query(string wmiNamespace, string wql, bool dateTimeAsText)
        {
            var className = Regex.Match(wql, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            var instances = Child(Child(Child(Load(), "Wmi"), wmiNamespace), className) as JArray ?? new JArray();
            return instances.Cast<JObject>().Select(i => i.Properties().ToDictionary(p => p.Name, p => ToValue(p.Value, dateTimeAsText))).ToList();
        }

        /// <summary>
        /// A string is a String, true and false a Boolean; any other value is a one-member object naming its CLR type.
        /// A DateTime holds CIM datetime text, handed back as that text or as a DateTime.
        /// </summary>
        public static object ToValue(JToken token, bool dateTimeAsText)
        {
            if (token.Type == JTokenType.String || token.Type == JTokenType.Boolean)
            {
                return ((JValue)token).Value;
            }
            var typed = ((JObject)token).Properties().Single();
            if (typed.Name == "DateTime")
            {
                return dateTimeAsText ? (string)typed.Value : ManagementDateTimeConverter.ToDateTime((string)typed.Value);
            }
            return typed.Value.ToObject(Type.GetType("System." + typed.Name, true));
        }
    }
}
