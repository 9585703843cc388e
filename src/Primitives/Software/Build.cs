/*
 * Builds a dotted version string from version values in the dictionary, after the base constructor
 * has already loaded any matching properties.
 */
namespace InventoryLib.Primitives.Software
{
    using InventoryLib.Primitives.Common;
    using System.Collections.Generic;

    public class Build : PropertyLoader
    {
        public Build(Dictionary<string, object> dataRaw) : base(dataRaw) 
        {
            if (dataRaw is null) { return; }
            // The major and minor pair is preferred and CurrentVersion is the fallback; with
            // neither, BuildNumber keeps whatever the base constructor set.
            if (dataRaw.TryGetValue("CurrentMajorVersionNumber", out var CurrentMajorVersionNumber) && dataRaw.TryGetValue("CurrentMinorVersionNumber", out var CurrentMinorVersionNumber))
            {
                BuildNumber = $"{CurrentMajorVersionNumber:d}.{CurrentMinorVersionNumber:d}";
            }
            else
            {
                if (dataRaw.TryGetValue("CurrentVersion", out var CurrentVersion))
                {
                    BuildNumber = $"{CurrentVersion}";
                }
                else
                {
                    return;
                }
            }
            // CurrentBuild wins over CurrentBuildNumber; if neither exists, the string keeps only
            // its version part, such as "6.3".
            if (dataRaw.TryGetValue("CurrentBuild", out var CurrentBuild))
            {
                BuildNumber = $"{BuildNumber}.{CurrentBuild}";
            }
            else
            {
                if (dataRaw.TryGetValue("CurrentBuildNumber", out var CurrentBuildNumber))
                {
                    BuildNumber = $"{BuildNumber}.{CurrentBuildNumber}";
                }
                else
                {
                    return;
                }
            }
            // UBR is optional. With major 10, minor 0, CurrentBuild 19045 and UBR 1234, the result
            // is "10.0.19045.1234".
            if (dataRaw.TryGetValue("UBR", out var UBR))
            {
                BuildNumber = $"{BuildNumber}.{UBR}";
            }
        }

        public string BuildNumber { get; set; }
    }
}
