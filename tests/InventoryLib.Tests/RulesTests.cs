/*
 * Checks single rules of the library on small hand-built inputs instead of the machine file. These
 * rules are the endpoint ID hash, MergeLeft, the fallbacks of the build number, and Edge's version
 * taken from a package key name.
 */
using System.Collections.Generic;
using InventoryLib.Primitives;
using InventoryLib.Primitives.Software;
using UtilitiesLib.Extensions;
using Xunit;

namespace InventoryLib.Tests
{
    public class RulesTests
    {
        [Fact]
        public void EndPointIdIsPhpSha1OfUpperNameAndSerial()
        {
            var data = new EndPointData();
            // Lowercase input against a hash of "PC-01SN123" shows that the ID upper-cases both
            // parts and joins them with no separator.
            data.GenerateEndPointID("pc-01", "sn123");
            // printf 'PC-01SN123' | sha1sum
            Assert.Equal("1aee8bbf9e3b0ce6a3b8a86dd98d20a9e2babce5", data.Id);
        }

        [Fact]
        public void MergeLeftKeepsLeftValuesAddsRightAndTreatsNullAsEmpty()
        {
            var left = new Dictionary<string, object> { ["a"] = 1, ["b"] = 2 };
            var right = new Dictionary<string, object> { ["b"] = 20, ["c"] = 30 };

            var merged = left.MergeLeft(right);

            // "b" keeps the left value 2, and "c" comes from the right.
            Assert.Equal(new Dictionary<string, object> { ["a"] = 1, ["b"] = 2, ["c"] = 30 }, merged);
            // Left still has two entries, so MergeLeft fills a new dictionary and leaves its input
            // unchanged.
            Assert.Equal(2, left.Count);
            Assert.Equal(right, ((Dictionary<string, object>)null).MergeLeft(right));
            Assert.Equal(left, left.MergeLeft(null));
        }

        /// <summary>
        /// With both major and minor numbers, the expected build is major.minor.CurrentBuild.UBR,
        /// as in 10.0.19045.3803. Without a minor number, it falls back to
        /// CurrentVersion.CurrentBuildNumber, as in 6.1.7601. Major and minor alone give "10.0".
        /// CurrentBuild alone, or no values at all, give null.
        /// </summary>
        public static IEnumerable<object[]> BuildCases() => new[]
        {
            new object[] { new Dictionary<string, object> { ["CurrentMajorVersionNumber"] = 10, ["CurrentMinorVersionNumber"] = 0, ["CurrentVersion"] = "6.3", ["CurrentBuild"] = "19045", ["CurrentBuildNumber"] = "19044", ["UBR"] = 3803 }, "10.0.19045.3803" },
            new object[] { new Dictionary<string, object> { ["CurrentMajorVersionNumber"] = 10, ["CurrentVersion"] = "6.1", ["CurrentBuildNumber"] = "7601" }, "6.1.7601" },
            new object[] { new Dictionary<string, object> { ["CurrentMajorVersionNumber"] = 10, ["CurrentMinorVersionNumber"] = 0, ["UBR"] = 3803 }, "10.0" },
            new object[] { new Dictionary<string, object> { ["CurrentBuild"] = "19045" }, null },
            new object[] { null, null },
        };

        [Theory]
        [MemberData(nameof(BuildCases))]
        public void BuildNumberFollowsItsFallbacks(Dictionary<string, object> values, string expected)
        {
            Assert.Equal(expected, new Build(values).BuildNumber);
        }

        [Fact]
        public void EdgeVersionComesFromThePackageKeyName()
        {
            var key = @"SOFTWARE\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppModel\PackageRepository\Extensions\ProgIDs\AppX3xxs313wwkfjhythsb8q46xdsq8d2cvv";
            // Only the key name matters, so the values are empty. The version is the part after
            // "Microsoft.MicrosoftEdge_" up to the next underscore.
            var withEdge = new Dictionary<string, object> { [key + @"\Microsoft.MicrosoftEdge_44.19041.1266.0_neutral__8wekyb3d8bbwe"] = new Dictionary<string, object>() };
            var without = new Dictionary<string, object> { [key + @"\Microsoft.WindowsCalculator_10.2103.8.0_x64__8wekyb3d8bbwe"] = new Dictionary<string, object>() };

            Assert.Equal("44.19041.1266.0", new Edge(withEdge).Version);
            Assert.Null(new Edge(without).Version);
        }
    }
}
