// Stand-in for System.Management.ManagementClass: answers the WMI classes that the project reads from
// what this machine reports, and holds no instances of any other class.
namespace System.Management
{
    public class ManagementClass
    {
        private readonly ManagementPath m_path;

        public ManagementClass(ManagementPath path)
        {
            m_path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            var collection = new ManagementObjectCollection();
            if (string.Equals(m_path.ClassName, "Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                var processor = new ManagementObject();
                processor.Properties.Add("NumberOfLogicalProcessors", (uint)Environment.ProcessorCount);
                collection.Add(processor);
            }
            return collection;
        }
    }
}
