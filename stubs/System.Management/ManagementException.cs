// Stand-in for System.Management.ManagementException: raised for a property that the instance does not hold.
namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
