// Stand-in for System.Management.ManagementObjectCollection: the instances that ManagementClass.GetInstances finds.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_objects = new List<ManagementObject>();

        internal void Add(ManagementObject managementObject)
        {
            m_objects.Add(managementObject);
        }

        public int Count
        {
            get { return m_objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_objects.GetEnumerator();
        }
    }
}
