/*
 * Reads boot-performance events from the Windows Diagnostics-Performance operational log and
 * returns each one as a dictionary of its creation time and boot time. ReadEventLog supports only
 * that one log type; any other value throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics.Eventing.Reader;

namespace InventoryLib.Local.Events
{
    internal class EventReader : IEventReader
    {
        public List<Dictionary<string, object>> ReadEventLog(Common.EventLogTypeEnum t)
        {
            switch (t)
            {
                case Common.EventLogTypeEnum.MicrosoftWindowsDiagnosticsPerformanceOperational:
                    return ReadOperationalLog();
                default:
                    throw new NotImplementedException();
            }
        }

        List<Dictionary<string, object>> ReadOperationalLog()
        {
            var results = new List<Dictionary<string, object>>();
            // Structured XML query that keeps only event ID 100 and only events inside the
            // timediff bound; the less-than sign must stay escaped as &lt; to keep the XML valid.
            var query = "<QueryList>" +
        "<Query Id='0' Path='Microsoft-Windows-Diagnostics-Performance/Operational'>" +
        "<Select Path='Microsoft-Windows-Diagnostics-Performance/Operational'>*[System[(EventID=100) and TimeCreated[timediff(@SystemTime) &lt;= 7776000000]]]</Select>" +
        "</Query></QueryList>";
            var properties = new List<string>()
            {
              "Event/EventData/Data[@Name='BootTime']"
            };

            // The selector extracts only the BootTime data field, so GetPropertyValues returns a
            // single value and index 0 is that field.
            using var selector = new EventLogPropertySelector(properties);
            var eventsQuery = new EventLogQuery("System",
                PathType.LogName, query);
            using var logReader = new EventLogReader(eventsQuery);
            EventRecord eventInstance = logReader.ReadEvent();

            // ReadEvent returns null once no events remain, which ends the loop; each record is
            // disposed before the next one is read.
            while (eventInstance != null)
            {
                using (eventInstance)
                {
                    IList<object> propertyValues = ((EventLogRecord)eventInstance).GetPropertyValues(selector);
                    results.Add(new Dictionary<string, object> {
                        { "TimeCreated", eventInstance.TimeCreated },
                        {"BootTime", propertyValues[0] }
                    });
                }

                eventInstance = logReader.ReadEvent();
            }

            return results;
        }
    }
}
