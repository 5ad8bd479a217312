// Stand-in for System.Management.ManagementClass: answers the WMI classes that the project reads from
// what this machine reports (processors, network adapters), and holds no instances of any other class.
using System.Net.NetworkInformation;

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
            if (string.Equals(m_path.ClassName, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                // One instance per network adapter of this machine that has a hardware address, as WMI writes it
                // (upper-case, colon-separated); an adapter is IP-enabled when it is up and has an address.
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback || mac.Length == 0)
                    {
                        continue;
                    }
                    var configuration = new ManagementObject();
                    configuration.Properties.Add("IPEnabled", adapter.OperationalStatus == OperationalStatus.Up
                        && adapter.GetIPProperties().UnicastAddresses.Count > 0);
                    configuration.Properties.Add("MacAddress", BitConverter.ToString(mac).Replace('-', ':'));
                    collection.Add(configuration);
                }
            }
            return collection;
        }

        public ManagementClass(string path) : this(new ManagementPath(path))
        {
        }
    }
}
