// Stand-in for SafeNet.Sentinel.AdminApi, the client of the local licence manager's admin service:
// compiled into the core because it answers in the core's own SuperMap.License.AdminStatus.
// No licence manager is reached: every request is refused with LmNotFound.
using SuperMap.License;

namespace SafeNet.Sentinel
{
    internal class AdminApi
    {
        internal AdminApi(string host, int port, string password)
        {
        }

        internal AdminStatus connect()
        {
            return AdminStatus.LmNotFound;
        }

        internal AdminStatus adminGet(string scope, string format, ref string target)
        {
            target = string.Empty;
            return AdminStatus.LmNotFound;
        }

        internal AdminStatus adminSet(string config, ref string target)
        {
            target = string.Empty;
            return AdminStatus.LmNotFound;
        }
    }
}
