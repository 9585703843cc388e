/*
 * Reads the chosen event log and returns each entry as a dictionary.
 */
using InventoryLib.Common;
using System.Collections.Generic;

namespace InventoryLib.Local.Events
{
    internal interface IEventReader
    {
        List<Dictionary<string, object>> ReadEventLog(EventLogTypeEnum t);
    }
}
