// Stand-in for System.Management.ManagementPath: the WMI class path that ManagementClass reads.
namespace System.Management
{
    public class ManagementPath
    {
        public ManagementPath(string path)
        {
            Path = path;
        }

        public string Path { get; set; }

        public string ClassName
        {
            get
            {
                int index = Path.LastIndexOf(':');
                return index < 0 ? Path : Path.Substring(index + 1);
            }
        }
    }
}
