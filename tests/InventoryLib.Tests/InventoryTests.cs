using System;
using System.Linq;
using System.Threading;
using InventoryLib.Common;
using InventoryLib.Primitives;
using InventoryLib.Primitives.WMI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace InventoryLib.Tests
{
    /// <summary>
    /// One inventory of the stand-in's stubs/machine.json, as the library's caller takes it.
    /// </summary>
    public class InventoryFixture
    {
        /// <summary>
        /// xUnit builds one fixture per test class, so every test reads the same result. The
        /// property initializer cannot await, so it blocks on the task.
        /// </summary>
        public EndPointData Data { get; } = new Inventory().DoInventoryAsync(CancellationToken.None).GetAwaiter().GetResult();
    }

    public class InventoryTests : IClassFixture<InventoryFixture>
    {
        // 20240105103000.000000+060 in stubs/machine.json
        private static readonly DateTime OsInstallDate = new DateTimeOffset(2024, 1, 5, 9, 30, 0, TimeSpan.Zero).LocalDateTime;

        private readonly EndPointData data;

        public InventoryTests(InventoryFixture fixture)
        {
            data = fixture.Data;
        }

        [Fact]
        public void InventoryHasTheIdOfNameAndSerialWithHardwareAndSoftware()
        {
            // printf 'PC-015CG1234XYZ' | sha1sum
            Assert.Equal("7fe26123d768157d4a2ed0e81299b933aa935f2a", data.Id);
            // Non-empty lists show that hardware and software were both gathered before the ID
            // test relies on the result.
            Assert.NotEmpty(data.Hardware.ComputerSystem);
            Assert.NotEmpty(data.Software.OperatingSystem);
        }

        [Fact]
        public void HardwareHoldsEverySevenClassesWithTypedValues()
        {
            var hw = data.Hardware;
            Assert.Equal(1u, hw.ComputerSystem.Single().NumberOfProcessors);
            Assert.Equal("5CG1234XYZ", hw.BIOS.Single().SerialNumber);
            Assert.Equal(8u, hw.Processor.Single().NumberOfCores);
            // Disks come in the order the machine file lists them, so index 1 below is D:.
            Assert.Equal(new[] { "C:", "D:" }, hw.LogicalDisk.Select(d => d.Name));
            // The expected size is larger than a UInt32 can hold.
            Assert.Equal(1000186310656ul, hw.LogicalDisk[1].Size);
            Assert.Equal(new[] { "DIMM1", "DIMM2" }, hw.PhysicalMemory.Select(m => m.DeviceLocator));
            Assert.Equal(new ushort[] { 3 }, hw.SystemEnclosure.Single().ChassisTypes);
            Assert.Equal("2.0, 0, 1.59", hw.Tpm.Single().SpecVersion);
        }

        [Fact]
        public void SoftwareFromWmiHoldsOperatingSystemServicesAndHotfixes()
        {
            var os = data.Software.OperatingSystem.Single();
            Assert.Equal("Microsoft Windows 10 Pro", os.Caption);
            // OsInstallDate is 10:30 at +60 minutes, which is 09:30 UTC, shifted to the test
            // host's zone as ManagementDateTimeConverter.ToDateTime shifts it, so the test passes
            // in any time zone.
            Assert.Equal(OsInstallDate, os.InstallDate);
            // Services and hotfixes are expected in the machine file's order.
            Assert.Equal(new[] { "WinDefend", "wuauserv", "Spooler" }, data.Software.Services.Select(s => s.Name));
            Assert.Equal(new[] { "KB5031988", "KB5032189", "KB5032907" }, data.Software.Hotfixes.Select(h => h.HotFixID));
        }

        [Fact]
        public void SoftwareFromRegistryMergesEveryUninstallAndFillsTheRestWithoutMssql()
        {
            var sw = data.Software;
            // Keys are sorted ordinally so that the check does not depend on dictionary order.
            // Per-user entries carry their SID prefix, while 64-bit and Wow6432Node entries start
            // at SOFTWARE.
            Assert.Equal(new[]
            {
                @"S-1-5-21-3623811015-3361044348-30300820-1001\Software\Microsoft\Windows\CurrentVersion\Uninstall\Spotify",
                @"S-1-5-21-3623811015-3361044348-30300820-1002\Software\Microsoft\Windows\CurrentVersion\Uninstall\ZoomUMX",
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Mozilla Firefox 120.0.1 (x64 en-US)",
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{23170F69-40C1-2702-2301-000001000000}",
                @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{AC76BA86-7AD7-1033-7B44-AC0F074E4100}",
            }, sw.Uninstall.Keys.OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal("10.0.19045.3803", sw.Build.BuildNumber);
            Assert.Equal("9.11.19041.0", sw.InternetExplorer.Version);
            Assert.Equal("44.19041.3636.0", sw.Edge.Version);
            Assert.Equal(@".\anna", sw.LogonUI.LastLoggedOnUser);
            Assert.Equal(0, sw.WindowsDefender["ProductStatus"]);
            // The test expects no SQL Server data for this machine.
            Assert.Null(sw.Mssql);
        }

        [Fact]
        public void BootEventsAreTheDiagnosticsPerformanceEvents100Only()
        {
            Assert.Equal(new[] { 31250u, 28734u }, data.Software.BootEvent.Select(e => e.BootTime));
            // TimeCreated is stored as UTC text and converted to local time by EventLogRecord.
            Assert.Equal(new DateTimeOffset(2026, 12, 1, 8, 0, 0, TimeSpan.Zero).LocalDateTime, data.Software.BootEvent[0].TimeCreated);
        }

        [Fact]
        public void JsonLeavesOutTheIgnoredProperties()
        {
            // Round-tripping through JSON shows which properties the serializer actually writes.
            var json = JObject.Parse(JsonConvert.SerializeObject(data));
            Assert.Equal(new[] { "LastLoggedOnUser" }, ((JObject)json["Software"]["LogonUI"]).Properties().Select(p => p.Name));
            Assert.Equal(new[] { "HotFixID" }, ((JObject)json["Software"]["Hotfixes"][0]).Properties().Select(p => p.Name));
        }

        [Fact]
        public void LegacyWmiFindsTpmInItsNamespaceAndReadsDatesAsWmiCallDoes()
        {
            var legacy = new WMICallLegacy();
            // Win32_Tpm is only found when its own namespace is named. The Win32_OperatingSystem
            // calls below rely on the default namespace.
            Assert.Equal("2.0, 0, 1.59", new Win32_Tpm(legacy.Call("SELECT * FROM Win32_Tpm", @"root\CIMV2\Security\MicrosoftTpm").Single()).SpecVersion);

            var legacyOs = new Win32_OperatingSystem(legacy.Call("SELECT * FROM Win32_OperatingSystem").Single());
            var os = new Win32_OperatingSystem(new WMICall().Call("SELECT * FROM Win32_OperatingSystem").Single());
            Assert.Equal(OsInstallDate, legacyOs.InstallDate);
            Assert.Equal(os.InstallDate, legacyOs.InstallDate);
        }
    }
}
