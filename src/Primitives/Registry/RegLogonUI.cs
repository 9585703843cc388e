/*
 * Maps a dictionary of subkey values onto logon-related properties through PropertyLoader. Only
 * LastLoggedOnUser is written when serialized with Newtonsoft.Json; the other properties are still
 * loaded but carry JsonIgnore.
 */
namespace InventoryLib.Primitives.Registry
{
    using InventoryLib.Primitives.Common;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class RegLogonUI : PropertyLoader
    {
        public string LastLoggedOnUser { get; private set; }
        [JsonIgnore]
        public int IdleTime { get; private set; }

        [JsonIgnore]
        public int isFirstLogonAfterSignOut { get; private set; }

        [JsonIgnore]
        public string LastLoggedOnProvider { get; private set; }

        [JsonIgnore]
        public string LastLoggedOnSAMUser { get; private set; }

        [JsonIgnore]
        public string LastLoggedOnUserSID { get; private set; }

        [JsonIgnore]
        public string SelectedUserSID { get; private set; }

        [JsonIgnore]
        public int ShowTabletKeyboard { get; private set; }

        public RegLogonUI(Dictionary<string, object> subkeyContent) : base(subkeyContent) { }
    }
}
