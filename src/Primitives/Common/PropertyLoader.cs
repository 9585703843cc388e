/*
 * Base class that fills a subclass's public properties by reflection, looking up each property
 * name as a key in the given dictionary. Subclasses pass their raw dictionary to this constructor,
 * so these values are set before the subclass constructor body runs.
 */
namespace InventoryLib.Primitives.Common
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Reflection;

    public class PropertyLoader
    {
        public PropertyLoader(Dictionary<string, object> dataRaw) 
        {
            if (dataRaw is null) { return; }
            PropertyInfo[] properties = GetType().GetProperties();
            foreach (var item in properties)
            {
                // Only a DateTime property whose value is a string goes through the DMTF datetime
                // converter; every other value is assigned as it is.
                if (item.PropertyType == typeof(DateTime)
                    && dataRaw.GetValueOrDefault(item.Name) != null
                    && dataRaw.GetValueOrDefault(item.Name).GetType() == typeof(string))
                {
                    item.SetValue(this, ManagementDateTimeConverter.ToDateTime((string)dataRaw.GetValueOrDefault(item.Name)));
                    continue;
                }
                // A missing key yields null, which leaves a value-type property at its default; a
                // value whose type differs from the property's makes SetValue throw.
                item.SetValue(this, dataRaw.GetValueOrDefault(item.Name));
            }
                
        }
    }
}
