// Stands in for Windows' WMI (Microsoft.Management.Infrastructure and System.Management) on machines without it:
// queries are answered from the machine that WindowsStandIn.StandInMachine reads.
namespace Microsoft.Management.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WindowsStandIn;

    public class CimSession : IDisposable
    {
        /// <summary>
        /// The computer name is ignored in this stub. The real CimSession connects to the computer
        /// that it names.
        /// </summary>
        public static CimSession Create(string computerName)
        {
            return new CimSession();
        }

        public IEnumerable<CimInstance> QueryInstances(string namespaceName, string queryDialect, string queryExpression)
        {
            // The query dialect is ignored here. The real session passes it to WMI.
            return StandInMachine.Query(namespaceName, queryExpression, false).Select(i => new CimInstance(i)).ToList();
        }

        // The stand-in's session holds no handle: nothing to release.
        public void Dispose()
        {
        }
    }

    public class CimInstance : IDisposable
    {
        internal CimInstance(Dictionary<string, object> values)
        {
            CimInstanceProperties = values.Select(v => new CimProperty { Name = v.Key, Value = v.Value }).ToList();
        }

        public IReadOnlyList<CimProperty> CimInstanceProperties { get; }

        // The stand-in's instance holds no handle: nothing to release.
        public void Dispose()
        {
        }
    }

    public class CimProperty
    {
        public string Name { get; internal set; }

        public object Value { get; internal set; }
    }
}

namespace System.Management
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using WindowsStandIn;

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string scope;
        private readonly string queryString;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            this.scope = scope;
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(StandInMachine.Query(scope, queryString, true).Select(i => new ManagementObject(i)));
        }

        // The stand-in's searcher holds no handle: nothing to release.
        public void Dispose()
        {
        }
    }

    // The stand-in's query result holds no enumerator handle: nothing to release.
    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects) : base(objects)
        {
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        internal ManagementObject(Dictionary<string, object> values)
        {
            Properties = values.Select(v => new PropertyData { Name = v.Key, Value = v.Value }).ToList();
        }

        public IReadOnlyList<PropertyData> Properties { get; }

        // The stand-in's object holds no handle: nothing to release.
        public void Dispose()
        {
        }
    }

    public class PropertyData
    {
        public string Name { get; internal set; }

        public object Value { get; internal set; }
    }

    public static class ManagementDateTimeConverter
    {
        /// <summary>
        /// CIM datetime text, yyyyMMddHHmmss.ffffff followed by the offset from UTC in minutes (+060), as local time.
        /// </summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            var time = DateTime.ParseExact(dmtfDate[..21], "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture);
            var offset = TimeSpan.FromMinutes(int.Parse(dmtfDate[21..], CultureInfo.InvariantCulture));
            return new DateTimeOffset(time, offset).LocalDateTime;
        }
    }
}
