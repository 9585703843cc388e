/*
 * Names the event logs that an IEventReader can be asked to read.
 */
namespace InventoryLib.Common
{
    public enum EventLogTypeEnum
    {
        MicrosoftWindowsDiagnosticsPerformanceOperational = 0,
    }
}
