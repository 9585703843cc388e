/*
 * Gathers a machine's hardware inventory through WMI queries, and supplies factories that build
 * the local event-log reader and registry wrapper. HwInventory starts seven independent queries at
 * once. Each query turns every returned row into a typed record and catches its own failures, and
 * the seven lists are then copied onto one shared InventoryHardware object. Callers use
 * CollectInventoryAsync, which logs progress and swallows any remaining exception, so they get
 * that object back even when collection fails. Both factories throw NotImplementedException when
 * asked for a non-local implementation.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

namespace InventoryLib.Common
{
    public static class EventReaderFactory
    {
        /// <summary>
        /// Only the local reader exists; passing false throws NotImplementedException, so callers
        /// must request the local reader.
        /// </summary>
        internal static Local.Events.IEventReader GetEventReader(bool islocal = true)
        {
            if (islocal) return new Local.Events.EventReader();

            throw new NotImplementedException();
        }
    }

    internal class HwInventory : IHwInventory
    {
        /// <summary>
        /// Passed unchanged to every WMI query, so one token governs all seven queries.
        /// </summary>
        readonly System.Threading.CancellationToken token;
        /// <summary>
        /// Optional; every log call goes through ?., so a null logger just turns logging off.
        /// </summary>
        readonly Microsoft.Extensions.Logging.ILogger<Inventory> logger;
        readonly IWMICall _WMICall;
        /// <summary>
        /// Built once per instance; each collection run overwrites its seven properties and returns
        /// this same reference, so repeated calls hand out one shared object.
        /// </summary>
        readonly Primitives.InventoryHardware invHardware;
        public HwInventory(System.Threading.CancellationToken token = default, Microsoft.Extensions.Logging.ILogger<Inventory> logger = null)
        {
            this.token = token;
            this.logger = logger;
            invHardware = new Primitives.InventoryHardware();
            // The WMI caller is obtained once here and shared by all seven queries, which run
            // concurrently on it.
            _WMICall = WMICallFactory.GetWmiCall();
        }

        /// <summary>
        /// Any exception is logged as an error rather than rethrown. The object is then returned
        /// with whatever properties it held before, because the assignments in DoHWCollectionAsync
        /// happen only after every query has finished.
        /// </summary>
        public async System.Threading.Tasks.Task<Primitives.InventoryHardware> CollectInventoryAsync()
        {
            try
            {
                logger?.LogInformation("Gathering hardware info...");
                await DoHWCollectionAsync();
                logger?.LogInformation("Done gathering hardware info");
            }
            catch (Exception e)
            {
                logger?.LogError("HW Collection failed - {ex}", e);
            }
            return invHardware;
        }

        /// <summary>
        /// Public and without a catch of its own, so calling it directly lets exceptions reach the
        /// caller, unlike CollectInventoryAsync.
        /// </summary>
        public async System.Threading.Tasks.Task DoHWCollectionAsync()
        {
            // All seven tasks are started before any await so the queries overlap; awaiting each
            // one right after starting it would run them one after another.
            var computerSystemTask = GetComputerSystemAsync();
            var biosTask = GetBIOSAsync();
            var processorTask = GetProcessorAsync();
            var logicalDiskTask = GetLogicalDiskAsync();
            var tpmTask = GetTpmAsync();
            var physicalMemoryTask = GetPhysicalMemoryAsync();
            var systemEnclosureTask = GetSystemEnclosureAsync();

            // Each query method catches its own exceptions, so WhenAll normally completes without
            // faulting and the .Result reads below do not block.
            await System.Threading.Tasks.Task.WhenAll(computerSystemTask, biosTask, processorTask, logicalDiskTask, tpmTask, physicalMemoryTask, systemEnclosureTask);

            // Results are copied only after all queries finish, so a run never leaves invHardware
            // with some categories updated and others not.
            invHardware.ComputerSystem = computerSystemTask.Result;
            invHardware.BIOS = biosTask.Result;
            invHardware.Processor = processorTask.Result;
            invHardware.LogicalDisk = logicalDiskTask.Result;
            invHardware.Tpm = tpmTask.Result;
            invHardware.PhysicalMemory = physicalMemoryTask.Result;
            invHardware.SystemEnclosure = systemEnclosureTask.Result;
        }

        /// <summary>
        /// Runs one WMI query and wraps each returned row in a typed record; the six sibling
        /// methods follow the same pattern for a different class. The list is created before the
        /// query, so a failure returns an empty list, or the rows converted before the error,
        /// rather than null.
        /// </summary>
        async System.Threading.Tasks.Task<System.Collections.Generic.List<Primitives.WMI.Win32_SystemEnclosure>> GetSystemEnclosureAsync()
        {
            System.Collections.Generic.List<Primitives.WMI.Win32_SystemEnclosure> result = null;

            try
            {
                result = new System.Collections.Generic.List<Primitives.WMI.Win32_SystemEnclosure>();
                var values = await _WMICall.CallAsync("SELECT * FROM Win32_SystemEnclosure", token, null);

                foreach (var item in values)
                {
                    result.Add(new Primitives.WMI.Win32_SystemEnclosure(item));
                }
            }
            catch (KeyNotFoundException e)
            {
                // KeyNotFoundException is logged only at Debug level, while any other failure is a
                // Warning; both keep the partial list as the result.
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Win32_SystemEnclosure - {ex}", e);
            }
            return result;
        }

        async System.Threading.Tasks.Task<System.Collections.Generic.List<Primitives.WMI.Win32_PhysicalMemory>> GetPhysicalMemoryAsync()
        {
            System.Collections.Generic.List<Primitives.WMI.Win32_PhysicalMemory> result = null;

            try
            {
                result = new System.Collections.Generic.List<Primitives.WMI.Win32_PhysicalMemory>();
                var values = await _WMICall.CallAsync("SELECT * FROM Win32_PhysicalMemory", token, null);

                foreach (var item in values)
                {
                    result.Add(new Primitives.WMI.Win32_PhysicalMemory(item));
                }
            }
            catch (KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Win32_PhysicalMemory - {ex}", e);
            }
            return result;
        }

        async System.Threading.Tasks.Task<System.Collections.Generic.List<Primitives.WMI.Win32_Tpm>> GetTpmAsync()
        {
            System.Collections.Generic.List<Primitives.WMI.Win32_Tpm> result = null;

            try
            {
                result = new System.Collections.Generic.List<Primitives.WMI.Win32_Tpm>();
                // Unlike the other queries, which pass null, this one names the TPM's own WMI
                // namespace as the third argument.
                var values = await _WMICall.CallAsync("SELECT * FROM Win32_Tpm", token, "root\\CIMV2\\Security\\MicrosoftTpm");

                foreach (var item in values)
                {
                    result.Add(new Primitives.WMI.Win32_Tpm(item));
                }
            }
            catch (KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Win32_Tpm - {ex}", e);
            }
            return result;
        }

        async System.Threading.Tasks.Task<System.Collections.Generic.List<Primitives.WMI.Win32_LogicalDisk>> GetLogicalDiskAsync()
        {
            System.Collections.Generic.List<Primitives.WMI.Win32_LogicalDisk> result = null;

            try
            {
                result = new System.Collections.Generic.List<Primitives.WMI.Win32_LogicalDisk>();
                var values = await _WMICall.CallAsync("SELECT * FROM Win32_LogicalDisk", token, null);

                foreach (var item in values)
                {
                    result.Add(new Primitives.WMI.Win32_LogicalDisk(item));
                }
            }
            catch (KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Win32_LogicalDisk - {ex}", e);
            }
            return result;
        }

        async System.Threading.Tasks.Task<System.Collections.Generic.List<Primitives.WMI.Win32_Processor>> GetProcessorAsync()
        {
            System.Collections.Generic.List<Primitives.WMI.Win32_Processor> result = null;

            try
            {
                result = new System.Collections.Generic.List<Primitives.WMI.Win32_Processor>();
                var values = await _WMICall.CallAsync("SELECT * FROM Win32_Processor", token, null);

                foreach (var item in values)
                {
                    result.Add(new Primitives.WMI.Win32_Processor(item));
                }
            }
            catch (KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Win32_Processor - {ex}", e);
            }
            return result;
        }

        async System.Threading.Tasks.Task<System.Collections.Generic.List<Primitives.WMI.Win32_BIOS>> GetBIOSAsync()
        {
            System.Collections.Generic.List<Primitives.WMI.Win32_BIOS> result = null;

            try
            {
                result = new System.Collections.Generic.List<Primitives.WMI.Win32_BIOS>();
                var values = await _WMICall.CallAsync("SELECT * FROM Win32_BIOS", token, null);

                foreach (var item in values)
                {
                    result.Add(new Primitives.WMI.Win32_BIOS(item));
                }
            }
            catch (KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Win32_BIOS - {ex}", e);
            }
            return result;
        }

        async System.Threading.Tasks.Task<System.Collections.Generic.List<Primitives.WMI.Win32_ComputerSystem>> GetComputerSystemAsync()
        {
            System.Collections.Generic.List<Primitives.WMI.Win32_ComputerSystem> result = null;

            try
            {
                result = new System.Collections.Generic.List<Primitives.WMI.Win32_ComputerSystem>();
                var values = await _WMICall.CallAsync("SELECT * FROM Win32_ComputerSystem", token, null);

                foreach (var item in values)
                {
                    result.Add(new Primitives.WMI.Win32_ComputerSystem(item));
                }
            }
            catch (KeyNotFoundException e)
            {
                logger?.LogDebug("{exception}", e);
            }
            catch (Exception e)
            {
                logger?.LogWarning("Could not gather Win32_ComputerSystem - {ex}", e);
            }
            return result;
        }
    }

    static class RegCallFactory
    {
        /// <summary>
        /// Wraps the given base key for local access; isLocal set to false throws, because only the
        /// local implementation exists.
        /// </summary>
        internal static Local.Reg.IRegCall GetRegCall(Microsoft.Win32.RegistryKey key, bool isLocal = true)
        {
            if (isLocal) return new Local.Reg.RegCall(key);

            throw new NotImplementedException("Remote registry is not implemented");
        }
    }
}
