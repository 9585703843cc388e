// Stands in for the Windows event log (System.Diagnostics.Eventing.Reader) on machines without it:
// events are read from the machine that WindowsStandIn.StandInMachine reads.
namespace System.Diagnostics.Eventing.Reader
{
    using Newtonsoft.Json.Linq;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using WindowsStandIn;

    public enum PathType
    {
        LogName = 1,
    }

    public class EventLogQuery
    {
        /// <summary>
        /// Path and path type are ignored in this stub, and only the query text is kept. The real
        /// EventLogQuery reads from the log that the path names.
        /// </summary>
        public EventLogQuery(string path, PathType pathType, string query)
        {
            Query = query;
        }

        internal string Query { get; }
    }

    public class EventLogPropertySelector : IDisposable
    {
        public EventLogPropertySelector(IEnumerable<string> propertyQueries)
        {
            PropertyQueries = propertyQueries.ToList();
        }

        internal List<string> PropertyQueries { get; }

        // The stand-in's selector holds no handle: nothing to release.
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Reads the events of the channel that the query's Select Path names and of the EventID that it asks for, in file order.
    /// </summary>
    public class EventLogReader : IDisposable
    {
        private readonly Queue<JObject> events;

        public EventLogReader(EventLogQuery eventQuery)
        {
            var channel = Regex.Match(eventQuery.Query, "<Select Path='([^']*)'").Groups[1].Value;
            // Only the Select Path and the first EventID are matched, and any other condition in
            // the XPath is ignored. The real reader evaluates the whole query.
            var eventId = Regex.Match(eventQuery.Query, @"EventID=(\d+)").Groups[1].Value;
            events = new Queue<JObject>(StandInMachine.Load()["Events"].Cast<JObject>().Where(e =>
                string.Equals((string)e["Channel"], channel, StringComparison.OrdinalIgnoreCase) && (string)e["EventID"] == eventId));
        }

        public EventRecord ReadEvent()
        {
            return events.TryDequeue(out var e) ? new EventLogRecord(e) : null;
        }

        // The stand-in's reader holds no handle: nothing to release.
        public void Dispose()
        {
        }
    }

    public class EventRecord : IDisposable
    {
        public DateTime? TimeCreated { get; protected set; }

        // The stand-in's record holds no handle: nothing to release.
        public void Dispose()
        {
        }
    }

    public class EventLogRecord : EventRecord
    {
        private readonly JObject data;

        internal EventLogRecord(JObject e)
        {
            TimeCreated = DateTimeOffset.Parse((string)e["TimeCreated"], CultureInfo.InvariantCulture).LocalDateTime;
            data = e["Data"] as JObject;
        }

        /// <summary>
        /// Values of Event/EventData/Data[@Name='...'] selections; null where the event has no such data.
        /// </summary>
        public IList<object> GetPropertyValues(EventLogPropertySelector propertySelector)
        {
            return propertySelector.PropertyQueries.Select(q =>
            {
                var value = StandInMachine.Child(data, Regex.Match(q, "@Name='([^']*)'").Groups[1].Value);
                return value is null ? null : StandInMachine.ToValue(value, false);
            }).ToList();
        }
    }
}
