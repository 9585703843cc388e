/*
 * Loads the dictionary's values straight onto same-named properties through PropertyLoader; this
 * class adds no logic of its own.
 */
namespace InventoryLib.Primitives.Software
{
    using InventoryLib.Primitives.Common;
    using System.Collections.Generic;

    public class InternetExplorer : PropertyLoader
    {
        public InternetExplorer(Dictionary<string, object> subkeyContent) : base(subkeyContent) { }

        public string Build { get; internal set; }

        /// <summary>
        /// IntegratedBrowser is an int, so a value of any other numeric or string type under that
        /// key makes the base constructor throw.
        /// </summary>
        public int IntegratedBrowser { get; internal set; }

        public string MkEnabled { get; internal set; }

        public string svcKBFWLink { get; internal set; }

        public string svcKBNumber { get; internal set; }

        public string svcUpdateVersion { get; internal set; }

        public string svcVersion { get; internal set; }

        public string Version { get; internal set; }

        public string W2kVersion { get; internal set; }
    }
}
