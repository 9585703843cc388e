/*
 * Takes the Edge version from the dictionary's key names, not from its values.
 */
namespace InventoryLib.Primitives.Software
{
    using InventoryLib.Primitives.Common;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    public class Edge : PropertyLoader
    {
        private const string edgeRegex = @"Microsoft\.MicrosoftEdge_([\d.]+)";
        public Edge(Dictionary<string, object> subkeyContent) : base(subkeyContent) 
        {
            if (subkeyContent is null) { return; }
            foreach (var item in subkeyContent.Keys)
            {
                // Each matching key overwrites Version, so if several keys match, the last one
                // enumerated wins; if none match, Version keeps what the base set. For example,
                // the key "Microsoft.MicrosoftEdge_44.1.0_x" yields "44.1.0".
                if (Regex.IsMatch(item, edgeRegex, RegexOptions.IgnoreCase))
                {
                    Version = Regex.Match(item, edgeRegex, RegexOptions.IgnoreCase).Groups[1].Value;
                }
            }
        }

        public string Version { get; set; }
    }
}
