/*
 * Gathers a machine's software inventory from WMI queries, HKLM and HKEY_USERS registry reads and
 * one event log, filling a single InventorySoftware object. CollectInventoryAsync calls
 * DoCollectionAsync, which starts every getter at once, waits for all of them, then copies each
 * result into the shared invSoftware field. Each getter catches its own exceptions, logging a
 * missing key at debug level and anything else as a warning, and returns null or an empty or
 * partial list instead of throwing. The readers are created once in the constructor, and the
 * stored cancellation token is passed to each WMI and registry call.
 */
using InventoryLib.Local.Events;
using InventoryLib.Local.Reg;
using UtilitiesLib.Extensions;
using InventoryLib.Primitives.WMI;
using InventoryLib.Primitives.Software;
using InventoryLib.Primitives.Registry;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InventoryLib.Common
{
    internal class SwInventory : ISwInventory
    {
        /// <summary>
        /// Optional; every log call goes through ?. so a null logger only silences output.
        /// </summary>
        private readonly ILogger<Inventory> logger;
        private readonly IWMICall _WMICall;
        private readonly IRegCall _RegCallHKLM;
        private readonly IRegCall _RegCallHKU;
        /// <summary>
        /// Captured at construction and handed to each WMI and registry call; the event log read
        /// does not receive it.
        /// </summary>
        private readonly CancellationToken token;
        private readonly IEventReader _EventReader;

        /// <summary>
        /// Single result object owned by this instance; a second CollectInventoryAsync call fills
        /// and returns the same object again, overwriting its properties.
        /// </summary>
        private readonly InventorySoftware invSoftware = new InventorySoftware();

        /// <summary>
        /// Builds the readers through their factories: one WMI caller, one registry caller per hive
        /// (local machine and users) and one event log reader.
        /// </summary>
        public SwInventory(CancellationToken token = default, ILogger<Inventory> logger = null)
        {
            this.logger = logger;
            this.token = token;

            _WMICall = WMICallFactory.GetWmiCall(true);
            _RegCallHKLM = RegCallFactory.GetRegCall(RegCall.LocalMachine, true);
            _RegCallHKU = RegCallFactory.GetRegCall(RegCall.Users, true);
            _EventReader = EventReaderFactory.GetEventReader(true);
        }

        /// <summary>
        /// Returns invSoftware whether or not collection finished; if DoCollectionAsync throws part
        /// way, the error is logged and properties not yet assigned keep their earlier values, null
        /// on first use.
        /// </summary>
        public async Task<InventorySoftware> CollectInventoryAsync()
        {
            try
            {
                logger?.LogInformation("Gathering software info...");

                await DoCollectionAsync();

                logger?.LogInformation("Done gathering software info");
            }
            catch (Exception e)
            {
                logger?.LogError("Could not gather software info - {e}", e);
            }

            return invSoftware;
        }

        private async Task DoCollectionAsync()
        {
            // All thirteen getters are started here without awaiting, so their WMI, registry and
            // event log reads overlap; nothing is awaited until Task.WhenAll.
            var osBuildTask = GetOSBuildAsync();
            var osTask = GetOperatingSystemAsync();
            var servicesTask = GetServicesAsync();
            var logonUITask = GetLogonUIAsync();
            var uninstall64Task = GetUninstall64Async();
            var uninstall32Task = GetUninstall32Async();
            var uninstallUsersTask = GetUninstallAllUsersAsync();
            var mssqlTask = GetMssqlAsync();
            var defenderTask = GetDefenderAsync();
            var hotfixTask = GetHotfixesAsync();
            var ieTask = GetIeAsync();
            var edgeTask = GetEdgeAsync();

            var bootTask = GetBootEventAsync();

            await Task.WhenAll(new Task[] 
                {
                    osTask, servicesTask, logonUITask, uninstall64Task, uninstall32Task, uninstallUsersTask,
                    mssqlTask, defenderTask, hotfixTask, osBuildTask,bootTask, ieTask, edgeTask
                });

            // Reading Result does not block here because WhenAll has already completed every task,
            // and since each getter catches its own exceptions none of these tasks is expected to
            // be faulted.
            invSoftware.OperatingSystem = osTask.Result;
            invSoftware.Services = servicesTask.Result;
            invSoftware.LogonUI = logonUITask.Result;
            invSoftware.Mssql = mssqlTask.Result;
            invSoftware.WindowsDefender = defenderTask.Result;
            invSoftware.Hotfixes = hotfixTask.Result;
            invSoftware.InternetExplorer = ieTask.Result;
            invSoftware.Edge = edgeTask.Result;
            invSoftware.Build = osBuildTask.Result;
            invSoftware.BootEvent = bootTask.Result;

            // Uninstall is built by folding with MergeLeft: the native view first, then the
            // Wow6432Node view, then each user's dictionary in HKEY_USERS enumeration order, so
            // two readable users give four dictionaries combined in that sequence.
            invSoftware.Uninstall = uninstall64Task.Result.MergeLeft(uninstall32Task.Result);

            foreach (var user in uninstallUsersTask.Result)
            {
                invSoftware.Uninstall = invSoftware.Uninstall
                    .MergeLeft(user);
            }
        }


        /// <summary>
        /// Wraps each entry of the performance operational log in a BootEvent; on failure it
        /// returns whatever was added before the error, possibly an empty list.
        /// </summary>
        private async Task<List<BootEvent>> GetBootEventAsync()
        {
            var result = new List<BootEvent>();

            try
            {
                // ReadEventLog is synchronous, so Task.Run moves it onto the thread pool; without
                // it this call would run inline and hold up the getters started after it in
                // DoCollectionAsync.
                var events = await Task.Run(() => _EventReader.ReadEventLog(EventLogTypeEnum.MicrosoftWindowsDiagnosticsPerformanceOperational));

                foreach (var ev in events)
                {
                    result.Add(new BootEvent(ev));
                }
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather operational event log - {e}", e);
            }

            return result;
        }

        /// <summary>
        /// Reads the CurrentVersion key with shallow set, as the per-user enumeration does, and
        /// wraps the values in Build; result stays null if the read fails.
        /// </summary>
        private async Task<Build> GetOSBuildAsync()
        {
            Build result = null;
            try
            {
                result = new Build(await _RegCallHKLM.GetValuesAsync(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", token, true));
            }
            catch(System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Build registry key - {e}", e);
            }

            return result;
        }
        /// <summary>
        /// Wraps the values of one fixed ProgID key under the package repository in an Edge object;
        /// null when the key cannot be read.
        /// </summary>
        private async Task<Edge> GetEdgeAsync()
        {
            Edge result = null;
            try
            {
                result = new Edge(await _RegCallHKLM.GetValuesAsync(@"SOFTWARE\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppModel\PackageRepository\Extensions\ProgIDs\AppX3xxs313wwkfjhythsb8q46xdsq8d2cvv", token));
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Edge registry key - {e}", e);
            }

            return result;
        }
        /// <summary>
        /// Wraps the Internet Explorer key values; null when the read fails.
        /// </summary>
        private async Task<InternetExplorer> GetIeAsync()
        {
            InternetExplorer result = null;
            try
            {
                result = new InternetExplorer(await _RegCallHKLM.GetValuesAsync(@"SOFTWARE\Microsoft\Internet Explorer", token));
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Internet Explorer registry key - {e}", e);
            }

            return result;
        }
        /// <summary>
        /// Unlike the registry getters, the list exists before the query runs, so a failure returns
        /// an empty or partly filled list instead of null; each WMI row becomes one
        /// Win32_QuickFixEngineering.
        /// </summary>
        private async Task<List<Win32_QuickFixEngineering>> GetHotfixesAsync()
        {
            List<Win32_QuickFixEngineering> result = null;
            try
            {
                result = new List<Win32_QuickFixEngineering>();
                var values = await _WMICall.CallAsync("SELECT * FROM Win32_QuickFixEngineering", token);

                foreach(var item in values){
                    result.Add(new Win32_QuickFixEngineering(item));
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Win32_QuickFixEngineering - {e}", e);
            }

            return result;
        }
        /// <summary>
        /// Returns the raw Windows Defender key values without wrapping them; null when the read
        /// fails.
        /// </summary>
        private async Task<Dictionary<string, object>> GetDefenderAsync()
        {
            Dictionary<string, object> result = null;
            try
            {
                result = await _RegCallHKLM.GetValuesAsync(@"SOFTWARE\Microsoft\Windows Defender", token);
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Windows Defender registry key - {}", e);
            }

            return result;

        }
        /// <summary>
        /// Reads the native Uninstall key; this dictionary is the left-hand start of the merge in
        /// DoCollectionAsync.
        /// </summary>
        private async Task<Dictionary<string, object>> GetUninstall64Async()
        {
            Dictionary<string, object> result = null;
            try
            {
                result = await _RegCallHKLM.GetValuesAsync(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", token);
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather 32-bit Uninstall registry key - {e}", e);
            }

            return result;
        }

        /// <summary>
        /// Reads the Wow6432Node copy of the Uninstall key, which is merged second.
        /// </summary>
        private async Task<Dictionary<string, object>> GetUninstall32Async()
        {
            Dictionary<string, object> result = null;
            try
            {
                result = await _RegCallHKLM.GetValuesAsync(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall", token);
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather 64-bit Uninstall registry key - {e}", e);
            }

            return result;
        }
        /// <summary>
        /// Enumerates the HKEY_USERS root with shallow set and uses each returned key name as the
        /// prefix of that user's Uninstall path. For example, with three user keys of which one has
        /// no Uninstall key, the list holds two dictionaries and one debug entry is logged.
        /// </summary>
        private async Task<List<Dictionary<string, object>>> GetUninstallAllUsersAsync()
        {
            var result = new List<Dictionary<string, object>>();
            try
            {
                var uids = await _RegCallHKU.GetValuesAsync("", token, true);
                foreach (var item in uids)
                {
                    // Per-user failures are caught inside the loop, so an unreadable or absent key
                    // skips only that user; users are read one after another, not in parallel.
                    try
                    {
                        result.Add(await _RegCallHKU.GetValuesAsync(item.Key + @"\Software\Microsoft\Windows\CurrentVersion\Uninstall", token));
                    }
                    catch (Exception e)
                    {
                        logger?.LogDebug("Could not gather HKEY_USERS subkey - {e}", e);
                    }
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather HKEY_USERS key - {e}", e);
            }

            return result;
        }

        /// <summary>
        /// Returns the raw SQL Server key values, so Mssql is null whenever this read fails.
        /// </summary>
        private async Task<Dictionary<string, object>> GetMssqlAsync()
        {
            Dictionary<string, object> result = null;
            try
            {
                result = await _RegCallHKLM.GetValuesAsync(@"SOFTWARE\Microsoft\Microsoft SQL Server", token);
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Microsoft Sql Server registry key - {e}", e);
            }

            return result;
        }

        /// <summary>
        /// Unlike the other registry getters, this returns a RegLogonUI even when the read fails,
        /// passing it null in that case.
        /// </summary>
        private async Task<RegLogonUI> GetLogonUIAsync()
        {
            Dictionary<string, object> result = null;
            try
            {
                result = await _RegCallHKLM.GetValuesAsync(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\LogonUI", token);
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather LogonUI registry key - {e}", e);
            }

            return new RegLogonUI( result);
        }

        /// <summary>
        /// Each WMI row becomes one Win32_OperatingSystem; as with hotfixes, a failure yields an
        /// empty or partial list rather than null.
        /// </summary>
        private async Task<List<Win32_OperatingSystem>> GetOperatingSystemAsync()
        {
            List<Win32_OperatingSystem> result = null;
            try
            {
                result = new List<Win32_OperatingSystem>();
                var values = await _WMICall.CallAsync("SELECT * FROM Win32_OperatingSystem", token);

                foreach (var item in values)
                {
                    result.Add(new Win32_OperatingSystem(item));
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Win32_OperatingSystem - {e}", e);
            }

            return result;
        }

        /// <summary>
        /// Each WMI row becomes one Win32_Service, with the same empty-or-partial result on
        /// failure.
        /// </summary>
        private async Task<List<Win32_Service>> GetServicesAsync()
        {
            List<Win32_Service> result = null;
            try
            {
                result = new List<Win32_Service>();
                var values = await _WMICall.CallAsync("SELECT * FROM Win32_Service", token);

                foreach (var item in values)
                {
                    result.Add(new Win32_Service(item));
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch(Exception e)
            {
                logger?.LogWarning("Could not gather Win32_Services - {e}", e);
            }


            // result was given a new list before the query, so after a failed query this logs a
            // count of zero.
            logger?.LogDebug("Returning {count} service records", result.Count());
            return result;
        }
    }
}
