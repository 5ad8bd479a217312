// Stand-in for System.Management.ManagementObject: one WMI instance and its properties.
namespace System.Management
{
    public class ManagementObject
    {
        public ManagementObject()
        {
            Properties = new PropertyDataCollection();
        }

        public PropertyDataCollection Properties { get; private set; }

        public object this[string propertyName]
        {
            get { return Properties[propertyName].Value; }
        }
    }
}
