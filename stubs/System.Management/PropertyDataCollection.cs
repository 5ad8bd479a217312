// Stand-in for System.Management.PropertyDataCollection: the named properties of a WMI instance.
using System.Collections.Generic;

namespace System.Management
{
    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> m_properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        internal void Add(string name, object value)
        {
            m_properties[name] = new PropertyData(name, value);
        }

        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData data;
                if (!m_properties.TryGetValue(propertyName, out data))
                {
                    throw new ManagementException("Not found");
                }
                return data;
            }
        }
    }
}
